using System;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class GetWorkplace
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
            this.menuStrip1 = new MenuStrip();
            this.comboBoxNo1 = new ComboBox();
            this.comboBoxNo2 = new ComboBox();
            this.comboBoxNo3 = new ComboBox();
            this.comboBoxNo4 = new ComboBox();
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
            // comboBoxNo1
            //
            this.comboBoxNo1.DropDownHeight = 500;
            this.comboBoxNo1.FormattingEnabled = true;
            this.comboBoxNo1.IntegralHeight = false;
            this.comboBoxNo1.Location = new System.Drawing.Point(0, 0);
            this.comboBoxNo1.MaxDropDownItems = 30;
            this.comboBoxNo1.Name = "comboBoxNo1";
            this.comboBoxNo1.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo1.TabIndex = 1;
            this.comboBoxNo1.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo1_SelectedIndexChanged);
            this.comboBoxNo1.KeyDown += new KeyEventHandler(this.comboBoxNo1_KeyDown);
            //
            // comboBoxNo2
            //
            this.comboBoxNo2.DropDownHeight = 500;
            this.comboBoxNo2.FormattingEnabled = true;
            this.comboBoxNo2.IntegralHeight = false;
            this.comboBoxNo2.Location = new System.Drawing.Point(200, 0);
            this.comboBoxNo2.MaxDropDownItems = 30;
            this.comboBoxNo2.Name = "comboBoxNo2";
            this.comboBoxNo2.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo2.TabIndex = 2;
            this.comboBoxNo2.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo2_SelectedIndexChanged);
            this.comboBoxNo2.KeyDown += new KeyEventHandler(this.comboBoxNo2_KeyDown);
            //
            // comboBoxNo3
            //
            this.comboBoxNo3.DropDownHeight = 500;
            this.comboBoxNo3.FormattingEnabled = true;
            this.comboBoxNo3.IntegralHeight = false;
            this.comboBoxNo3.Location = new System.Drawing.Point(400, 0);
            this.comboBoxNo3.MaxDropDownItems = 30;
            this.comboBoxNo3.Name = "comboBoxNo3";
            this.comboBoxNo3.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo3.TabIndex = 3;
            this.comboBoxNo3.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo3_SelectedIndexChanged);
            this.comboBoxNo3.KeyDown += new KeyEventHandler(this.comboBoxNo3_KeyDown);
            //
            // comboBoxNo4
            //
            this.comboBoxNo4.DropDownHeight = 500;
            this.comboBoxNo4.FormattingEnabled = true;
            this.comboBoxNo4.IntegralHeight = false;
            this.comboBoxNo4.Location = new System.Drawing.Point(600, 0);
            this.comboBoxNo4.MaxDropDownItems = 30;
            this.comboBoxNo4.Name = "comboBoxNo4";
            this.comboBoxNo4.Size = new System.Drawing.Size(200, 24);
            this.comboBoxNo4.TabIndex = 4;
            this.comboBoxNo4.SelectedIndexChanged += new System.EventHandler(this.comboBoxNo4_SelectedIndexChanged);
            this.comboBoxNo4.KeyDown += new KeyEventHandler(this.comboBoxNo4_KeyDown);
            //
            // GetWorkplace
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 25);
            this.Controls.Add(this.comboBoxNo4);
            this.Controls.Add(this.comboBoxNo3);
            this.Controls.Add(this.comboBoxNo2);
            this.Controls.Add(this.comboBoxNo1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "GetWorkplace";
            this.Text = "GetWorkplace";
            this.Load += new System.EventHandler(this.GetWorkplace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComboBox comboBoxNo3;
        private ComboBox comboBoxNo4;
        private ComboBox comboBoxNo1;
        private ComboBox comboBoxNo2;
        private MenuStrip menuStrip1;
    }
}
