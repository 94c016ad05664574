namespace gongkao2008
{
    partial class CompareInformation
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
            this.bCompare = new System.Windows.Forms.Button();
            this.bExit = new System.Windows.Forms.Button();
            this.tDatabase2 = new System.Windows.Forms.TextBox();
            this.bOpenDatabase2 = new System.Windows.Forms.Button();
            this.tDatabase1 = new System.Windows.Forms.TextBox();
            this.bOpenDatabase1 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tDatabase1PersonNum = new System.Windows.Forms.TextBox();
            this.tDatabase1DifferentPersonNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tDatabase2DifferentPersonNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tDatabase2PersonNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cGrade = new System.Windows.Forms.ComboBox();
            this.bPrint1 = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.bPrint2 = new System.Windows.Forms.Button();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.bAcceptXingMing = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bCompare
            // 
            this.bCompare.Location = new System.Drawing.Point(224, 50);
            this.bCompare.Name = "bCompare";
            this.bCompare.Size = new System.Drawing.Size(100, 35);
            this.bCompare.TabIndex = 14;
            this.bCompare.Text = "比较";
            this.bCompare.UseVisualStyleBackColor = true;
            this.bCompare.Click += new System.EventHandler(this.bCompare_Click);
            // 
            // bExit
            // 
            this.bExit.Location = new System.Drawing.Point(330, 50);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(100, 35);
            this.bExit.TabIndex = 13;
            this.bExit.Text = "退出";
            this.bExit.UseVisualStyleBackColor = true;
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            // 
            // tDatabase2
            // 
            this.tDatabase2.Location = new System.Drawing.Point(618, 18);
            this.tDatabase2.Name = "tDatabase2";
            this.tDatabase2.ReadOnly = true;
            this.tDatabase2.Size = new System.Drawing.Size(388, 26);
            this.tDatabase2.TabIndex = 12;
            // 
            // bOpenDatabase2
            // 
            this.bOpenDatabase2.Location = new System.Drawing.Point(512, 12);
            this.bOpenDatabase2.Name = "bOpenDatabase2";
            this.bOpenDatabase2.Size = new System.Drawing.Size(100, 35);
            this.bOpenDatabase2.TabIndex = 11;
            this.bOpenDatabase2.Text = "数据库2";
            this.bOpenDatabase2.UseVisualStyleBackColor = true;
            this.bOpenDatabase2.Click += new System.EventHandler(this.bOpenDatabase2_Click);
            // 
            // tDatabase1
            // 
            this.tDatabase1.Location = new System.Drawing.Point(118, 18);
            this.tDatabase1.Name = "tDatabase1";
            this.tDatabase1.ReadOnly = true;
            this.tDatabase1.Size = new System.Drawing.Size(388, 26);
            this.tDatabase1.TabIndex = 10;
            // 
            // bOpenDatabase1
            // 
            this.bOpenDatabase1.Location = new System.Drawing.Point(12, 12);
            this.bOpenDatabase1.Name = "bOpenDatabase1";
            this.bOpenDatabase1.Size = new System.Drawing.Size(100, 35);
            this.bOpenDatabase1.TabIndex = 9;
            this.bOpenDatabase1.Text = "数据库1";
            this.bOpenDatabase1.UseVisualStyleBackColor = true;
            this.bOpenDatabase1.Click += new System.EventHandler(this.bOpenDatabase1_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(512, 132);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(507, 552);
            this.dataGridView2.TabIndex = 16;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(-1, 132);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(507, 552);
            this.dataGridView1.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 17;
            this.label1.Text = "总人数";
            // 
            // tDatabase1PersonNum
            // 
            this.tDatabase1PersonNum.Location = new System.Drawing.Point(75, 94);
            this.tDatabase1PersonNum.Name = "tDatabase1PersonNum";
            this.tDatabase1PersonNum.ReadOnly = true;
            this.tDatabase1PersonNum.Size = new System.Drawing.Size(100, 26);
            this.tDatabase1PersonNum.TabIndex = 18;
            // 
            // tDatabase1DifferentPersonNum
            // 
            this.tDatabase1DifferentPersonNum.Location = new System.Drawing.Point(284, 94);
            this.tDatabase1DifferentPersonNum.Name = "tDatabase1DifferentPersonNum";
            this.tDatabase1DifferentPersonNum.ReadOnly = true;
            this.tDatabase1DifferentPersonNum.Size = new System.Drawing.Size(100, 26);
            this.tDatabase1DifferentPersonNum.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 19;
            this.label2.Text = "不一致人数";
            // 
            // tDatabase2DifferentPersonNum
            // 
            this.tDatabase2DifferentPersonNum.Location = new System.Drawing.Point(787, 94);
            this.tDatabase2DifferentPersonNum.Name = "tDatabase2DifferentPersonNum";
            this.tDatabase2DifferentPersonNum.ReadOnly = true;
            this.tDatabase2DifferentPersonNum.Size = new System.Drawing.Size(100, 26);
            this.tDatabase2DifferentPersonNum.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(693, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 23;
            this.label3.Text = "不一致人数";
            // 
            // tDatabase2PersonNum
            // 
            this.tDatabase2PersonNum.Location = new System.Drawing.Point(577, 94);
            this.tDatabase2PersonNum.Name = "tDatabase2PersonNum";
            this.tDatabase2PersonNum.ReadOnly = true;
            this.tDatabase2PersonNum.Size = new System.Drawing.Size(100, 26);
            this.tDatabase2PersonNum.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(515, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 21;
            this.label4.Text = "总人数";
            // 
            // cGrade
            // 
            this.cGrade.FormattingEnabled = true;
            this.cGrade.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级",
            "四级",
            "五级"});
            this.cGrade.Location = new System.Drawing.Point(12, 56);
            this.cGrade.Name = "cGrade";
            this.cGrade.Size = new System.Drawing.Size(100, 24);
            this.cGrade.TabIndex = 25;
            // 
            // bPrint1
            // 
            this.bPrint1.Location = new System.Drawing.Point(406, 91);
            this.bPrint1.Name = "bPrint1";
            this.bPrint1.Size = new System.Drawing.Size(100, 35);
            this.bPrint1.TabIndex = 26;
            this.bPrint1.Text = "打印表一";
            this.bPrint1.UseVisualStyleBackColor = true;
            this.bPrint1.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // bPrint2
            // 
            this.bPrint2.Location = new System.Drawing.Point(906, 88);
            this.bPrint2.Name = "bPrint2";
            this.bPrint2.Size = new System.Drawing.Size(100, 35);
            this.bPrint2.TabIndex = 27;
            this.bPrint2.Text = "打印表二";
            this.bPrint2.UseVisualStyleBackColor = true;
            this.bPrint2.Click += new System.EventHandler(this.bPrint2_Click);
            // 
            // printDocument2
            // 
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // bAcceptXingMing
            // 
            this.bAcceptXingMing.Location = new System.Drawing.Point(436, 50);
            this.bAcceptXingMing.Name = "bAcceptXingMing";
            this.bAcceptXingMing.Size = new System.Drawing.Size(176, 35);
            this.bAcceptXingMing.TabIndex = 28;
            this.bAcceptXingMing.Text = "接收姓名身份证号";
            this.bAcceptXingMing.UseVisualStyleBackColor = true;
            this.bAcceptXingMing.Click += new System.EventHandler(this.bAcceptXingMing_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(618, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 35);
            this.button1.TabIndex = 29;
            this.button1.Text = "删除行";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "28",
            "35",
            "36",
            "37",
            "38",
            "39",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46"});
            this.comboBox1.Location = new System.Drawing.Point(118, 56);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 24);
            this.comboBox1.TabIndex = 30;
            // 
            // CompareInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 684);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bAcceptXingMing);
            this.Controls.Add(this.bPrint2);
            this.Controls.Add(this.bPrint1);
            this.Controls.Add(this.cGrade);
            this.Controls.Add(this.tDatabase2DifferentPersonNum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tDatabase2PersonNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tDatabase1DifferentPersonNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tDatabase1PersonNum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bCompare);
            this.Controls.Add(this.bExit);
            this.Controls.Add(this.tDatabase2);
            this.Controls.Add(this.bOpenDatabase2);
            this.Controls.Add(this.tDatabase1);
            this.Controls.Add(this.bOpenDatabase1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompareInformation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "比较报名基本信息";
            this.Load += new System.EventHandler(this.CompareInformation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bCompare;
        private System.Windows.Forms.Button bExit;
        private System.Windows.Forms.TextBox tDatabase2;
        private System.Windows.Forms.Button bOpenDatabase2;
        private System.Windows.Forms.TextBox tDatabase1;
        private System.Windows.Forms.Button bOpenDatabase1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tDatabase1PersonNum;
        private System.Windows.Forms.TextBox tDatabase1DifferentPersonNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tDatabase2DifferentPersonNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tDatabase2PersonNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cGrade;
        private System.Windows.Forms.Button bPrint1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button bPrint2;
        private System.Drawing.Printing.PrintDocument printDocument2;
        private System.Windows.Forms.Button bAcceptXingMing;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
