namespace gongkao2008
{
    partial class DeleteHangYe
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
            this.label2 = new System.Windows.Forms.Label();
            this.bBack = new System.Windows.Forms.Button();
            this.bDelete = new System.Windows.Forms.Button();
            this.cHangYe = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bConfirm = new System.Windows.Forms.Button();
            this.tRenShu = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 19;
            this.label2.Text = "所属行业";
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(705, 8);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(86, 31);
            this.bBack.TabIndex = 22;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(429, 8);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(78, 30);
            this.bDelete.TabIndex = 21;
            this.bDelete.Text = "删除";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // cHangYe
            // 
            this.cHangYe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cHangYe.FormattingEnabled = true;
            this.cHangYe.Location = new System.Drawing.Point(92, 12);
            this.cHangYe.Name = "cHangYe";
            this.cHangYe.Size = new System.Drawing.Size(141, 24);
            this.cHangYe.TabIndex = 20;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 514);
            this.dataGridView1.TabIndex = 45;
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(239, 8);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(78, 30);
            this.bConfirm.TabIndex = 46;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // tRenShu
            // 
            this.tRenShu.Location = new System.Drawing.Point(323, 12);
            this.tRenShu.Name = "tRenShu";
            this.tRenShu.ReadOnly = true;
            this.tRenShu.Size = new System.Drawing.Size(100, 26);
            this.tRenShu.TabIndex = 47;
            // 
            // DeleteHangYe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 559);
            this.Controls.Add(this.tRenShu);
            this.Controls.Add(this.bConfirm);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.cHangYe);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteHangYe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除行业工种人员";
            this.Load += new System.EventHandler(this.DeleteHangYe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.ComboBox cHangYe;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.TextBox tRenShu;
    }
}
