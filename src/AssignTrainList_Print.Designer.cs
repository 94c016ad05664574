namespace gongkao2008
{
    partial class AssignTrainList_Print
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
            this.tXuanZhongRenShu = new System.Windows.Forms.TextBox();
            this.tCondition = new System.Windows.Forms.TextBox();
            this.bLookfor = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.bBack = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bOutputWorkplace = new System.Windows.Forms.Button();
            this.bPrintWorkplace = new System.Windows.Forms.Button();
            this.cPrintWorkplace = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bOutputTrainPlace = new System.Windows.Forms.Button();
            this.bPrintTrainPlace = new System.Windows.Forms.Button();
            this.cPrintTrainPlace = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocumentPeixundian = new System.Drawing.Printing.PrintDocument();
            this.printDocumentWorkplace = new System.Drawing.Printing.PrintDocument();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tXuanZhongRenShu
            // 
            this.tXuanZhongRenShu.Location = new System.Drawing.Point(267, 82);
            this.tXuanZhongRenShu.Name = "tXuanZhongRenShu";
            this.tXuanZhongRenShu.ReadOnly = true;
            this.tXuanZhongRenShu.Size = new System.Drawing.Size(53, 26);
            this.tXuanZhongRenShu.TabIndex = 58;
            // 
            // tCondition
            // 
            this.tCondition.Location = new System.Drawing.Point(12, 82);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(165, 26);
            this.tCondition.TabIndex = 63;
            // 
            // bLookfor
            // 
            this.bLookfor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bLookfor.Location = new System.Drawing.Point(183, 78);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new System.Drawing.Size(78, 30);
            this.bLookfor.TabIndex = 62;
            this.bLookfor.Text = "查找";
            this.bLookfor.UseVisualStyleBackColor = true;
            this.bLookfor.Click += new System.EventHandler(this.bLookfor_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cApplyWorktype);
            this.panel2.Location = new System.Drawing.Point(123, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 45);
            this.panel2.TabIndex = 61;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(218, 16);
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
            this.bConfirm.Location = new System.Drawing.Point(575, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(93, 30);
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
            this.cApplyWorktype.Location = new System.Drawing.Point(296, 13);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(257, 24);
            this.cApplyWorktype.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 60;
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
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 0);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 59;
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(698, 78);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(93, 30);
            this.bBack.TabIndex = 64;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bOutputWorkplace);
            this.groupBox2.Controls.Add(this.bPrintWorkplace);
            this.groupBox2.Controls.Add(this.cPrintWorkplace);
            this.groupBox2.Location = new System.Drawing.Point(397, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(396, 76);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "按所属单位打印人员名单";
            // 
            // bOutputWorkplace
            // 
            this.bOutputWorkplace.Location = new System.Drawing.Point(311, 31);
            this.bOutputWorkplace.Name = "bOutputWorkplace";
            this.bOutputWorkplace.Size = new System.Drawing.Size(79, 33);
            this.bOutputWorkplace.TabIndex = 50;
            this.bOutputWorkplace.Text = "导出";
            this.bOutputWorkplace.UseVisualStyleBackColor = true;
            this.bOutputWorkplace.Click += new System.EventHandler(this.bOutputWorkplace_Click);
            // 
            // bPrintWorkplace
            // 
            this.bPrintWorkplace.Location = new System.Drawing.Point(225, 31);
            this.bPrintWorkplace.Name = "bPrintWorkplace";
            this.bPrintWorkplace.Size = new System.Drawing.Size(79, 33);
            this.bPrintWorkplace.TabIndex = 49;
            this.bPrintWorkplace.Text = "打印";
            this.bPrintWorkplace.UseVisualStyleBackColor = true;
            this.bPrintWorkplace.Click += new System.EventHandler(this.bPrintWorkplace_Click);
            // 
            // cPrintWorkplace
            // 
            this.cPrintWorkplace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPrintWorkplace.FormattingEnabled = true;
            this.cPrintWorkplace.Location = new System.Drawing.Point(15, 38);
            this.cPrintWorkplace.Name = "cPrintWorkplace";
            this.cPrintWorkplace.Size = new System.Drawing.Size(204, 24);
            this.cPrintWorkplace.TabIndex = 49;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bOutputTrainPlace);
            this.groupBox1.Controls.Add(this.bPrintTrainPlace);
            this.groupBox1.Controls.Add(this.cPrintTrainPlace);
            this.groupBox1.Location = new System.Drawing.Point(0, 114);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 78);
            this.groupBox1.TabIndex = 65;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "按培训点打印人员名单";
            // 
            // bOutputTrainPlace
            // 
            this.bOutputTrainPlace.Location = new System.Drawing.Point(305, 33);
            this.bOutputTrainPlace.Name = "bOutputTrainPlace";
            this.bOutputTrainPlace.Size = new System.Drawing.Size(74, 33);
            this.bOutputTrainPlace.TabIndex = 50;
            this.bOutputTrainPlace.Text = "导出";
            this.bOutputTrainPlace.UseVisualStyleBackColor = true;
            this.bOutputTrainPlace.Click += new System.EventHandler(this.bOutputTrainPlace_Click);
            // 
            // bPrintTrainPlace
            // 
            this.bPrintTrainPlace.Location = new System.Drawing.Point(225, 33);
            this.bPrintTrainPlace.Name = "bPrintTrainPlace";
            this.bPrintTrainPlace.Size = new System.Drawing.Size(74, 33);
            this.bPrintTrainPlace.TabIndex = 49;
            this.bPrintTrainPlace.Text = "打印";
            this.bPrintTrainPlace.UseVisualStyleBackColor = true;
            this.bPrintTrainPlace.Click += new System.EventHandler(this.bPrintTrainPlace_Click);
            // 
            // cPrintTrainPlace
            // 
            this.cPrintTrainPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPrintTrainPlace.FormattingEnabled = true;
            this.cPrintTrainPlace.Location = new System.Drawing.Point(15, 38);
            this.cPrintTrainPlace.Name = "cPrintTrainPlace";
            this.cPrintTrainPlace.Size = new System.Drawing.Size(204, 24);
            this.cPrintTrainPlace.TabIndex = 49;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(-2, 198);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(805, 361);
            this.dataGridView1.TabIndex = 67;
            // 
            // printDocumentPeixundian
            // 
            this.printDocumentPeixundian.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentPeixundian_PrintPage);
            // 
            // printDocumentWorkplace
            // 
            this.printDocumentWorkplace.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentWorkplace_PrintPage);
            // 
            // AssignTrainList_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 558);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.bLookfor);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Controls.Add(this.tXuanZhongRenShu);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssignTrainList_Print";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AssignTrainList_Print";
            this.Load += new System.EventHandler(this.AssignTrainList_Print_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tXuanZhongRenShu;
        private System.Windows.Forms.TextBox tCondition;
        private System.Windows.Forms.Button bLookfor;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bConfirmWorkplace;
        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bOutputWorkplace;
        private System.Windows.Forms.Button bPrintWorkplace;
        private System.Windows.Forms.ComboBox cPrintWorkplace;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bOutputTrainPlace;
        private System.Windows.Forms.Button bPrintTrainPlace;
        private System.Windows.Forms.ComboBox cPrintTrainPlace;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Drawing.Printing.PrintDocument printDocumentPeixundian;
        private System.Drawing.Printing.PrintDocument printDocumentWorkplace;
    }
}
