namespace gongkao2008
{
    partial class PrintPersonList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rAsJiBie = new System.Windows.Forms.RadioButton();
            this.rAsWorkType = new System.Windows.Forms.RadioButton();
            this.bBack = new System.Windows.Forms.Button();
            this.rAsWorkplace = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.bPrint = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.bLookfor = new System.Windows.Forms.Button();
            this.tCondition = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 0);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 125);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 344);
            this.dataGridView1.TabIndex = 32;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cApplyWorktype);
            this.panel2.Location = new System.Drawing.Point(123, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 45);
            this.panel2.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "申报工种";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "申报级别";
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(590, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(78, 30);
            this.bConfirm.TabIndex = 12;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // cApplyGrade
            // 
            this.cApplyGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new System.Drawing.Point(87, 13);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(101, 24);
            this.cApplyGrade.TabIndex = 9;
            // 
            // cApplyWorktype
            // 
            this.cApplyWorktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyWorktype.FormattingEnabled = true;
            this.cApplyWorktype.Location = new System.Drawing.Point(272, 13);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(247, 24);
            this.cApplyWorktype.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 33;
            // 
            // bConfirmWorkplace
            // 
            this.bConfirmWorkplace.Location = new System.Drawing.Point(12, 6);
            this.bConfirmWorkplace.Name = "bConfirmWorkplace";
            this.bConfirmWorkplace.Size = new System.Drawing.Size(93, 30);
            this.bConfirmWorkplace.TabIndex = 7;
            this.bConfirmWorkplace.Text = "选定单位";
            this.bConfirmWorkplace.UseVisualStyleBackColor = true;
            this.bConfirmWorkplace.Click += new System.EventHandler(this.bConfirmWorkplace_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PeachPuff;
            this.panel3.Controls.Add(this.rAsJiBie);
            this.panel3.Controls.Add(this.rAsWorkType);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.rAsWorkplace);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Location = new System.Drawing.Point(267, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(536, 49);
            this.panel3.TabIndex = 35;
            // 
            // rAsJiBie
            // 
            this.rAsJiBie.AutoSize = true;
            this.rAsJiBie.Location = new System.Drawing.Point(248, 14);
            this.rAsJiBie.Name = "rAsJiBie";
            this.rAsJiBie.Size = new System.Drawing.Size(74, 20);
            this.rAsJiBie.TabIndex = 39;
            this.rAsJiBie.TabStop = true;
            this.rAsJiBie.Text = "按级别";
            this.rAsJiBie.UseVisualStyleBackColor = true;
            // 
            // rAsWorkType
            // 
            this.rAsWorkType.AutoSize = true;
            this.rAsWorkType.Location = new System.Drawing.Point(168, 15);
            this.rAsWorkType.Name = "rAsWorkType";
            this.rAsWorkType.Size = new System.Drawing.Size(74, 20);
            this.rAsWorkType.TabIndex = 38;
            this.rAsWorkType.TabStop = true;
            this.rAsWorkType.Text = "按工种";
            this.rAsWorkType.UseVisualStyleBackColor = true;
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(446, 10);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(78, 30);
            this.bBack.TabIndex = 6;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // rAsWorkplace
            // 
            this.rAsWorkplace.AutoSize = true;
            this.rAsWorkplace.Location = new System.Drawing.Point(88, 15);
            this.rAsWorkplace.Name = "rAsWorkplace";
            this.rAsWorkplace.Size = new System.Drawing.Size(74, 20);
            this.rAsWorkplace.TabIndex = 37;
            this.rAsWorkplace.TabStop = true;
            this.rAsWorkplace.Text = "按单位";
            this.rAsWorkplace.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 36;
            this.label1.Text = "排序方式";
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(362, 10);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(78, 30);
            this.bPrint.TabIndex = 15;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // bLookfor
            // 
            this.bLookfor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bLookfor.Location = new System.Drawing.Point(183, 86);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new System.Drawing.Size(78, 30);
            this.bLookfor.TabIndex = 36;
            this.bLookfor.Text = "查找";
            this.bLookfor.UseVisualStyleBackColor = true;
            this.bLookfor.Click += new System.EventHandler(this.bLookfor_Click);
            // 
            // tCondition
            // 
            this.tCondition.Location = new System.Drawing.Point(12, 90);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(165, 26);
            this.tCondition.TabIndex = 37;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(525, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(59, 20);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "年限";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // PrintPersonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 468);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.bLookfor);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintPersonList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印技工名册表";
            this.Load += new System.EventHandler(this.PrintPersonList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bConfirmWorkplace;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rAsWorkplace;
        private System.Windows.Forms.RadioButton rAsWorkType;
        private System.Windows.Forms.Button bLookfor;
        private System.Windows.Forms.TextBox tCondition;
        private System.Windows.Forms.RadioButton rAsJiBie;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
