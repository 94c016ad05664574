/*
 * Collects a book's code, name, price and a yes/no choice in a modal dialog. The input controls
 * are public so the form that opened it can read them after it closes with OK. Cancel closes with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gongkao2008
{
    public class SetBook_Input : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public SetBook_Input()
        {
            InitializeComponent();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxBookCode;
        public System.Windows.Forms.TextBox textBoxBookName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBoxBookPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox comboBoxIsUnify;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonCancel;

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // Only exactly empty text holds the dialog open: spaces pass and the price is not
            // parsed here. The combo box starts disabled with no item selected, so its Text stays
            // empty until an item is selected, and until then Confirm does nothing.
            if (this.textBoxBookCode.Text == "" || this.textBoxBookName.Text == "" || this.textBoxBookPrice.Text == "" || this.comboBoxIsUnify.Text == "")
                return;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SetBook_Input_Load(object sender, EventArgs e)
        {
            // Load runs after InitializeComponent, so this half-width mode replaces the On mode
            // set there.
            this.ImeMode = System.Windows.Forms.ImeMode.OnHalf;
        }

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
            this.textBoxBookCode = new System.Windows.Forms.TextBox();
            this.textBoxBookName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBookPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxIsUnify = new System.Windows.Forms.ComboBox();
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
            this.label1.Text = "教材代码";
            // 
            // textBoxBookCode
            // 
            this.textBoxBookCode.Location = new System.Drawing.Point(15, 38);
            this.textBoxBookCode.Name = "textBoxBookCode";
            this.textBoxBookCode.Size = new System.Drawing.Size(69, 26);
            this.textBoxBookCode.TabIndex = 1;
            // 
            // textBoxBookName
            // 
            this.textBoxBookName.Location = new System.Drawing.Point(104, 38);
            this.textBoxBookName.Name = "textBoxBookName";
            this.textBoxBookName.Size = new System.Drawing.Size(160, 26);
            this.textBoxBookName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "教材名称";
            // 
            // textBoxBookPrice
            // 
            this.textBoxBookPrice.Location = new System.Drawing.Point(285, 38);
            this.textBoxBookPrice.Name = "textBoxBookPrice";
            this.textBoxBookPrice.Size = new System.Drawing.Size(69, 26);
            this.textBoxBookPrice.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(282, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "教材价格";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(370, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "省统一？";
            // 
            // comboBoxIsUnify
            // 
            this.comboBoxIsUnify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIsUnify.Enabled = false;
            this.comboBoxIsUnify.FormattingEnabled = true;
            this.comboBoxIsUnify.Items.AddRange(new object[] {
            "是",
            "否"});
            this.comboBoxIsUnify.Location = new System.Drawing.Point(373, 38);
            this.comboBoxIsUnify.Name = "comboBoxIsUnify";
            this.comboBoxIsUnify.Size = new System.Drawing.Size(59, 24);
            this.comboBoxIsUnify.TabIndex = 7;
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(104, 85);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(97, 38);
            this.buttonConfirm.TabIndex = 8;
            this.buttonConfirm.Text = "确定";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(257, 85);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(97, 38);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SetBook_Input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 146);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.comboBoxIsUnify);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxBookPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxBookName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxBookCode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetBook_Input";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入信息窗口";
            this.Load += new System.EventHandler(this.SetBook_Input_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
