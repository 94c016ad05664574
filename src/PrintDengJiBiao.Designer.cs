namespace gongkao2008
{
    partial class PrintDengJiBiao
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.bOutputData = new System.Windows.Forms.Button();
            this.bPrintBuHeGe = new System.Windows.Forms.Button();
            this.bPrintHeGe = new System.Windows.Forms.Button();
            this.bPrintPhoto = new System.Windows.Forms.Button();
            this.bPrintZhengShu = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tPersonNum = new System.Windows.Forms.TextBox();
            this.bCreateZhengShuHaoLie = new System.Windows.Forms.Button();
            this.bMadeZhengShuHao = new System.Windows.Forms.Button();
            this.bDeleteZhengShuHao = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.printDocument3 = new System.Drawing.Printing.PrintDocument();
            this.label1 = new System.Windows.Forms.Label();
            this.tPrintYear = new System.Windows.Forms.TextBox();
            this.tPrintMonth = new System.Windows.Forms.TextBox();
            this.tPrintDay = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bOpenFile = new System.Windows.Forms.Button();
            this.tFile = new System.Windows.Forms.TextBox();
            this.tChaXun = new System.Windows.Forms.TextBox();
            this.bChaXun = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.printDocument4 = new System.Drawing.Printing.PrintDocument();
            this.printDocument5 = new System.Drawing.Printing.PrintDocument();
            this.bOutputPhoto = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PeachPuff;
            this.panel3.Controls.Add(this.bOutputData);
            this.panel3.Controls.Add(this.bPrintBuHeGe);
            this.panel3.Controls.Add(this.bPrintHeGe);
            this.panel3.Controls.Add(this.bPrintPhoto);
            this.panel3.Controls.Add(this.bPrintZhengShu);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Location = new System.Drawing.Point(0, 108);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(803, 42);
            this.panel3.TabIndex = 43;
            // 
            // bOutputData
            // 
            this.bOutputData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOutputData.Location = new System.Drawing.Point(594, 6);
            this.bOutputData.Name = "bOutputData";
            this.bOutputData.Size = new System.Drawing.Size(100, 30);
            this.bOutputData.TabIndex = 20;
            this.bOutputData.Text = "导出数据";
            this.bOutputData.UseVisualStyleBackColor = true;
            this.bOutputData.Click += new System.EventHandler(this.bOutputData_Click);
            // 
            // bPrintBuHeGe
            // 
            this.bPrintBuHeGe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrintBuHeGe.Location = new System.Drawing.Point(456, 6);
            this.bPrintBuHeGe.Name = "bPrintBuHeGe";
            this.bPrintBuHeGe.Size = new System.Drawing.Size(132, 30);
            this.bPrintBuHeGe.TabIndex = 19;
            this.bPrintBuHeGe.Text = "打印不合格名册";
            this.bPrintBuHeGe.UseVisualStyleBackColor = true;
            this.bPrintBuHeGe.Click += new System.EventHandler(this.bPrintBuHeGe_Click);
            // 
            // bPrintHeGe
            // 
            this.bPrintHeGe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrintHeGe.Location = new System.Drawing.Point(330, 6);
            this.bPrintHeGe.Name = "bPrintHeGe";
            this.bPrintHeGe.Size = new System.Drawing.Size(120, 30);
            this.bPrintHeGe.TabIndex = 18;
            this.bPrintHeGe.Text = "打印合格名册";
            this.bPrintHeGe.UseVisualStyleBackColor = true;
            this.bPrintHeGe.Click += new System.EventHandler(this.bPrintHeGe_Click);
            // 
            // bPrintPhoto
            // 
            this.bPrintPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrintPhoto.Location = new System.Drawing.Point(224, 6);
            this.bPrintPhoto.Name = "bPrintPhoto";
            this.bPrintPhoto.Size = new System.Drawing.Size(100, 30);
            this.bPrintPhoto.TabIndex = 17;
            this.bPrintPhoto.Text = "打印照片";
            this.bPrintPhoto.UseVisualStyleBackColor = true;
            this.bPrintPhoto.Click += new System.EventHandler(this.bPrintPhoto_Click);
            // 
            // bPrintZhengShu
            // 
            this.bPrintZhengShu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrintZhengShu.Location = new System.Drawing.Point(118, 6);
            this.bPrintZhengShu.Name = "bPrintZhengShu";
            this.bPrintZhengShu.Size = new System.Drawing.Size(100, 30);
            this.bPrintZhengShu.TabIndex = 16;
            this.bPrintZhengShu.Text = "打印证书";
            this.bPrintZhengShu.UseVisualStyleBackColor = true;
            this.bPrintZhengShu.Click += new System.EventHandler(this.bPrintZhengShu_Click);
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(710, 6);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(81, 30);
            this.bBack.TabIndex = 6;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(12, 6);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(100, 30);
            this.bPrint.TabIndex = 15;
            this.bPrint.Text = "打印登记表";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cApplyWorktype);
            this.panel2.Location = new System.Drawing.Point(123, 279);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 45);
            this.panel2.TabIndex = 42;
            this.panel2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(218, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "申报工种";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "申报级别";
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(587, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(78, 30);
            this.bConfirm.TabIndex = 12;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // cApplyGrade
            // 
            this.cApplyGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new System.Drawing.Point(87, 13);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(101, 24);
            this.cApplyGrade.TabIndex = 9;
            // 
            // cApplyWorktype
            // 
            this.cApplyWorktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyWorktype.FormattingEnabled = true;
            this.cApplyWorktype.Location = new System.Drawing.Point(296, 13);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(257, 24);
            this.cApplyWorktype.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 279);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 41;
            this.panel1.Visible = false;
            // 
            // bConfirmWorkplace
            // 
            this.bConfirmWorkplace.Location = new System.Drawing.Point(12, 6);
            this.bConfirmWorkplace.Name = "bConfirmWorkplace";
            this.bConfirmWorkplace.Size = new System.Drawing.Size(93, 30);
            this.bConfirmWorkplace.TabIndex = 7;
            this.bConfirmWorkplace.Text = "选定单位";
            this.bConfirmWorkplace.UseVisualStyleBackColor = true;
            this.bConfirmWorkplace.Click += new System.EventHandler(this.bConfirmWorkplace_Click);
            // 
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 248);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 40;
            this.GetWorkplacePanel.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 192);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 366);
            this.dataGridView1.TabIndex = 44;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // tPersonNum
            // 
            this.tPersonNum.Location = new System.Drawing.Point(372, 160);
            this.tPersonNum.Name = "tPersonNum";
            this.tPersonNum.ReadOnly = true;
            this.tPersonNum.Size = new System.Drawing.Size(82, 26);
            this.tPersonNum.TabIndex = 45;
            // 
            // bCreateZhengShuHaoLie
            // 
            this.bCreateZhengShuHaoLie.Location = new System.Drawing.Point(428, 212);
            this.bCreateZhengShuHaoLie.Name = "bCreateZhengShuHaoLie";
            this.bCreateZhengShuHaoLie.Size = new System.Drawing.Size(121, 30);
            this.bCreateZhengShuHaoLie.TabIndex = 46;
            this.bCreateZhengShuHaoLie.Text = "添加证书号列";
            this.bCreateZhengShuHaoLie.UseVisualStyleBackColor = true;
            this.bCreateZhengShuHaoLie.Visible = false;
            this.bCreateZhengShuHaoLie.Click += new System.EventHandler(this.bCreateZhengShuHaoLie_Click);
            // 
            // bMadeZhengShuHao
            // 
            this.bMadeZhengShuHao.Location = new System.Drawing.Point(555, 212);
            this.bMadeZhengShuHao.Name = "bMadeZhengShuHao";
            this.bMadeZhengShuHao.Size = new System.Drawing.Size(121, 30);
            this.bMadeZhengShuHao.TabIndex = 47;
            this.bMadeZhengShuHao.Text = "生成证书号";
            this.bMadeZhengShuHao.UseVisualStyleBackColor = true;
            this.bMadeZhengShuHao.Visible = false;
            this.bMadeZhengShuHao.Click += new System.EventHandler(this.bMadeZhengShuHao_Click);
            // 
            // bDeleteZhengShuHao
            // 
            this.bDeleteZhengShuHao.Location = new System.Drawing.Point(682, 212);
            this.bDeleteZhengShuHao.Name = "bDeleteZhengShuHao";
            this.bDeleteZhengShuHao.Size = new System.Drawing.Size(121, 30);
            this.bDeleteZhengShuHao.TabIndex = 48;
            this.bDeleteZhengShuHao.Text = "删除证书号";
            this.bDeleteZhengShuHao.UseVisualStyleBackColor = true;
            this.bDeleteZhengShuHao.Visible = false;
            this.bDeleteZhengShuHao.Click += new System.EventHandler(this.bDeleteZhengShuHao_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDocument2
            // 
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // printDocument3
            // 
            this.printDocument3.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument3_PrintPage);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(460, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 49;
            this.label1.Text = "打印日期";
            // 
            // tPrintYear
            // 
            this.tPrintYear.Location = new System.Drawing.Point(538, 156);
            this.tPrintYear.Name = "tPrintYear";
            this.tPrintYear.Size = new System.Drawing.Size(67, 26);
            this.tPrintYear.TabIndex = 50;
            // 
            // tPrintMonth
            // 
            this.tPrintMonth.Location = new System.Drawing.Point(641, 156);
            this.tPrintMonth.Name = "tPrintMonth";
            this.tPrintMonth.Size = new System.Drawing.Size(41, 26);
            this.tPrintMonth.TabIndex = 51;
            // 
            // tPrintDay
            // 
            this.tPrintDay.Location = new System.Drawing.Point(718, 156);
            this.tPrintDay.Name = "tPrintDay";
            this.tPrintDay.Size = new System.Drawing.Size(41, 26);
            this.tPrintDay.TabIndex = 52;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(611, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 53;
            this.label4.Text = "年";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(688, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 54;
            this.label5.Text = "月";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(765, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 16);
            this.label6.TabIndex = 55;
            this.label6.Text = "日";
            // 
            // bOpenFile
            // 
            this.bOpenFile.Location = new System.Drawing.Point(12, 12);
            this.bOpenFile.Name = "bOpenFile";
            this.bOpenFile.Size = new System.Drawing.Size(121, 30);
            this.bOpenFile.TabIndex = 56;
            this.bOpenFile.Text = "打开数据文件";
            this.bOpenFile.UseVisualStyleBackColor = true;
            this.bOpenFile.Click += new System.EventHandler(this.bOpenFile_Click);
            // 
            // tFile
            // 
            this.tFile.Location = new System.Drawing.Point(136, 16);
            this.tFile.Name = "tFile";
            this.tFile.Size = new System.Drawing.Size(652, 26);
            this.tFile.TabIndex = 57;
            // 
            // tChaXun
            // 
            this.tChaXun.Location = new System.Drawing.Point(12, 156);
            this.tChaXun.Name = "tChaXun";
            this.tChaXun.Size = new System.Drawing.Size(248, 26);
            this.tChaXun.TabIndex = 58;
            // 
            // bChaXun
            // 
            this.bChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bChaXun.Location = new System.Drawing.Point(266, 156);
            this.bChaXun.Name = "bChaXun";
            this.bChaXun.Size = new System.Drawing.Size(100, 30);
            this.bChaXun.TabIndex = 59;
            this.bChaXun.Text = "直接查询";
            this.bChaXun.UseVisualStyleBackColor = true;
            this.bChaXun.Click += new System.EventHandler(this.bChaXun_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.TabIndex = 60;
            this.label7.Text = "单位";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(58, 48);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(108, 24);
            this.comboBox1.TabIndex = 61;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(172, 48);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(215, 24);
            this.comboBox2.TabIndex = 62;
            this.comboBox2.SelectionChangeCommitted += new System.EventHandler(this.comboBox2_SelectionChangeCommitted);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(393, 48);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(195, 24);
            this.comboBox3.TabIndex = 63;
            this.comboBox3.SelectionChangeCommitted += new System.EventHandler(this.comboBox3_SelectionChangeCommitted);
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(594, 48);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(197, 24);
            this.comboBox4.TabIndex = 64;
            this.comboBox4.SelectionChangeCommitted += new System.EventHandler(this.comboBox4_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 65;
            this.label8.Text = "申报级别";
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(90, 78);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(108, 24);
            this.comboBox5.TabIndex = 66;
            this.comboBox5.SelectionChangeCommitted += new System.EventHandler(this.comboBox5_SelectionChangeCommitted);
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new System.Drawing.Point(285, 78);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(283, 24);
            this.comboBox6.TabIndex = 68;
            this.comboBox6.SelectionChangeCommitted += new System.EventHandler(this.comboBox6_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(207, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 16);
            this.label9.TabIndex = 67;
            this.label9.Text = "申报工种";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(574, 79);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(58, 20);
            this.radioButton1.TabIndex = 69;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "合格";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(638, 79);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(74, 20);
            this.radioButton2.TabIndex = 70;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "不合格";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // printDocument4
            // 
            this.printDocument4.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument4_PrintPage);
            // 
            // printDocument5
            // 
            this.printDocument5.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument5_PrintPage);
            // 
            // bOutputPhoto
            // 
            this.bOutputPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOutputPhoto.Location = new System.Drawing.Point(710, 74);
            this.bOutputPhoto.Name = "bOutputPhoto";
            this.bOutputPhoto.Size = new System.Drawing.Size(81, 30);
            this.bOutputPhoto.TabIndex = 71;
            this.bOutputPhoto.Text = "导出照片";
            this.bOutputPhoto.UseVisualStyleBackColor = true;
            this.bOutputPhoto.Click += new System.EventHandler(this.bOutputPhoto_Click);
            // 
            // PrintDengJiBiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 558);
            this.Controls.Add(this.bOutputPhoto);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.comboBox6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.bChaXun);
            this.Controls.Add(this.tChaXun);
            this.Controls.Add(this.tFile);
            this.Controls.Add(this.bOpenFile);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tPrintDay);
            this.Controls.Add(this.tPrintMonth);
            this.Controls.Add(this.tPrintYear);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bDeleteZhengShuHao);
            this.Controls.Add(this.bMadeZhengShuHao);
            this.Controls.Add(this.bCreateZhengShuHaoLie);
            this.Controls.Add(this.tPersonNum);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDengJiBiao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印晋升登记表和证书";
            this.Load += new System.EventHandler(this.PrintDengJiBiao_Load);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bConfirmWorkplace;
        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tPersonNum;
        private System.Windows.Forms.Button bCreateZhengShuHaoLie;
        private System.Windows.Forms.Button bMadeZhengShuHao;
        private System.Windows.Forms.Button bDeleteZhengShuHao;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button bPrintZhengShu;
        private System.Drawing.Printing.PrintDocument printDocument2;
        private System.Windows.Forms.Button bPrintPhoto;
        private System.Drawing.Printing.PrintDocument printDocument3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tPrintYear;
        private System.Windows.Forms.TextBox tPrintMonth;
        private System.Windows.Forms.TextBox tPrintDay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bOpenFile;
        private System.Windows.Forms.TextBox tFile;
        private System.Windows.Forms.TextBox tChaXun;
        private System.Windows.Forms.Button bChaXun;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button bPrintBuHeGe;
        private System.Windows.Forms.Button bPrintHeGe;
        private System.Drawing.Printing.PrintDocument printDocument4;
        private System.Drawing.Printing.PrintDocument printDocument5;
        private System.Windows.Forms.Button bOutputData;
        private System.Windows.Forms.Button bOutputPhoto;
    }
}
