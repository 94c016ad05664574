namespace gongkao2008
{
    partial class CheckResult
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bBack = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bKaoChangJiLu = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.bCheck = new System.Windows.Forms.Button();
            this.bCheckThree = new System.Windows.Forms.Button();
            this.bCheckTwo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(542, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(100, 30);
            this.bBack.TabIndex = 1;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 48);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(794, 510);
            this.dataGridView1.TabIndex = 2;
            // 
            // bKaoChangJiLu
            // 
            this.bKaoChangJiLu.Location = new System.Drawing.Point(330, 12);
            this.bKaoChangJiLu.Name = "bKaoChangJiLu";
            this.bKaoChangJiLu.Size = new System.Drawing.Size(100, 30);
            this.bKaoChangJiLu.TabIndex = 3;
            this.bKaoChangJiLu.Text = "考场记录";
            this.bKaoChangJiLu.UseVisualStyleBackColor = true;
            this.bKaoChangJiLu.Click += new System.EventHandler(this.bKaoChangJiLu_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(436, 12);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(100, 30);
            this.bPrint.TabIndex = 4;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // bCheck
            // 
            this.bCheck.Location = new System.Drawing.Point(12, 12);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(100, 30);
            this.bCheck.TabIndex = 0;
            this.bCheck.Text = "检查四五级";
            this.bCheck.UseVisualStyleBackColor = true;
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // bCheckThree
            // 
            this.bCheckThree.Location = new System.Drawing.Point(118, 12);
            this.bCheckThree.Name = "bCheckThree";
            this.bCheckThree.Size = new System.Drawing.Size(100, 30);
            this.bCheckThree.TabIndex = 5;
            this.bCheckThree.Text = "检查三级";
            this.bCheckThree.UseVisualStyleBackColor = true;
            this.bCheckThree.Click += new System.EventHandler(this.bCheckThree_Click);
            // 
            // bCheckTwo
            // 
            this.bCheckTwo.Location = new System.Drawing.Point(224, 12);
            this.bCheckTwo.Name = "bCheckTwo";
            this.bCheckTwo.Size = new System.Drawing.Size(100, 30);
            this.bCheckTwo.TabIndex = 6;
            this.bCheckTwo.Text = "检查二级";
            this.bCheckTwo.UseVisualStyleBackColor = true;
            this.bCheckTwo.Click += new System.EventHandler(this.bCheckTwo_Click);
            // 
            // CheckResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 558);
            this.Controls.Add(this.bCheckTwo);
            this.Controls.Add(this.bCheckThree);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bKaoChangJiLu);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bCheck);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检查成绩";
            this.Load += new System.EventHandler(this.CheckResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bKaoChangJiLu;
        private System.Windows.Forms.Button bPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button bCheck;
        private System.Windows.Forms.Button bCheckThree;
        private System.Windows.Forms.Button bCheckTwo;
    }
}
