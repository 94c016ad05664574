namespace gongkao2008
{
    partial class ReadInfomation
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
            this.components = new System.ComponentModel.Container();
            this.buttonRead = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAllPage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BConfirmSpeed = new System.Windows.Forms.Button();
            this.checkBoxIsSpecial = new System.Windows.Forms.CheckBox();
            this.checkBoxIsOnePage = new System.Windows.Forms.CheckBox();
            this.numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxReadPage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxNo1 = new System.Windows.Forms.TextBox();
            this.textBoxNo2 = new System.Windows.Forms.TextBox();
            this.textBoxNo3 = new System.Windows.Forms.TextBox();
            this.textBoxNo4 = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxGraduade = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxSex = new System.Windows.Forms.TextBox();
            this.textBoxIDCard = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxBirthday = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxJoinWorkTime = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxWorkYear = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxNowWorktype = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxNowWorkYear = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxNowGrade = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxApplyWorktype = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxApplyGrade = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxNowGradeDate = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxJiChu = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxZhuanYe = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxWorkplaceGrade = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxWorkplaceType = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxConnectType = new System.Windows.Forms.ComboBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rAsDanWei = new System.Windows.Forms.RadioButton();
            this.rAsGrade = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rAsRead = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRead
            // 
            this.buttonRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.buttonRead.Location = new System.Drawing.Point(12, 12);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(103, 37);
            this.buttonRead.TabIndex = 1;
            this.buttonRead.Text = "读卡";
            this.buttonRead.UseVisualStyleBackColor = false;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "共读卡";
            // 
            // textBoxAllPage
            // 
            this.textBoxAllPage.Location = new System.Drawing.Point(72, 26);
            this.textBoxAllPage.Name = "textBoxAllPage";
            this.textBoxAllPage.ReadOnly = true;
            this.textBoxAllPage.Size = new System.Drawing.Size(40, 26);
            this.textBoxAllPage.TabIndex = 3;
            this.textBoxAllPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(118, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "张";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(471, 12);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(103, 37);
            this.buttonPrint.TabIndex = 5;
            this.buttonPrint.Text = "打印";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(580, 12);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(103, 37);
            this.buttonReset.TabIndex = 6;
            this.buttonReset.Text = "重设打印";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.MouseEnter += new System.EventHandler(this.buttonReset_MouseEnter);
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(689, 12);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(103, 37);
            this.buttonBack.TabIndex = 7;
            this.buttonBack.Text = "返回";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BConfirmSpeed);
            this.groupBox1.Controls.Add(this.checkBoxIsSpecial);
            this.groupBox1.Controls.Add(this.checkBoxIsOnePage);
            this.groupBox1.Controls.Add(this.numericUpDownSpeed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxReadPage);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxAllPage);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(780, 71);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // BConfirmSpeed
            // 
            this.BConfirmSpeed.Location = new System.Drawing.Point(325, 19);
            this.BConfirmSpeed.Name = "BConfirmSpeed";
            this.BConfirmSpeed.Size = new System.Drawing.Size(59, 37);
            this.BConfirmSpeed.TabIndex = 58;
            this.BConfirmSpeed.Text = "确定";
            this.BConfirmSpeed.UseVisualStyleBackColor = true;
            this.BConfirmSpeed.Visible = false;
            this.BConfirmSpeed.Click += new System.EventHandler(this.BConfirmSpeed_Click);
            // 
            // checkBoxIsSpecial
            // 
            this.checkBoxIsSpecial.AutoSize = true;
            this.checkBoxIsSpecial.Location = new System.Drawing.Point(610, 28);
            this.checkBoxIsSpecial.Name = "checkBoxIsSpecial";
            this.checkBoxIsSpecial.Size = new System.Drawing.Size(123, 20);
            this.checkBoxIsSpecial.TabIndex = 17;
            this.checkBoxIsSpecial.Text = "是否特殊晋升";
            this.checkBoxIsSpecial.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsOnePage
            // 
            this.checkBoxIsOnePage.AutoSize = true;
            this.checkBoxIsOnePage.Location = new System.Drawing.Point(467, 28);
            this.checkBoxIsOnePage.Name = "checkBoxIsOnePage";
            this.checkBoxIsOnePage.Size = new System.Drawing.Size(59, 20);
            this.checkBoxIsOnePage.TabIndex = 16;
            this.checkBoxIsOnePage.Text = "单张";
            this.checkBoxIsOnePage.UseVisualStyleBackColor = true;
            // 
            // numericUpDownSpeed
            // 
            this.numericUpDownSpeed.Location = new System.Drawing.Point(289, 25);
            this.numericUpDownSpeed.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDownSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSpeed.Name = "numericUpDownSpeed";
            this.numericUpDownSpeed.Size = new System.Drawing.Size(30, 26);
            this.numericUpDownSpeed.TabIndex = 15;
            this.numericUpDownSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSpeed.Visible = false;
            this.numericUpDownSpeed.ValueChanged += new System.EventHandler(this.numericUpDownSpeed_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(211, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "读卡速度";
            this.label6.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(325, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "张";
            // 
            // textBoxReadPage
            // 
            this.textBoxReadPage.Location = new System.Drawing.Point(279, 25);
            this.textBoxReadPage.Name = "textBoxReadPage";
            this.textBoxReadPage.ReadOnly = true;
            this.textBoxReadPage.Size = new System.Drawing.Size(40, 26);
            this.textBoxReadPage.TabIndex = 10;
            this.textBoxReadPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(217, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "已读卡";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.TabIndex = 18;
            this.label7.Text = "单位";
            // 
            // textBoxNo1
            // 
            this.textBoxNo1.Location = new System.Drawing.Point(58, 146);
            this.textBoxNo1.Name = "textBoxNo1";
            this.textBoxNo1.ReadOnly = true;
            this.textBoxNo1.Size = new System.Drawing.Size(180, 26);
            this.textBoxNo1.TabIndex = 18;
            // 
            // textBoxNo2
            // 
            this.textBoxNo2.Location = new System.Drawing.Point(242, 146);
            this.textBoxNo2.Name = "textBoxNo2";
            this.textBoxNo2.ReadOnly = true;
            this.textBoxNo2.Size = new System.Drawing.Size(180, 26);
            this.textBoxNo2.TabIndex = 19;
            // 
            // textBoxNo3
            // 
            this.textBoxNo3.Location = new System.Drawing.Point(426, 146);
            this.textBoxNo3.Name = "textBoxNo3";
            this.textBoxNo3.ReadOnly = true;
            this.textBoxNo3.Size = new System.Drawing.Size(180, 26);
            this.textBoxNo3.TabIndex = 20;
            // 
            // textBoxNo4
            // 
            this.textBoxNo4.Location = new System.Drawing.Point(610, 146);
            this.textBoxNo4.Name = "textBoxNo4";
            this.textBoxNo4.ReadOnly = true;
            this.textBoxNo4.Size = new System.Drawing.Size(182, 26);
            this.textBoxNo4.TabIndex = 21;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(58, 195);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(86, 26);
            this.textBoxName.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.TabIndex = 22;
            this.label8.Text = "姓名";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(183, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 16);
            this.label9.TabIndex = 24;
            this.label9.Text = "性别";
            // 
            // textBoxGraduade
            // 
            this.textBoxGraduade.Location = new System.Drawing.Point(402, 195);
            this.textBoxGraduade.Name = "textBoxGraduade";
            this.textBoxGraduade.ReadOnly = true;
            this.textBoxGraduade.Size = new System.Drawing.Size(86, 26);
            this.textBoxGraduade.TabIndex = 27;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(324, 198);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 26;
            this.label10.Text = "文化程度";
            // 
            // textBoxSex
            // 
            this.textBoxSex.Location = new System.Drawing.Point(229, 195);
            this.textBoxSex.Name = "textBoxSex";
            this.textBoxSex.ReadOnly = true;
            this.textBoxSex.Size = new System.Drawing.Size(40, 26);
            this.textBoxSex.TabIndex = 28;
            // 
            // textBoxIDCard
            // 
            this.textBoxIDCard.Location = new System.Drawing.Point(610, 195);
            this.textBoxIDCard.Name = "textBoxIDCard";
            this.textBoxIDCard.ReadOnly = true;
            this.textBoxIDCard.Size = new System.Drawing.Size(182, 26);
            this.textBoxIDCard.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(532, 198);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 29;
            this.label11.Text = "身份证号";
            // 
            // textBoxBirthday
            // 
            this.textBoxBirthday.Location = new System.Drawing.Point(88, 243);
            this.textBoxBirthday.Name = "textBoxBirthday";
            this.textBoxBirthday.ReadOnly = true;
            this.textBoxBirthday.Size = new System.Drawing.Size(99, 26);
            this.textBoxBirthday.TabIndex = 32;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 246);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 16);
            this.label12.TabIndex = 31;
            this.label12.Text = "出生日期";
            // 
            // textBoxJoinWorkTime
            // 
            this.textBoxJoinWorkTime.Location = new System.Drawing.Point(389, 243);
            this.textBoxJoinWorkTime.Name = "textBoxJoinWorkTime";
            this.textBoxJoinWorkTime.ReadOnly = true;
            this.textBoxJoinWorkTime.Size = new System.Drawing.Size(99, 26);
            this.textBoxJoinWorkTime.TabIndex = 34;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(279, 246);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 16);
            this.label13.TabIndex = 33;
            this.label13.Text = "参加工作时间";
            // 
            // textBoxWorkYear
            // 
            this.textBoxWorkYear.Location = new System.Drawing.Point(610, 243);
            this.textBoxWorkYear.Name = "textBoxWorkYear";
            this.textBoxWorkYear.ReadOnly = true;
            this.textBoxWorkYear.Size = new System.Drawing.Size(44, 26);
            this.textBoxWorkYear.TabIndex = 36;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(532, 246);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 16);
            this.label14.TabIndex = 35;
            this.label14.Text = "工作年限";
            // 
            // textBoxNowWorktype
            // 
            this.textBoxNowWorktype.Location = new System.Drawing.Point(104, 293);
            this.textBoxNowWorktype.Name = "textBoxNowWorktype";
            this.textBoxNowWorktype.ReadOnly = true;
            this.textBoxNowWorktype.Size = new System.Drawing.Size(165, 26);
            this.textBoxNowWorktype.TabIndex = 38;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 296);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 16);
            this.label15.TabIndex = 37;
            this.label15.Text = "现岗位工种";
            // 
            // textBoxNowWorkYear
            // 
            this.textBoxNowWorkYear.Location = new System.Drawing.Point(437, 293);
            this.textBoxNowWorkYear.Name = "textBoxNowWorkYear";
            this.textBoxNowWorkYear.ReadOnly = true;
            this.textBoxNowWorkYear.Size = new System.Drawing.Size(51, 26);
            this.textBoxNowWorkYear.TabIndex = 40;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(311, 296);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 16);
            this.label16.TabIndex = 39;
            this.label16.Text = "现岗位工种年限";
            // 
            // textBoxNowGrade
            // 
            this.textBoxNowGrade.Location = new System.Drawing.Point(658, 296);
            this.textBoxNowGrade.Name = "textBoxNowGrade";
            this.textBoxNowGrade.ReadOnly = true;
            this.textBoxNowGrade.Size = new System.Drawing.Size(134, 26);
            this.textBoxNowGrade.TabIndex = 42;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(532, 299);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 16);
            this.label17.TabIndex = 41;
            this.label17.Text = "现岗位证书级别";
            // 
            // textBoxApplyWorktype
            // 
            this.textBoxApplyWorktype.Location = new System.Drawing.Point(610, 347);
            this.textBoxApplyWorktype.Name = "textBoxApplyWorktype";
            this.textBoxApplyWorktype.ReadOnly = true;
            this.textBoxApplyWorktype.Size = new System.Drawing.Size(182, 26);
            this.textBoxApplyWorktype.TabIndex = 48;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(532, 350);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 16);
            this.label18.TabIndex = 47;
            this.label18.Text = "申报工种";
            // 
            // textBoxApplyGrade
            // 
            this.textBoxApplyGrade.Location = new System.Drawing.Point(389, 344);
            this.textBoxApplyGrade.Name = "textBoxApplyGrade";
            this.textBoxApplyGrade.ReadOnly = true;
            this.textBoxApplyGrade.Size = new System.Drawing.Size(99, 26);
            this.textBoxApplyGrade.TabIndex = 46;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(311, 347);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 16);
            this.label19.TabIndex = 45;
            this.label19.Text = "申报级别";
            // 
            // textBoxNowGradeDate
            // 
            this.textBoxNowGradeDate.Location = new System.Drawing.Point(136, 344);
            this.textBoxNowGradeDate.Name = "textBoxNowGradeDate";
            this.textBoxNowGradeDate.ReadOnly = true;
            this.textBoxNowGradeDate.Size = new System.Drawing.Size(133, 26);
            this.textBoxNowGradeDate.TabIndex = 44;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 347);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 16);
            this.label20.TabIndex = 43;
            this.label20.Text = "现证书获得时间";
            // 
            // textBoxJiChu
            // 
            this.textBoxJiChu.Location = new System.Drawing.Point(88, 392);
            this.textBoxJiChu.Name = "textBoxJiChu";
            this.textBoxJiChu.ReadOnly = true;
            this.textBoxJiChu.Size = new System.Drawing.Size(56, 26);
            this.textBoxJiChu.TabIndex = 50;
            this.textBoxJiChu.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 395);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 16);
            this.label21.TabIndex = 49;
            this.label21.Text = "职业道德";
            this.label21.Visible = false;
            // 
            // textBoxZhuanYe
            // 
            this.textBoxZhuanYe.Location = new System.Drawing.Point(356, 392);
            this.textBoxZhuanYe.Name = "textBoxZhuanYe";
            this.textBoxZhuanYe.ReadOnly = true;
            this.textBoxZhuanYe.Size = new System.Drawing.Size(56, 26);
            this.textBoxZhuanYe.TabIndex = 52;
            this.textBoxZhuanYe.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(150, 395);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(200, 16);
            this.label22.TabIndex = 51;
            this.label22.Text = "工勤技能岗位职业能力测试";
            this.label22.Visible = false;
            // 
            // textBoxWorkplaceGrade
            // 
            this.textBoxWorkplaceGrade.Location = new System.Drawing.Point(535, 392);
            this.textBoxWorkplaceGrade.Name = "textBoxWorkplaceGrade";
            this.textBoxWorkplaceGrade.ReadOnly = true;
            this.textBoxWorkplaceGrade.Size = new System.Drawing.Size(69, 26);
            this.textBoxWorkplaceGrade.TabIndex = 54;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(425, 395);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(104, 16);
            this.label23.TabIndex = 53;
            this.label23.Text = "隶属单位级别";
            // 
            // textBoxWorkplaceType
            // 
            this.textBoxWorkplaceType.Location = new System.Drawing.Point(736, 392);
            this.textBoxWorkplaceType.Name = "textBoxWorkplaceType";
            this.textBoxWorkplaceType.ReadOnly = true;
            this.textBoxWorkplaceType.Size = new System.Drawing.Size(56, 26);
            this.textBoxWorkplaceType.TabIndex = 56;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(658, 395);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(72, 16);
            this.label24.TabIndex = 55;
            this.label24.Text = "单位性质";
            // 
            // comboBoxConnectType
            // 
            this.comboBoxConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnectType.FormattingEnabled = true;
            this.comboBoxConnectType.Items.AddRange(new object[] {
            "USB连接",
            "COM连接"});
            this.comboBoxConnectType.Location = new System.Drawing.Point(15, 19);
            this.comboBoxConnectType.Name = "comboBoxConnectType";
            this.comboBoxConnectType.Size = new System.Drawing.Size(83, 24);
            this.comboBoxConnectType.TabIndex = 57;
            this.comboBoxConnectType.Visible = false;
            this.comboBoxConnectType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnectType_SelectedIndexChanged);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // rAsDanWei
            // 
            this.rAsDanWei.AutoSize = true;
            this.rAsDanWei.Location = new System.Drawing.Point(6, 25);
            this.rAsDanWei.Name = "rAsDanWei";
            this.rAsDanWei.Size = new System.Drawing.Size(74, 20);
            this.rAsDanWei.TabIndex = 58;
            this.rAsDanWei.TabStop = true;
            this.rAsDanWei.Text = "按单位";
            this.rAsDanWei.UseVisualStyleBackColor = true;
            // 
            // rAsGrade
            // 
            this.rAsGrade.AutoSize = true;
            this.rAsGrade.Location = new System.Drawing.Point(86, 25);
            this.rAsGrade.Name = "rAsGrade";
            this.rAsGrade.Size = new System.Drawing.Size(74, 20);
            this.rAsGrade.TabIndex = 59;
            this.rAsGrade.TabStop = true;
            this.rAsGrade.Text = "按级别";
            this.rAsGrade.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rAsRead);
            this.groupBox2.Controls.Add(this.rAsDanWei);
            this.groupBox2.Controls.Add(this.rAsGrade);
            this.groupBox2.Location = new System.Drawing.Point(186, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 55);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "打印方式";
            // 
            // rAsRead
            // 
            this.rAsRead.AutoSize = true;
            this.rAsRead.Location = new System.Drawing.Point(166, 26);
            this.rAsRead.Name = "rAsRead";
            this.rAsRead.Size = new System.Drawing.Size(106, 20);
            this.rAsRead.TabIndex = 60;
            this.rAsRead.TabStop = true;
            this.rAsRead.Text = "按读卡顺序";
            this.rAsRead.UseVisualStyleBackColor = true;
            // 
            // ReadInfomation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 440);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboBoxConnectType);
            this.Controls.Add(this.textBoxWorkplaceType);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.textBoxWorkplaceGrade);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.textBoxZhuanYe);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.textBoxJiChu);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.textBoxApplyWorktype);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textBoxApplyGrade);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.textBoxNowGradeDate);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textBoxNowGrade);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBoxNowWorkYear);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.textBoxNowWorktype);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxWorkYear);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBoxJoinWorkTime);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBoxBirthday);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxIDCard);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxSex);
            this.Controls.Add(this.textBoxGraduade);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxNo4);
            this.Controls.Add(this.textBoxNo3);
            this.Controls.Add(this.textBoxNo2);
            this.Controls.Add(this.textBoxNo1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonRead);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadInfomation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读入报名信息卡";
            this.Load += new System.EventHandler(this.ReadInfomation_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReadInfomation_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAllPage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxReadPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeed;
        private System.Windows.Forms.CheckBox checkBoxIsSpecial;
        private System.Windows.Forms.CheckBox checkBoxIsOnePage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxNo1;
        private System.Windows.Forms.TextBox textBoxNo2;
        private System.Windows.Forms.TextBox textBoxNo3;
        private System.Windows.Forms.TextBox textBoxNo4;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxGraduade;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxSex;
        private System.Windows.Forms.TextBox textBoxIDCard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxBirthday;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxJoinWorkTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxWorkYear;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxNowWorktype;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxNowWorkYear;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxNowGrade;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxApplyWorktype;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxApplyGrade;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxNowGradeDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxJiChu;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxZhuanYe;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxWorkplaceGrade;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBoxWorkplaceType;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBoxConnectType;
        private System.Windows.Forms.Button BConfirmSpeed;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rAsDanWei;
        private System.Windows.Forms.RadioButton rAsGrade;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rAsRead;
    }
}
