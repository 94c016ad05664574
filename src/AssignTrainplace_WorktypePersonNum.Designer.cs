namespace gongkao2008
{
    partial class AssignTrainplace_WorktypePersonNum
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
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.bStat = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // cApplyGrade
            // 
            this.cApplyGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new System.Drawing.Point(12, 17);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(121, 24);
            this.cApplyGrade.TabIndex = 0;
            this.cApplyGrade.SelectedIndexChanged += new System.EventHandler(this.cApplyGrade_SelectedIndexChanged);
            // 
            // bStat
            // 
            this.bStat.Location = new System.Drawing.Point(139, 12);
            this.bStat.Name = "bStat";
            this.bStat.Size = new System.Drawing.Size(96, 33);
            this.bStat.TabIndex = 1;
            this.bStat.Tag = "AssignTrainplace_WorktypePersonNum";
            this.bStat.Text = "统计";
            this.bStat.UseVisualStyleBackColor = true;
            this.bStat.Click += new System.EventHandler(this.bStat_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(241, 12);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(96, 33);
            this.bPrint.TabIndex = 2;
            this.bPrint.Tag = "AssignTrainplace_WorktypePersonNum";
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(686, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(96, 33);
            this.bBack.TabIndex = 3;
            this.bBack.Tag = "AssignTrainplace_WorktypePersonNum";
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 61);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(794, 397);
            this.dataGridView1.TabIndex = 4;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // AssignTrainplace_WorktypePersonNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 458);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bStat);
            this.Controls.Add(this.cApplyGrade);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssignTrainplace_WorktypePersonNum";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "培训点工种人数统计";
            this.Load += new System.EventHandler(this.AssignTrainplace_WorktypePersonNum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.Button bStat;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
