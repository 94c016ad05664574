namespace gongkao2008
{
    partial class StatStyle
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
            this.rFromInformation = new System.Windows.Forms.RadioButton();
            this.rFromLowNumber = new System.Windows.Forms.RadioButton();
            this.bConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rFromInformation
            // 
            this.rFromInformation.AutoSize = true;
            this.rFromInformation.Location = new System.Drawing.Point(58, 21);
            this.rFromInformation.Name = "rFromInformation";
            this.rFromInformation.Size = new System.Drawing.Size(170, 20);
            this.rFromInformation.TabIndex = 0;
            this.rFromInformation.TabStop = true;
            this.rFromInformation.Text = "从基本信息库中统计";
            this.rFromInformation.UseVisualStyleBackColor = true;
            // 
            // rFromLowNumber
            // 
            this.rFromLowNumber.AutoSize = true;
            this.rFromLowNumber.Location = new System.Drawing.Point(58, 56);
            this.rFromLowNumber.Name = "rFromLowNumber";
            this.rFromLowNumber.Size = new System.Drawing.Size(202, 20);
            this.rFromLowNumber.TabIndex = 1;
            this.rFromLowNumber.TabStop = true;
            this.rFromLowNumber.Text = "从下一级统计信息中统计";
            this.rFromLowNumber.UseVisualStyleBackColor = true;
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(108, 98);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(87, 35);
            this.bConfirm.TabIndex = 2;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // StatStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 145);
            this.Controls.Add(this.bConfirm);
            this.Controls.Add(this.rFromLowNumber);
            this.Controls.Add(this.rFromInformation);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatStyle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "统计方式";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatStyle_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.RadioButton rFromInformation;
        public System.Windows.Forms.RadioButton rFromLowNumber;
        private System.Windows.Forms.Button bConfirm;
    }
}
