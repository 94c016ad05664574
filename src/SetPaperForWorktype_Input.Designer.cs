namespace gongkao2008
{
    partial class SetPaperForWorktype_Input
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
            this.comboBoxWorktypeName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxExamNoName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxPaperName = new System.Windows.Forms.ComboBox();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "工种";
            // 
            // comboBoxWorktypeName
            // 
            this.comboBoxWorktypeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWorktypeName.FormattingEnabled = true;
            this.comboBoxWorktypeName.Location = new System.Drawing.Point(15, 39);
            this.comboBoxWorktypeName.Name = "comboBoxWorktypeName";
            this.comboBoxWorktypeName.Size = new System.Drawing.Size(220, 24);
            this.comboBoxWorktypeName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "级别";
            // 
            // comboBoxExamNoName
            // 
            this.comboBoxExamNoName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExamNoName.FormattingEnabled = true;
            this.comboBoxExamNoName.Location = new System.Drawing.Point(253, 39);
            this.comboBoxExamNoName.Name = "comboBoxExamNoName";
            this.comboBoxExamNoName.Size = new System.Drawing.Size(110, 24);
            this.comboBoxExamNoName.TabIndex = 3;
            this.comboBoxExamNoName.SelectedIndexChanged += new System.EventHandler(this.comboBoxExamNoName_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(378, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "试卷";
            // 
            // comboBoxPaperName
            // 
            this.comboBoxPaperName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperName.FormattingEnabled = true;
            this.comboBoxPaperName.Location = new System.Drawing.Point(381, 39);
            this.comboBoxPaperName.Name = "comboBoxPaperName";
            this.comboBoxPaperName.Size = new System.Drawing.Size(240, 24);
            this.comboBoxPaperName.TabIndex = 5;
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(160, 83);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(93, 37);
            this.buttonConfirm.TabIndex = 6;
            this.buttonConfirm.Text = "确定";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(383, 83);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 37);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SetPaperForWorktype_Input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 132);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.comboBoxPaperName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxExamNoName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxWorktypeName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPaperForWorktype_Input";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工种对应的试卷";
            this.Load += new System.EventHandler(this.SetPaperForWorktype_Input_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetPaperForWorktype_Input_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBoxWorktypeName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboBoxExamNoName;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBoxPaperName;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonCancel;
    }
}
