namespace gongkao2008
{
    partial class StatPhoto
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
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.bAddPhoto = new System.Windows.Forms.Button();
            this.bStatNoPhoto = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bPrint = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 0);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 1;
            // 
            // bAddPhoto
            // 
            this.bAddPhoto.Location = new System.Drawing.Point(12, 37);
            this.bAddPhoto.Name = "bAddPhoto";
            this.bAddPhoto.Size = new System.Drawing.Size(165, 36);
            this.bAddPhoto.TabIndex = 2;
            this.bAddPhoto.Text = "添加照片信息入库";
            this.bAddPhoto.UseVisualStyleBackColor = true;
            this.bAddPhoto.Click += new System.EventHandler(this.bAddPhoto_Click);
            // 
            // bStatNoPhoto
            // 
            this.bStatNoPhoto.Location = new System.Drawing.Point(207, 37);
            this.bStatNoPhoto.Name = "bStatNoPhoto";
            this.bStatNoPhoto.Size = new System.Drawing.Size(165, 36);
            this.bStatNoPhoto.TabIndex = 3;
            this.bStatNoPhoto.Text = "统计无照片人员";
            this.bStatNoPhoto.UseVisualStyleBackColor = true;
            this.bStatNoPhoto.Click += new System.EventHandler(this.bStatNoPhoto_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 79);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 379);
            this.dataGridView1.TabIndex = 4;
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(402, 37);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(106, 36);
            this.bPrint.TabIndex = 5;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(686, 37);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(106, 36);
            this.bBack.TabIndex = 6;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // StatPhoto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 458);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bStatNoPhoto);
            this.Controls.Add(this.bAddPhoto);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatPhoto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "统计照片信息";
            this.Load += new System.EventHandler(this.StatPhoto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.Button bAddPhoto;
        private System.Windows.Forms.Button bStatNoPhoto;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.Button bBack;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
