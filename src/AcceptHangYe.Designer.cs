namespace gongkao2008
{
    partial class AcceptHangYe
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
            this.tAcceptPersonNum = new System.Windows.Forms.TextBox();
            this.tPersonNum = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bBack = new System.Windows.Forms.Button();
            this.bAccept = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tOpenFile = new System.Windows.Forms.TextBox();
            this.bOpenFile = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tAcceptPersonNum
            // 
            this.tAcceptPersonNum.Location = new System.Drawing.Point(210, 137);
            this.tAcceptPersonNum.Name = "tAcceptPersonNum";
            this.tAcceptPersonNum.ReadOnly = true;
            this.tAcceptPersonNum.Size = new System.Drawing.Size(361, 26);
            this.tAcceptPersonNum.TabIndex = 50;
            // 
            // tPersonNum
            // 
            this.tPersonNum.Location = new System.Drawing.Point(13, 137);
            this.tPersonNum.Name = "tPersonNum";
            this.tPersonNum.ReadOnly = true;
            this.tPersonNum.Size = new System.Drawing.Size(191, 26);
            this.tPersonNum.TabIndex = 49;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PeachPuff;
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bAccept);
            this.panel3.Location = new System.Drawing.Point(577, 121);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(226, 49);
            this.panel3.TabIndex = 48;
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(125, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(86, 31);
            this.bBack.TabIndex = 18;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bAccept
            // 
            this.bAccept.Location = new System.Drawing.Point(24, 12);
            this.bAccept.Name = "bAccept";
            this.bAccept.Size = new System.Drawing.Size(86, 31);
            this.bAccept.TabIndex = 17;
            this.bAccept.Text = "接收";
            this.bAccept.UseVisualStyleBackColor = true;
            this.bAccept.Click += new System.EventHandler(this.bAccept_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Location = new System.Drawing.Point(123, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 45);
            this.panel2.TabIndex = 47;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "申报工种";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "所属行业";
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(587, 9);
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
            this.cApplyWorktype.Location = new System.Drawing.Point(314, 133);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(257, 24);
            this.cApplyWorktype.TabIndex = 11;
            this.cApplyWorktype.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 46;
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
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 45);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 45;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 170);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 389);
            this.dataGridView1.TabIndex = 44;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // tOpenFile
            // 
            this.tOpenFile.Location = new System.Drawing.Point(154, 12);
            this.tOpenFile.Name = "tOpenFile";
            this.tOpenFile.ReadOnly = true;
            this.tOpenFile.Size = new System.Drawing.Size(649, 26);
            this.tOpenFile.TabIndex = 43;
            // 
            // bOpenFile
            // 
            this.bOpenFile.Location = new System.Drawing.Point(13, 8);
            this.bOpenFile.Name = "bOpenFile";
            this.bOpenFile.Size = new System.Drawing.Size(135, 31);
            this.bOpenFile.TabIndex = 42;
            this.bOpenFile.Text = "打开被接收文件";
            this.bOpenFile.UseVisualStyleBackColor = true;
            this.bOpenFile.Click += new System.EventHandler(this.bOpenFile_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(232, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(75, 20);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "培训点";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // AcceptHangYe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 559);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tAcceptPersonNum);
            this.Controls.Add(this.tPersonNum);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cApplyWorktype);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tOpenFile);
            this.Controls.Add(this.bOpenFile);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcceptHangYe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接收行业工种";
            this.Load += new System.EventHandler(this.AcceptHangYe_Load);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tAcceptPersonNum;
        private System.Windows.Forms.TextBox tPersonNum;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bAccept;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bConfirmWorkplace;
        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tOpenFile;
        private System.Windows.Forms.Button bOpenFile;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
