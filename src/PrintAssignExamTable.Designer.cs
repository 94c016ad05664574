namespace gongkao2008
{
    partial class PrintAssignExamTable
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
            this.cBiaoTi = new System.Windows.Forms.ComboBox();
            this.cKaoDian = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bBack = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bMake = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "编排标题";
            // 
            // cBiaoTi
            // 
            this.cBiaoTi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBiaoTi.FormattingEnabled = true;
            this.cBiaoTi.Location = new System.Drawing.Point(90, 14);
            this.cBiaoTi.Name = "cBiaoTi";
            this.cBiaoTi.Size = new System.Drawing.Size(172, 24);
            this.cBiaoTi.TabIndex = 1;
            this.cBiaoTi.SelectedIndexChanged += new System.EventHandler(this.cBiaoTi_SelectedIndexChanged);
            // 
            // cKaoDian
            // 
            this.cKaoDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cKaoDian.FormattingEnabled = true;
            this.cKaoDian.Location = new System.Drawing.Point(346, 14);
            this.cKaoDian.Name = "cKaoDian";
            this.cKaoDian.Size = new System.Drawing.Size(59, 24);
            this.cKaoDian.TabIndex = 3;
            this.cKaoDian.SelectedIndexChanged += new System.EventHandler(this.cKaoDian_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(268, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "考点代码";
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(598, 9);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(84, 33);
            this.bBack.TabIndex = 4;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(508, 9);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(84, 33);
            this.bPrint.TabIndex = 5;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 48);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(694, 410);
            this.dataGridView1.TabIndex = 6;
            // 
            // bMake
            // 
            this.bMake.Location = new System.Drawing.Point(418, 9);
            this.bMake.Name = "bMake";
            this.bMake.Size = new System.Drawing.Size(84, 33);
            this.bMake.TabIndex = 7;
            this.bMake.Text = "重新生成";
            this.bMake.UseVisualStyleBackColor = true;
            this.bMake.Click += new System.EventHandler(this.bMake_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // PrintAssignExamTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 458);
            this.Controls.Add(this.bMake);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.cKaoDian);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cBiaoTi);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintAssignExamTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印考场编排表";
            this.Load += new System.EventHandler(this.PrintAssignExamTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBiaoTi;
        private System.Windows.Forms.ComboBox cKaoDian;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bMake;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
