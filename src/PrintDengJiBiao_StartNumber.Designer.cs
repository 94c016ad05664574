using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class PrintDengJiBiao_StartNumber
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
            this.label1 = new Label();
            this.tStartNumber = new TextBox();
            this.bConfirm = new Button();
            this.label2 = new Label();
            this.cApplyGrade = new ComboBox();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "初始号码（5位数字）";
            //
            // tStartNumber
            //
            this.tStartNumber.Location = new System.Drawing.Point(195, 12);
            this.tStartNumber.MaxLength = 5;
            this.tStartNumber.Name = "tStartNumber";
            this.tStartNumber.Size = new System.Drawing.Size(100, 26);
            this.tStartNumber.TabIndex = 1;
            //
            // bConfirm
            //
            this.bConfirm.Location = new System.Drawing.Point(195, 52);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(100, 30);
            this.bConfirm.TabIndex = 48;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 49;
            this.label2.Text = "申报级别";
            //
            // cApplyGrade
            //
            this.cApplyGrade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Items.AddRange(new object[] {
            "五级",
            "四级",
            "三级",
            "二级",
            "一级"});
            this.cApplyGrade.Location = new System.Drawing.Point(90, 56);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(99, 24);
            this.cApplyGrade.TabIndex = 50;
            //
            // PrintDengJiBiao_StartNumber
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 94);
            this.Controls.Add(this.cApplyGrade);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bConfirm);
            this.Controls.Add(this.tStartNumber);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDengJiBiao_StartNumber";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置证书号初始号码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox tStartNumber;
        private Button bConfirm;
        private Label label2;
        private ComboBox cApplyGrade;
    }
}
