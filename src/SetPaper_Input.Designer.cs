namespace gongkao2008
{
    partial class SetPaper_Input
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPaperCode = new System.Windows.Forms.TextBox();
            this.textBoxPaperName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxExamNoName = new System.Windows.Forms.ComboBox();
            this.comboBoxIsUnify = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "试卷代码";
            // 
            // textBoxPaperCode
            // 
            this.textBoxPaperCode.Location = new System.Drawing.Point(15, 39);
            this.textBoxPaperCode.Name = "textBoxPaperCode";
            this.textBoxPaperCode.Size = new System.Drawing.Size(69, 26);
            this.textBoxPaperCode.TabIndex = 1;
            // 
            // textBoxPaperName
            // 
            this.textBoxPaperName.Location = new System.Drawing.Point(90, 39);
            this.textBoxPaperName.Name = "textBoxPaperName";
            this.textBoxPaperName.Size = new System.Drawing.Size(148, 26);
            this.textBoxPaperName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(87, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "试卷名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(241, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "级别";
            // 
            // comboBoxExamNoName
            // 
            this.comboBoxExamNoName.FormattingEnabled = true;
            this.comboBoxExamNoName.Location = new System.Drawing.Point(244, 39);
            this.comboBoxExamNoName.Name = "comboBoxExamNoName";
            this.comboBoxExamNoName.Size = new System.Drawing.Size(98, 24);
            this.comboBoxExamNoName.TabIndex = 5;
            // 
            // comboBoxIsUnify
            // 
            this.comboBoxIsUnify.FormattingEnabled = true;
            this.comboBoxIsUnify.Items.AddRange(new object[] {
            "是",
            "否"});
            this.comboBoxIsUnify.Location = new System.Drawing.Point(348, 39);
            this.comboBoxIsUnify.Name = "comboBoxIsUnify";
            this.comboBoxIsUnify.Size = new System.Drawing.Size(85, 24);
            this.comboBoxIsUnify.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(345, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "是否省统一试卷";
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(115, 83);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(93, 37);
            this.buttonConfirm.TabIndex = 8;
            this.buttonConfirm.Text = "确定";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(284, 83);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 37);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SetPaper_Input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 132);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.comboBoxIsUnify);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxExamNoName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxPaperName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPaperCode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPaper_Input";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "录入试卷信息";
            this.Load += new System.EventHandler(this.SetPaper_Input_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxPaperCode;
        public System.Windows.Forms.TextBox textBoxPaperName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBoxExamNoName;
        public System.Windows.Forms.ComboBox comboBoxIsUnify;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonCancel;
    }
}
