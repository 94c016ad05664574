namespace gongkao2008
{
    partial class EditInformation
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.GetWorkplacePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tCondition = new System.Windows.Forms.TextBox();
            this.bLookfor = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bEdit = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbSetDateTime = new System.Windows.Forms.CheckBox();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.bDelete = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bSetPrintColumns = new System.Windows.Forms.Button();
            this.bDeleteAll = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.rAsGongZhong = new System.Windows.Forms.RadioButton();
            this.rAsGrade = new System.Windows.Forms.RadioButton();
            this.rAsDanWei = new System.Windows.Forms.RadioButton();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cHangYe = new System.Windows.Forms.ComboBox();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.Color.White;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 0);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(800, 25);
            this.GetWorkplacePanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "输入姓名或身份证号直接查询";
            // 
            // tCondition
            // 
            this.tCondition.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tCondition.Location = new System.Drawing.Point(231, 155);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(171, 26);
            this.tCondition.TabIndex = 2;
            // 
            // bLookfor
            // 
            this.bLookfor.Location = new System.Drawing.Point(408, 151);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new System.Drawing.Size(78, 30);
            this.bLookfor.TabIndex = 3;
            this.bLookfor.Text = "查询";
            this.bLookfor.UseVisualStyleBackColor = true;
            this.bLookfor.Click += new System.EventHandler(this.bLookfor_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 187);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(800, 372);
            this.dataGridView1.TabIndex = 4;
            // 
            // bEdit
            // 
            this.bEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bEdit.Location = new System.Drawing.Point(96, 6);
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(78, 30);
            this.bEdit.TabIndex = 5;
            this.bEdit.Text = "修改";
            this.bEdit.UseVisualStyleBackColor = true;
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(442, 6);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(78, 30);
            this.bBack.TabIndex = 6;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(327, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "申报级别";
            // 
            // cApplyGrade
            // 
            this.cApplyGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new System.Drawing.Point(405, 6);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(101, 24);
            this.cApplyGrade.TabIndex = 9;
            // 
            // cApplyWorktype
            // 
            this.cApplyWorktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyWorktype.FormattingEnabled = true;
            this.cApplyWorktype.Location = new System.Drawing.Point(590, 6);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(207, 24);
            this.cApplyWorktype.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(512, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "申报工种";
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(12, 6);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(78, 30);
            this.bConfirm.TabIndex = 12;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 13;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.cbSetDateTime);
            this.panel2.Controls.Add(this.dtEndTime);
            this.panel2.Controls.Add(this.dtEndDate);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.dtStartTime);
            this.panel2.Controls.Add(this.dtStartDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(123, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(677, 45);
            this.panel2.TabIndex = 14;
            // 
            // cbSetDateTime
            // 
            this.cbSetDateTime.AutoSize = true;
            this.cbSetDateTime.Location = new System.Drawing.Point(6, 12);
            this.cbSetDateTime.Name = "cbSetDateTime";
            this.cbSetDateTime.Size = new System.Drawing.Size(155, 20);
            this.cbSetDateTime.TabIndex = 19;
            this.cbSetDateTime.Text = "启用录入时间条件";
            this.cbSetDateTime.UseVisualStyleBackColor = true;
            this.cbSetDateTime.CheckedChanged += new System.EventHandler(this.cbSetDateTime_CheckedChanged);
            // 
            // dtEndTime
            // 
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtEndTime.Location = new System.Drawing.Point(581, 6);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(93, 26);
            this.dtEndTime.TabIndex = 18;
            // 
            // dtEndDate
            // 
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(471, 6);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(109, 26);
            this.dtEndDate.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(446, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 16;
            this.label5.Text = "--";
            // 
            // dtStartTime
            // 
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtStartTime.Location = new System.Drawing.Point(351, 8);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(93, 26);
            this.dtStartTime.TabIndex = 15;
            // 
            // dtStartDate
            // 
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(241, 8);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(109, 26);
            this.dtStartDate.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(163, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 13;
            this.label4.Text = "起止时间";
            // 
            // bDelete
            // 
            this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDelete.Location = new System.Drawing.Point(180, 6);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(78, 30);
            this.bDelete.TabIndex = 15;
            this.bDelete.Text = "删除";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PeachPuff;
            this.panel3.Controls.Add(this.bSetPrintColumns);
            this.panel3.Controls.Add(this.bDeleteAll);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Controls.Add(this.bDelete);
            this.panel3.Controls.Add(this.bEdit);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bConfirm);
            this.panel3.Location = new System.Drawing.Point(0, 104);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 45);
            this.panel3.TabIndex = 16;
            // 
            // bSetPrintColumns
            // 
            this.bSetPrintColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSetPrintColumns.Location = new System.Drawing.Point(655, 6);
            this.bSetPrintColumns.Name = "bSetPrintColumns";
            this.bSetPrintColumns.Size = new System.Drawing.Size(107, 30);
            this.bSetPrintColumns.TabIndex = 18;
            this.bSetPrintColumns.Text = "设置打印列";
            this.bSetPrintColumns.UseVisualStyleBackColor = true;
            this.bSetPrintColumns.Visible = false;
            // 
            // bDeleteAll
            // 
            this.bDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDeleteAll.Location = new System.Drawing.Point(358, 6);
            this.bDeleteAll.Name = "bDeleteAll";
            this.bDeleteAll.Size = new System.Drawing.Size(78, 30);
            this.bDeleteAll.TabIndex = 17;
            this.bDeleteAll.Text = "全删";
            this.bDeleteAll.UseVisualStyleBackColor = true;
            this.bDeleteAll.Click += new System.EventHandler(this.bDeleteAll_Click);
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(264, 6);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(88, 30);
            this.bPrint.TabIndex = 16;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 190);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(51, 20);
            this.checkBox1.TabIndex = 20;
            this.checkBox1.Text = "0分";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // rAsGongZhong
            // 
            this.rAsGongZhong.AutoSize = true;
            this.rAsGongZhong.Location = new System.Drawing.Point(247, 7);
            this.rAsGongZhong.Name = "rAsGongZhong";
            this.rAsGongZhong.Size = new System.Drawing.Size(74, 20);
            this.rAsGongZhong.TabIndex = 62;
            this.rAsGongZhong.TabStop = true;
            this.rAsGongZhong.Text = "按工种";
            this.rAsGongZhong.UseVisualStyleBackColor = true;
            // 
            // rAsGrade
            // 
            this.rAsGrade.AutoSize = true;
            this.rAsGrade.Location = new System.Drawing.Point(167, 7);
            this.rAsGrade.Name = "rAsGrade";
            this.rAsGrade.Size = new System.Drawing.Size(74, 20);
            this.rAsGrade.TabIndex = 61;
            this.rAsGrade.TabStop = true;
            this.rAsGrade.Text = "按级别";
            this.rAsGrade.UseVisualStyleBackColor = true;
            // 
            // rAsDanWei
            // 
            this.rAsDanWei.AutoSize = true;
            this.rAsDanWei.Location = new System.Drawing.Point(87, 7);
            this.rAsDanWei.Name = "rAsDanWei";
            this.rAsDanWei.Size = new System.Drawing.Size(74, 20);
            this.rAsDanWei.TabIndex = 60;
            this.rAsDanWei.TabStop = true;
            this.rAsDanWei.Text = "按单位";
            this.rAsDanWei.UseVisualStyleBackColor = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel4.Controls.Add(this.rAsGongZhong);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.rAsGrade);
            this.panel4.Controls.Add(this.cHangYe);
            this.panel4.Controls.Add(this.rAsDanWei);
            this.panel4.Controls.Add(this.cApplyWorktype);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.cApplyGrade);
            this.panel4.Location = new System.Drawing.Point(0, 70);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(800, 34);
            this.panel4.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "排列方式";
            // 
            // cHangYe
            // 
            this.cHangYe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cHangYe.FormattingEnabled = true;
            this.cHangYe.Location = new System.Drawing.Point(12, 6);
            this.cHangYe.Name = "cHangYe";
            this.cHangYe.Size = new System.Drawing.Size(101, 24);
            this.cHangYe.TabIndex = 9;
            this.cHangYe.Visible = false;
            // 
            // printDocument2
            // 
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(69, 190);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(67, 20);
            this.checkBox2.TabIndex = 21;
            this.checkBox2.Text = "1-9分";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(142, 190);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(83, 20);
            this.checkBox3.TabIndex = 22;
            this.checkBox3.Text = "10-15分";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(231, 190);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(83, 20);
            this.checkBox4.TabIndex = 25;
            this.checkBox4.Text = "16-19分";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Visible = false;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(364, 190);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(51, 20);
            this.checkBox5.TabIndex = 24;
            this.checkBox5.Text = "0分";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.Visible = false;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(421, 190);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(67, 20);
            this.checkBox6.TabIndex = 23;
            this.checkBox6.Text = "1-9分";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.Visible = false;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(494, 190);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(83, 20);
            this.checkBox7.TabIndex = 28;
            this.checkBox7.Text = "10-15分";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.Visible = false;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(583, 190);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(83, 20);
            this.checkBox8.TabIndex = 27;
            this.checkBox8.Text = "16-19分";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.Visible = false;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(496, 157);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(51, 20);
            this.checkBox9.TabIndex = 26;
            this.checkBox9.Text = "0分";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.Visible = false;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(553, 157);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(67, 20);
            this.checkBox10.TabIndex = 29;
            this.checkBox10.Text = "1-9分";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.Visible = false;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(626, 157);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(83, 20);
            this.checkBox11.TabIndex = 30;
            this.checkBox11.Text = "10-20分";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.Visible = false;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(705, 157);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(83, 20);
            this.checkBox12.TabIndex = 31;
            this.checkBox12.Text = "20-25分";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.Visible = false;
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(704, 190);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(83, 20);
            this.checkBox13.TabIndex = 32;
            this.checkBox13.Text = "26-30分";
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.Visible = false;
            // 
            // EditInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(800, 558);
            this.Controls.Add(this.checkBox13);
            this.Controls.Add(this.checkBox12);
            this.Controls.Add(this.checkBox11);
            this.Controls.Add(this.checkBox10);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.checkBox9);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bLookfor);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditInformation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询修改信息";
            this.Load += new System.EventHandler(this.EditInformation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel GetWorkplacePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tCondition;
        private System.Windows.Forms.Button bLookfor;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bEdit;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bConfirmWorkplace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button bPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button bDeleteAll;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbSetDateTime;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cHangYe;
        private System.Drawing.Printing.PrintDocument printDocument2;
        private System.Windows.Forms.RadioButton rAsGrade;
        private System.Windows.Forms.RadioButton rAsDanWei;
        private System.Windows.Forms.RadioButton rAsGongZhong;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bSetPrintColumns;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox13;
    }
}
