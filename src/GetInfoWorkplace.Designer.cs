namespace gongkao2008
{
    partial class GetInfoWorkplace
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.comboBoxNo4 = new System.Windows.Forms.ComboBox();
            this.comboBoxNo3 = new System.Windows.Forms.ComboBox();
            this.comboBoxNo2 = new System.Windows.Forms.ComboBox();
            this.comboBoxNo1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // comboBoxNo4
            // 
            this.comboBoxNo4.FormattingEnabled = true;
            this.comboBoxNo4.Location = new System.Drawing.Point(600, 0);
            this.comboBoxNo4.Name = "comboBoxNo4";
            this.comboBoxNo4.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo4.TabIndex = 8;
            this.comboBoxNo4.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo4_SelectedIndexChanged);
            this.comboBoxNo4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxNo4_KeyDown);
            // 
            // comboBoxNo3
            // 
            this.comboBoxNo3.FormattingEnabled = true;
            this.comboBoxNo3.Location = new System.Drawing.Point(400, 0);
            this.comboBoxNo3.Name = "comboBoxNo3";
            this.comboBoxNo3.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo3.TabIndex = 7;
            this.comboBoxNo3.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo3_SelectedIndexChanged);
            this.comboBoxNo3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxNo3_KeyDown);
            // 
            // comboBoxNo2
            // 
            this.comboBoxNo2.FormattingEnabled = true;
            this.comboBoxNo2.Location = new System.Drawing.Point(200, 0);
            this.comboBoxNo2.Name = "comboBoxNo2";
            this.comboBoxNo2.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo2.TabIndex = 6;
            this.comboBoxNo2.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo2_SelectedIndexChanged);
            this.comboBoxNo2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxNo2_KeyDown);
            // 
            // comboBoxNo1
            // 
            this.comboBoxNo1.FormattingEnabled = true;
            this.comboBoxNo1.Location = new System.Drawing.Point(0, 0);
            this.comboBoxNo1.Name = "comboBoxNo1";
            this.comboBoxNo1.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo1.TabIndex = 5;
            this.comboBoxNo1.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo1_SelectedIndexChanged);
            this.comboBoxNo1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxNo1_KeyDown);
            // 
            // GetInfoWorkplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 25);
            this.Controls.Add(this.comboBoxNo4);
            this.Controls.Add(this.comboBoxNo3);
            this.Controls.Add(this.comboBoxNo2);
            this.Controls.Add(this.comboBoxNo1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "GetInfoWorkplace";
            this.Text = "GetInfoWorkplace";
            this.Load += new System.EventHandler(this.GetInfoWorkplace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ComboBox comboBoxNo4;
        private System.Windows.Forms.ComboBox comboBoxNo3;
        private System.Windows.Forms.ComboBox comboBoxNo2;
        private System.Windows.Forms.ComboBox comboBoxNo1;
    }
}
