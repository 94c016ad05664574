namespace gongkao2008
{
    partial class AcceptHeGe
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

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bBack = new System.Windows.Forms.Button();
            this.bAccept = new System.Windows.Forms.Button();
            this.tOpenFile = new System.Windows.Forms.TextBox();
            this.bOpenFile = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bPrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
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
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.dataGridView1.Location = new System.Drawing.Point(0, 91);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 471);
            this.dataGridView1.TabIndex = 19;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(705, 54);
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
            this.bAccept.Location = new System.Drawing.Point(602, 54);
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
            this.tOpenFile.Size = new System.Drawing.Size(637, 26);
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
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Location = new System.Drawing.Point(589, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(214, 49);
            this.panel3.TabIndex = 39;
            this.panel3.Visible = false;
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(21, 11);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(86, 31);
            this.bPrint.TabIndex = 19;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Visible = false;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.lWorktype);
            this.panel2.Controls.Add(this.lGrade);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cApplyWorktype);
            this.panel2.Location = new System.Drawing.Point(123, 203);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 45);
            this.panel2.TabIndex = 38;
            this.panel2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(167, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "年次";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(213, 58);
            this.comboBox1.MaxDropDownItems = 16;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 24);
            this.comboBox1.TabIndex = 14;
            // 
            // lWorktype
            // 
            this.lWorktype.AutoSize = true;
            this.lWorktype.Location = new System.Drawing.Point(197, 16);
            this.lWorktype.Name = "lWorktype";
            this.lWorktype.Size = new System.Drawing.Size(72, 16);
            this.lWorktype.TabIndex = 10;
            this.lWorktype.Text = "岗位工种";
            this.lWorktype.Visible = false;
            // 
            // lGrade
            // 
            this.lGrade.AutoSize = true;
            this.lGrade.Location = new System.Drawing.Point(12, 16);
            this.lGrade.Name = "lGrade";
            this.lGrade.Size = new System.Drawing.Size(72, 16);
            this.lGrade.TabIndex = 8;
            this.lGrade.Text = "岗位级别";
            this.lGrade.Visible = false;
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(286, 54);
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
            this.cApplyGrade.Location = new System.Drawing.Point(90, 13);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(98, 24);
            this.cApplyGrade.TabIndex = 9;
            this.cApplyGrade.Visible = false;
            // 
            // cApplyWorktype
            // 
            this.cApplyWorktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyWorktype.FormattingEnabled = true;
            this.cApplyWorktype.Location = new System.Drawing.Point(275, 13);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(185, 24);
            this.cApplyWorktype.TabIndex = 11;
            this.cApplyWorktype.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 203);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 37;
            this.panel1.Visible = false;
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
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 172);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 36;
            this.GetWorkplacePanel.Visible = false;
            // 
            // tPersonNum
            // 
            this.tPersonNum.Location = new System.Drawing.Point(375, 58);
            this.tPersonNum.Name = "tPersonNum";
            this.tPersonNum.ReadOnly = true;
            this.tPersonNum.Size = new System.Drawing.Size(69, 26);
            this.tPersonNum.TabIndex = 40;
            // 
            // tAcceptPersonNum
            // 
            this.tAcceptPersonNum.Location = new System.Drawing.Point(450, 58);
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
            this.tCondition.Location = new System.Drawing.Point(213, 128);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(166, 26);
            this.tCondition.TabIndex = 42;
            this.tCondition.Visible = false;
            // 
            // bLookfor
            // 
            this.bLookfor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bLookfor.Location = new System.Drawing.Point(385, 124);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new System.Drawing.Size(86, 31);
            this.bLookfor.TabIndex = 43;
            this.bLookfor.Text = "查询";
            this.bLookfor.UseVisualStyleBackColor = true;
            this.bLookfor.Visible = false;
            this.bLookfor.Click += new System.EventHandler(this.bLookfor_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(497, 136);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(86, 31);
            this.button1.TabIndex = 44;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(94, 58);
            this.comboBox2.MaxDropDownItems = 16;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(67, 24);
            this.comboBox2.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = "单位代码";
            // 
            // AcceptHeGe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 562);
            this.Controls.Add(this.bAccept);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.bLookfor);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.tAcceptPersonNum);
            this.Controls.Add(this.bConfirm);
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
            this.Name = "AcceptHeGe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接收合格信息";
            this.Load += new System.EventHandler(this.AcceptHeGe_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AcceptHeGe_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
    }
}
