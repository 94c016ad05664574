namespace gongkao2008
{
    partial class AcceptInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bBack = new System.Windows.Forms.Button();
            this.bAccept = new System.Windows.Forms.Button();
            this.tOpenFile = new System.Windows.Forms.TextBox();
            this.bOpenFile = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bCheck = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lPeiXunDian = new System.Windows.Forms.Label();
            this.cPeiXunDian = new System.Windows.Forms.ComboBox();
            this.rPeiXunDian = new System.Windows.Forms.RadioButton();
            this.rGradeAndWorktype = new System.Windows.Forms.RadioButton();
            this.lWorktype = new System.Windows.Forms.Label();
            this.lGrade = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tPersonNum = new System.Windows.Forms.TextBox();
            this.tAcceptPersonNum = new System.Windows.Forms.TextBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.tCondition = new System.Windows.Forms.TextBox();
            this.bLookfor = new System.Windows.Forms.Button();
            this.cShenHe = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 173);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 389);
            this.dataGridView1.TabIndex = 19;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(202, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(86, 31);
            this.bBack.TabIndex = 18;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bAccept
            // 
            this.bAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAccept.Location = new System.Drawing.Point(18, 12);
            this.bAccept.Name = "bAccept";
            this.bAccept.Size = new System.Drawing.Size(86, 31);
            this.bAccept.TabIndex = 17;
            this.bAccept.Text = "接收";
            this.bAccept.UseVisualStyleBackColor = true;
            this.bAccept.Click += new System.EventHandler(this.bAccept_Click);
            // 
            // tOpenFile
            // 
            this.tOpenFile.Location = new System.Drawing.Point(154, 15);
            this.tOpenFile.Name = "tOpenFile";
            this.tOpenFile.ReadOnly = true;
            this.tOpenFile.Size = new System.Drawing.Size(649, 26);
            this.tOpenFile.TabIndex = 16;
            // 
            // bOpenFile
            // 
            this.bOpenFile.Location = new System.Drawing.Point(13, 11);
            this.bOpenFile.Name = "bOpenFile";
            this.bOpenFile.Size = new System.Drawing.Size(135, 31);
            this.bOpenFile.TabIndex = 15;
            this.bOpenFile.Text = "打开被接收文件";
            this.bOpenFile.UseVisualStyleBackColor = true;
            this.bOpenFile.Click += new System.EventHandler(this.bOpenFile_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PeachPuff;
            this.panel3.Controls.Add(this.bCheck);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bAccept);
            this.panel3.Location = new System.Drawing.Point(500, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(303, 49);
            this.panel3.TabIndex = 39;
            // 
            // bCheck
            // 
            this.bCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCheck.Location = new System.Drawing.Point(66, 11);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(86, 31);
            this.bCheck.TabIndex = 20;
            this.bCheck.Text = "检查";
            this.bCheck.UseVisualStyleBackColor = true;
            this.bCheck.Visible = false;
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(110, 12);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(86, 31);
            this.bPrint.TabIndex = 19;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.lPeiXunDian);
            this.panel2.Controls.Add(this.cPeiXunDian);
            this.panel2.Controls.Add(this.rPeiXunDian);
            this.panel2.Controls.Add(this.rGradeAndWorktype);
            this.panel2.Controls.Add(this.lWorktype);
            this.panel2.Controls.Add(this.lGrade);
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cApplyWorktype);
            this.panel2.Location = new System.Drawing.Point(123, 79);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 45);
            this.panel2.TabIndex = 38;
            // 
            // lPeiXunDian
            // 
            this.lPeiXunDian.AutoSize = true;
            this.lPeiXunDian.Location = new System.Drawing.Point(402, 16);
            this.lPeiXunDian.Name = "lPeiXunDian";
            this.lPeiXunDian.Size = new System.Drawing.Size(72, 16);
            this.lPeiXunDian.TabIndex = 15;
            this.lPeiXunDian.Text = "申报级别";
            // 
            // cPeiXunDian
            // 
            this.cPeiXunDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPeiXunDian.FormattingEnabled = true;
            this.cPeiXunDian.Location = new System.Drawing.Point(480, 13);
            this.cPeiXunDian.Name = "cPeiXunDian";
            this.cPeiXunDian.Size = new System.Drawing.Size(101, 24);
            this.cPeiXunDian.TabIndex = 16;
            // 
            // rPeiXunDian
            // 
            this.rPeiXunDian.AutoSize = true;
            this.rPeiXunDian.Location = new System.Drawing.Point(6, 22);
            this.rPeiXunDian.Name = "rPeiXunDian";
            this.rPeiXunDian.Size = new System.Drawing.Size(58, 20);
            this.rPeiXunDian.TabIndex = 14;
            this.rPeiXunDian.TabStop = true;
            this.rPeiXunDian.Text = "培训";
            this.rPeiXunDian.UseVisualStyleBackColor = true;
            // 
            // rGradeAndWorktype
            // 
            this.rGradeAndWorktype.AutoSize = true;
            this.rGradeAndWorktype.Location = new System.Drawing.Point(6, 3);
            this.rGradeAndWorktype.Name = "rGradeAndWorktype";
            this.rGradeAndWorktype.Size = new System.Drawing.Size(58, 20);
            this.rGradeAndWorktype.TabIndex = 13;
            this.rGradeAndWorktype.TabStop = true;
            this.rGradeAndWorktype.Text = "级别";
            this.rGradeAndWorktype.UseVisualStyleBackColor = true;
            // 
            // lWorktype
            // 
            this.lWorktype.AutoSize = true;
            this.lWorktype.Location = new System.Drawing.Point(246, 16);
            this.lWorktype.Name = "lWorktype";
            this.lWorktype.Size = new System.Drawing.Size(72, 16);
            this.lWorktype.TabIndex = 10;
            this.lWorktype.Text = "申报工种";
            // 
            // lGrade
            // 
            this.lGrade.AutoSize = true;
            this.lGrade.Location = new System.Drawing.Point(61, 16);
            this.lGrade.Name = "lGrade";
            this.lGrade.Size = new System.Drawing.Size(72, 16);
            this.lGrade.TabIndex = 8;
            this.lGrade.Text = "申报级别";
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
            this.cApplyGrade.Location = new System.Drawing.Point(139, 13);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(101, 24);
            this.cApplyGrade.TabIndex = 9;
            // 
            // cApplyWorktype
            // 
            this.cApplyWorktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyWorktype.FormattingEnabled = true;
            this.cApplyWorktype.Location = new System.Drawing.Point(324, 13);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(257, 24);
            this.cApplyWorktype.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 37;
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
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 48);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 36;
            // 
            // tPersonNum
            // 
            this.tPersonNum.Location = new System.Drawing.Point(246, 140);
            this.tPersonNum.Name = "tPersonNum";
            this.tPersonNum.ReadOnly = true;
            this.tPersonNum.Size = new System.Drawing.Size(69, 26);
            this.tPersonNum.TabIndex = 40;
            // 
            // tAcceptPersonNum
            // 
            this.tAcceptPersonNum.Location = new System.Drawing.Point(321, 140);
            this.tAcceptPersonNum.Name = "tAcceptPersonNum";
            this.tAcceptPersonNum.ReadOnly = true;
            this.tAcceptPersonNum.Size = new System.Drawing.Size(77, 26);
            this.tAcceptPersonNum.TabIndex = 41;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // tCondition
            // 
            this.tCondition.Location = new System.Drawing.Point(12, 140);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(136, 26);
            this.tCondition.TabIndex = 42;
            // 
            // bLookfor
            // 
            this.bLookfor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bLookfor.Location = new System.Drawing.Point(154, 136);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new System.Drawing.Size(86, 31);
            this.bLookfor.TabIndex = 43;
            this.bLookfor.Text = "查询";
            this.bLookfor.UseVisualStyleBackColor = true;
            this.bLookfor.Click += new System.EventHandler(this.bLookfor_Click);
            // 
            // cShenHe
            // 
            this.cShenHe.AutoSize = true;
            this.cShenHe.Location = new System.Drawing.Point(419, 142);
            this.cShenHe.Name = "cShenHe";
            this.cShenHe.Size = new System.Drawing.Size(59, 20);
            this.cShenHe.TabIndex = 44;
            this.cShenHe.Text = "审核";
            this.cShenHe.UseVisualStyleBackColor = true;
            // 
            // AcceptInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 562);
            this.Controls.Add(this.cShenHe);
            this.Controls.Add(this.bLookfor);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.tAcceptPersonNum);
            this.Controls.Add(this.tPersonNum);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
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
            this.Name = "AcceptInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接收报名基本信息";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AcceptInfo_FormClosed);
            this.Load += new System.EventHandler(this.AcceptInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bAccept;
        private System.Windows.Forms.TextBox tOpenFile;
        private System.Windows.Forms.Button bOpenFile;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lWorktype;
        private System.Windows.Forms.Label lGrade;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bConfirmWorkplace;
        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.TextBox tPersonNum;
        private System.Windows.Forms.TextBox tAcceptPersonNum;
        private System.Windows.Forms.Button bPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TextBox tCondition;
        private System.Windows.Forms.Button bLookfor;
        private System.Windows.Forms.RadioButton rPeiXunDian;
        private System.Windows.Forms.RadioButton rGradeAndWorktype;
        private System.Windows.Forms.Label lPeiXunDian;
        private System.Windows.Forms.ComboBox cPeiXunDian;
        private System.Windows.Forms.Button bCheck;
        private System.Windows.Forms.CheckBox cShenHe;
    }
}
