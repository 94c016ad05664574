/*
 * Provides a Windows Forms dialog that stores two exam sessions per BiaoTi and KaoDian and prints
 * candidate documents from the owning MainForm's OLE DB connection: cards two to a page or one to
 * a page, a register, a seating chart and a distribution list. Candidates are chosen by cascading
 * combo boxes. The choices are BiaoTi, then KaoDian, then a room; or the No1 to No4 unit levels,
 * whose codes build the AllCode prefix PreCode; or PeiXunDian with an optional Gzmc. Every query
 * runs through the single shared command and adapter, so SetCommand has to be called right before
 * each Fill or Execute. Each print button fills InfoTable, usually reloads ChangCiTable, works out
 * the page count (and, for grouped prints, the first row of every page) and opens a modal preview.
 * The PrintPage handlers then draw from InfoTable using the shared Ye and rowNum counters and
 * reset them after the last page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Word = Microsoft.Office.Interop.Word;
using System.Drawing.Printing;

namespace gongkao2008
{
	/// <summary>
	/// PrintLiLunZKZ 的摘要说明。
	/// </summary>
	public class PrintLiLunZKZ : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cBiaoTi;
		private System.Windows.Forms.ComboBox cKaoDian;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Holds the KaoDianMingCheng value that bSave_Click stores with both session rows and that
		/// the cards print next to the 考试地点 label of the theory block.
		/// </summary>
		private System.Windows.Forms.TextBox tKaoDian;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// tLiLun1 and the tLiLun1Year, Month, Day, Begin and End boxes hold the first session
		/// (ChangCi 1) for the selected BiaoTi and KaoDian. cKaoDian_SelectedIndexChanged fills
		/// them and bSave_Click saves them as free text, with no date checking.
		/// </summary>
		private System.Windows.Forms.TextBox tLiLun1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tLiLun1End;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tLiLun1Begin;
		private System.Windows.Forms.TextBox tLiLun1Day;
		private System.Windows.Forms.TextBox tLiLun1Month;
		private System.Windows.Forms.TextBox tLiLun1Year;
		/// <summary>
		/// The same set of boxes for the second session, which is stored as ChangCi 2 and printed
		/// under the first session on every card.
		/// </summary>
		private System.Windows.Forms.TextBox tLiLun2;
		private System.Windows.Forms.TextBox tLiLun2End;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox tLiLun2Begin;
		private System.Windows.Forms.TextBox tLiLun2Day;
		private System.Windows.Forms.TextBox tLiLun2Month;
		private System.Windows.Forms.TextBox tLiLun2Year;
		private System.Windows.Forms.Button bSave;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// The three radio buttons decide how bPrintZKZ, bPrintZKZB5 and bPrintZCB1 pick
		/// candidates: by KaoDian and room, by the unit prefix in PreCode, or by PeiXunDian. The
		/// handlers test the first two and fall through to the PeiXunDian branch otherwise,
		/// including when none is checked.
		/// </summary>
		private System.Windows.Forms.RadioButton rKaoDian;
		private System.Windows.Forms.RadioButton rPeiXunDian;
		private System.Windows.Forms.RadioButton rDanWei;
		/// <summary>
		/// Room choice used by the radio-driven prints. cKaoChang1 at the bottom of the form is the
		/// room choice used by the register, seating chart and distribution list buttons; both are
		/// bound to KaoChangTable and so list the same rooms.
		/// </summary>
		private System.Windows.Forms.ComboBox cKaoChang;
		private System.Windows.Forms.Label lKaoChang;
		private System.Windows.Forms.ComboBox cPeiXunDian;
		/// <summary>
		/// Four cascading unit levels. Choosing a level refills the next level's list from No1Table
		/// to No4Table and rebuilds PreCode from the chosen codes.
		/// </summary>
		private System.Windows.Forms.ComboBox cNo1;
		private System.Windows.Forms.ComboBox cNo4;
		private System.Windows.Forms.ComboBox cNo3;
		private System.Windows.Forms.ComboBox cNo2;
		private System.Windows.Forms.Label lKaoChang1;
		private System.Windows.Forms.ComboBox cKaoChang1;
		private System.Windows.Forms.Button bPrintDFC;
		private System.Windows.Forms.Button bPrintZCB;
		private System.Windows.Forms.Button bPrintFFB;
		private System.Windows.Forms.Button bBack;
		private System.Windows.Forms.Button bPrintZKZ;
		/// <summary>
		/// printDocument1 draws two cards per page, printDocument2 the register, printDocument3 the
		/// seating chart (used by both bPrintZCB and bPrintZCB1), printDocument4 the distribution
		/// list and printDocument5 one card per page.
		/// </summary>
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Drawing.Printing.PrintDocument printDocument2;
		private System.Drawing.Printing.PrintDocument printDocument3;
		private System.Drawing.Printing.PrintDocument printDocument4;
		private System.Windows.Forms.Button bPrintZCB1;
		/// <summary>
		/// Hidden until PeiXunDian mode is chosen. Its list is built in
		/// cPeiXunDian_SelectedIndexChanged with a trailing 所有工种 row, which the queries treat as
		/// "no Gzmc condition".
		/// </summary>
		private System.Windows.Forms.ComboBox cGongZhong;
		private System.Windows.Forms.Button bPrintZKZB5;
		private System.Drawing.Printing.PrintDocument printDocument5;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls. Data loading waits for the Load event, which reads Owner as
		/// the MainForm that supplies the connection.
		/// </summary>
		public PrintLiLunZKZ()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the connection comes from MainForm and
			// is left as it is.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cBiaoTi = new System.Windows.Forms.ComboBox();
			this.cKaoDian = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bSave = new System.Windows.Forms.Button();
			this.tLiLun2End = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tLiLun2Begin = new System.Windows.Forms.TextBox();
			this.tLiLun2Day = new System.Windows.Forms.TextBox();
			this.tLiLun2Month = new System.Windows.Forms.TextBox();
			this.tLiLun2Year = new System.Windows.Forms.TextBox();
			this.tLiLun1End = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tLiLun1Begin = new System.Windows.Forms.TextBox();
			this.tLiLun1Day = new System.Windows.Forms.TextBox();
			this.tLiLun1Month = new System.Windows.Forms.TextBox();
			this.tLiLun1Year = new System.Windows.Forms.TextBox();
			this.tLiLun2 = new System.Windows.Forms.TextBox();
			this.tLiLun1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tKaoDian = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.bPrintZKZB5 = new System.Windows.Forms.Button();
			this.cGongZhong = new System.Windows.Forms.ComboBox();
			this.bPrintZCB1 = new System.Windows.Forms.Button();
			this.bPrintZKZ = new System.Windows.Forms.Button();
			this.cNo4 = new System.Windows.Forms.ComboBox();
			this.cNo3 = new System.Windows.Forms.ComboBox();
			this.cNo2 = new System.Windows.Forms.ComboBox();
			this.cPeiXunDian = new System.Windows.Forms.ComboBox();
			this.cNo1 = new System.Windows.Forms.ComboBox();
			this.lKaoChang = new System.Windows.Forms.Label();
			this.cKaoChang = new System.Windows.Forms.ComboBox();
			this.rPeiXunDian = new System.Windows.Forms.RadioButton();
			this.rDanWei = new System.Windows.Forms.RadioButton();
			this.rKaoDian = new System.Windows.Forms.RadioButton();
			this.lKaoChang1 = new System.Windows.Forms.Label();
			this.cKaoChang1 = new System.Windows.Forms.ComboBox();
			this.bPrintDFC = new System.Windows.Forms.Button();
			this.bPrintZCB = new System.Windows.Forms.Button();
			this.bPrintFFB = new System.Windows.Forms.Button();
			this.bBack = new System.Windows.Forms.Button();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDocument2 = new System.Drawing.Printing.PrintDocument();
			this.printDocument3 = new System.Drawing.Printing.PrintDocument();
			this.printDocument4 = new System.Drawing.Printing.PrintDocument();
			this.printDocument5 = new System.Drawing.Printing.PrintDocument();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "编排标题";
			// 
			// cBiaoTi
			// 
			this.cBiaoTi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cBiaoTi.FormattingEnabled = true;
			this.cBiaoTi.Location = new System.Drawing.Point(90, 16);
			this.cBiaoTi.Name = "cBiaoTi";
			this.cBiaoTi.Size = new System.Drawing.Size(230, 24);
			this.cBiaoTi.TabIndex = 1;
			this.cBiaoTi.SelectedIndexChanged += new System.EventHandler(this.cBiaoTi_SelectedIndexChanged);
			// 
			// cKaoDian
			// 
			this.cKaoDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cKaoDian.FormattingEnabled = true;
			this.cKaoDian.Location = new System.Drawing.Point(429, 16);
			this.cKaoDian.Name = "cKaoDian";
			this.cKaoDian.Size = new System.Drawing.Size(63, 24);
			this.cKaoDian.TabIndex = 3;
			this.cKaoDian.SelectedIndexChanged += new System.EventHandler(this.cKaoDian_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(351, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "考点代码";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.bSave);
			this.groupBox1.Controls.Add(this.tLiLun2End);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.tLiLun2Begin);
			this.groupBox1.Controls.Add(this.tLiLun2Day);
			this.groupBox1.Controls.Add(this.tLiLun2Month);
			this.groupBox1.Controls.Add(this.tLiLun2Year);
			this.groupBox1.Controls.Add(this.tLiLun1End);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.tLiLun1Begin);
			this.groupBox1.Controls.Add(this.tLiLun1Day);
			this.groupBox1.Controls.Add(this.tLiLun1Month);
			this.groupBox1.Controls.Add(this.tLiLun1Year);
			this.groupBox1.Controls.Add(this.tLiLun2);
			this.groupBox1.Controls.Add(this.tLiLun1);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.tKaoDian);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Location = new System.Drawing.Point(12, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(567, 203);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "输入考点名称、考试科目、考试时间";
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(27, 157);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(147, 34);
			this.bSave.TabIndex = 29;
			this.bSave.Text = "保存";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// tLiLun2End
			// 
			this.tLiLun2End.Location = new System.Drawing.Point(479, 125);
			this.tLiLun2End.Name = "tLiLun2End";
			this.tLiLun2End.Size = new System.Drawing.Size(69, 26);
			this.tLiLun2End.TabIndex = 28;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(433, 128);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 16);
			this.label10.TabIndex = 27;
			this.label10.Text = "——";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(328, 128);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(24, 16);
			this.label11.TabIndex = 26;
			this.label11.Text = "日";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(254, 128);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(24, 16);
			this.label12.TabIndex = 25;
			this.label12.Text = "月";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(180, 128);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(24, 16);
			this.label13.TabIndex = 24;
			this.label13.Text = "年";
			// 
			// tLiLun2Begin
			// 
			this.tLiLun2Begin.Location = new System.Drawing.Point(358, 125);
			this.tLiLun2Begin.Name = "tLiLun2Begin";
			this.tLiLun2Begin.Size = new System.Drawing.Size(69, 26);
			this.tLiLun2Begin.TabIndex = 23;
			// 
			// tLiLun2Day
			// 
			this.tLiLun2Day.Location = new System.Drawing.Point(284, 125);
			this.tLiLun2Day.Name = "tLiLun2Day";
			this.tLiLun2Day.Size = new System.Drawing.Size(38, 26);
			this.tLiLun2Day.TabIndex = 22;
			// 
			// tLiLun2Month
			// 
			this.tLiLun2Month.Location = new System.Drawing.Point(210, 125);
			this.tLiLun2Month.Name = "tLiLun2Month";
			this.tLiLun2Month.Size = new System.Drawing.Size(38, 26);
			this.tLiLun2Month.TabIndex = 21;
			// 
			// tLiLun2Year
			// 
			this.tLiLun2Year.Location = new System.Drawing.Point(105, 125);
			this.tLiLun2Year.Name = "tLiLun2Year";
			this.tLiLun2Year.Size = new System.Drawing.Size(69, 26);
			this.tLiLun2Year.TabIndex = 20;
			// 
			// tLiLun1End
			// 
			this.tLiLun1End.Location = new System.Drawing.Point(479, 93);
			this.tLiLun1End.Name = "tLiLun1End";
			this.tLiLun1End.Size = new System.Drawing.Size(69, 26);
			this.tLiLun1End.TabIndex = 19;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(433, 96);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 16);
			this.label9.TabIndex = 18;
			this.label9.Text = "——";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(328, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 16);
			this.label8.TabIndex = 17;
			this.label8.Text = "日";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(254, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 16);
			this.label7.TabIndex = 16;
			this.label7.Text = "月";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(180, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 16);
			this.label6.TabIndex = 15;
			this.label6.Text = "年";
			// 
			// tLiLun1Begin
			// 
			this.tLiLun1Begin.Location = new System.Drawing.Point(358, 93);
			this.tLiLun1Begin.Name = "tLiLun1Begin";
			this.tLiLun1Begin.Size = new System.Drawing.Size(69, 26);
			this.tLiLun1Begin.TabIndex = 14;
			// 
			// tLiLun1Day
			// 
			this.tLiLun1Day.Location = new System.Drawing.Point(284, 93);
			this.tLiLun1Day.Name = "tLiLun1Day";
			this.tLiLun1Day.Size = new System.Drawing.Size(38, 26);
			this.tLiLun1Day.TabIndex = 13;
			// 
			// tLiLun1Month
			// 
			this.tLiLun1Month.Location = new System.Drawing.Point(210, 93);
			this.tLiLun1Month.Name = "tLiLun1Month";
			this.tLiLun1Month.Size = new System.Drawing.Size(38, 26);
			this.tLiLun1Month.TabIndex = 12;
			// 
			// tLiLun1Year
			// 
			this.tLiLun1Year.Location = new System.Drawing.Point(105, 93);
			this.tLiLun1Year.Name = "tLiLun1Year";
			this.tLiLun1Year.Size = new System.Drawing.Size(69, 26);
			this.tLiLun1Year.TabIndex = 11;
			// 
			// tLiLun2
			// 
			this.tLiLun2.Location = new System.Drawing.Point(27, 125);
			this.tLiLun2.Name = "tLiLun2";
			this.tLiLun2.Size = new System.Drawing.Size(69, 26);
			this.tLiLun2.TabIndex = 10;
			// 
			// tLiLun1
			// 
			this.tLiLun1.Location = new System.Drawing.Point(27, 93);
			this.tLiLun1.Name = "tLiLun1";
			this.tLiLun1.Size = new System.Drawing.Size(69, 26);
			this.tLiLun1.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(102, 74);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "考试时间";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "考试科目";
			// 
			// tKaoDian
			// 
			this.tKaoDian.Location = new System.Drawing.Point(102, 36);
			this.tKaoDian.Name = "tKaoDian";
			this.tKaoDian.Size = new System.Drawing.Size(289, 26);
			this.tKaoDian.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "考点名称";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.bPrintZKZB5);
			this.groupBox2.Controls.Add(this.cGongZhong);
			this.groupBox2.Controls.Add(this.bPrintZCB1);
			this.groupBox2.Controls.Add(this.bPrintZKZ);
			this.groupBox2.Controls.Add(this.cNo4);
			this.groupBox2.Controls.Add(this.cNo3);
			this.groupBox2.Controls.Add(this.cNo2);
			this.groupBox2.Controls.Add(this.cPeiXunDian);
			this.groupBox2.Controls.Add(this.cNo1);
			this.groupBox2.Controls.Add(this.lKaoChang);
			this.groupBox2.Controls.Add(this.cKaoChang);
			this.groupBox2.Controls.Add(this.rPeiXunDian);
			this.groupBox2.Controls.Add(this.rDanWei);
			this.groupBox2.Controls.Add(this.rKaoDian);
			this.groupBox2.Location = new System.Drawing.Point(12, 265);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(567, 192);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "以何种方式打印理论准考证和座次表";
			// 
			// bPrintZKZB5
			// 
			this.bPrintZKZB5.Location = new System.Drawing.Point(29, 109);
			this.bPrintZKZB5.Name = "bPrintZKZB5";
			this.bPrintZKZB5.Size = new System.Drawing.Size(152, 34);
			this.bPrintZKZB5.TabIndex = 37;
			this.bPrintZKZB5.Text = "打印理论准考证A4";
			this.bPrintZKZB5.UseVisualStyleBackColor = true;
			this.bPrintZKZB5.Click += new System.EventHandler(this.bPrintZKZB5_Click);
			// 
			// cGongZhong
			// 
			this.cGongZhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cGongZhong.FormattingEnabled = true;
			this.cGongZhong.Location = new System.Drawing.Point(409, 99);
			this.cGongZhong.Name = "cGongZhong";
			this.cGongZhong.Size = new System.Drawing.Size(152, 24);
			this.cGongZhong.TabIndex = 36;
			this.cGongZhong.Visible = false;
			// 
			// bPrintZCB1
			// 
			this.bPrintZCB1.Location = new System.Drawing.Point(409, 149);
			this.bPrintZCB1.Name = "bPrintZCB1";
			this.bPrintZCB1.Size = new System.Drawing.Size(152, 34);
			this.bPrintZCB1.TabIndex = 35;
			this.bPrintZCB1.Text = "打印座次表";
			this.bPrintZCB1.UseVisualStyleBackColor = true;
			this.bPrintZCB1.Click += new System.EventHandler(this.bPrintZCB1_Click);
			// 
			// bPrintZKZ
			// 
			this.bPrintZKZ.Location = new System.Drawing.Point(29, 149);
			this.bPrintZKZ.Name = "bPrintZKZ";
			this.bPrintZKZ.Size = new System.Drawing.Size(152, 34);
			this.bPrintZKZ.TabIndex = 34;
			this.bPrintZKZ.Text = "打印理论准考证";
			this.bPrintZKZ.UseVisualStyleBackColor = true;
			this.bPrintZKZ.Click += new System.EventHandler(this.bPrintZKZ_Click);
			// 
			// cNo4
			// 
			this.cNo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cNo4.FormattingEnabled = true;
			this.cNo4.Location = new System.Drawing.Point(221, 159);
			this.cNo4.Name = "cNo4";
			this.cNo4.Size = new System.Drawing.Size(152, 24);
			this.cNo4.TabIndex = 9;
			this.cNo4.Visible = false;
			this.cNo4.SelectedIndexChanged += new System.EventHandler(this.cNo4_SelectedIndexChanged);
			// 
			// cNo3
			// 
			this.cNo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cNo3.FormattingEnabled = true;
			this.cNo3.Location = new System.Drawing.Point(221, 129);
			this.cNo3.Name = "cNo3";
			this.cNo3.Size = new System.Drawing.Size(152, 24);
			this.cNo3.TabIndex = 8;
			this.cNo3.Visible = false;
			this.cNo3.SelectedIndexChanged += new System.EventHandler(this.cNo3_SelectedIndexChanged);
			// 
			// cNo2
			// 
			this.cNo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cNo2.FormattingEnabled = true;
			this.cNo2.Location = new System.Drawing.Point(221, 99);
			this.cNo2.Name = "cNo2";
			this.cNo2.Size = new System.Drawing.Size(152, 24);
			this.cNo2.TabIndex = 7;
			this.cNo2.Visible = false;
			this.cNo2.SelectedIndexChanged += new System.EventHandler(this.cNo2_SelectedIndexChanged);
			// 
			// cPeiXunDian
			// 
			this.cPeiXunDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cPeiXunDian.FormattingEnabled = true;
			this.cPeiXunDian.Location = new System.Drawing.Point(409, 69);
			this.cPeiXunDian.Name = "cPeiXunDian";
			this.cPeiXunDian.Size = new System.Drawing.Size(152, 24);
			this.cPeiXunDian.TabIndex = 6;
			this.cPeiXunDian.Visible = false;
			this.cPeiXunDian.SelectedIndexChanged += new System.EventHandler(this.cPeiXunDian_SelectedIndexChanged);
			// 
			// cNo1
			// 
			this.cNo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cNo1.FormattingEnabled = true;
			this.cNo1.Location = new System.Drawing.Point(221, 69);
			this.cNo1.Name = "cNo1";
			this.cNo1.Size = new System.Drawing.Size(152, 24);
			this.cNo1.TabIndex = 5;
			this.cNo1.Visible = false;
			this.cNo1.SelectedIndexChanged += new System.EventHandler(this.cNo1_SelectedIndexChanged);
			// 
			// lKaoChang
			// 
			this.lKaoChang.AutoSize = true;
			this.lKaoChang.Location = new System.Drawing.Point(24, 72);
			this.lKaoChang.Name = "lKaoChang";
			this.lKaoChang.Size = new System.Drawing.Size(72, 16);
			this.lKaoChang.TabIndex = 4;
			this.lKaoChang.Text = "选择考场";
			this.lKaoChang.Visible = false;
			// 
			// cKaoChang
			// 
			this.cKaoChang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cKaoChang.FormattingEnabled = true;
			this.cKaoChang.Location = new System.Drawing.Point(102, 69);
			this.cKaoChang.Name = "cKaoChang";
			this.cKaoChang.Size = new System.Drawing.Size(102, 24);
			this.cKaoChang.TabIndex = 3;
			this.cKaoChang.Visible = false;
			// 
			// rPeiXunDian
			// 
			this.rPeiXunDian.AutoSize = true;
			this.rPeiXunDian.Location = new System.Drawing.Point(417, 34);
			this.rPeiXunDian.Name = "rPeiXunDian";
			this.rPeiXunDian.Size = new System.Drawing.Size(90, 20);
			this.rPeiXunDian.TabIndex = 2;
			this.rPeiXunDian.TabStop = true;
			this.rPeiXunDian.Text = "按培训点";
			this.rPeiXunDian.UseVisualStyleBackColor = true;
			this.rPeiXunDian.CheckedChanged += new System.EventHandler(this.rPeiXunDian_CheckedChanged);
			// 
			// rDanWei
			// 
			this.rDanWei.AutoSize = true;
			this.rDanWei.Location = new System.Drawing.Point(221, 34);
			this.rDanWei.Name = "rDanWei";
			this.rDanWei.Size = new System.Drawing.Size(74, 20);
			this.rDanWei.TabIndex = 1;
			this.rDanWei.TabStop = true;
			this.rDanWei.Text = "按单位";
			this.rDanWei.UseVisualStyleBackColor = true;
			this.rDanWei.CheckedChanged += new System.EventHandler(this.rDanWei_CheckedChanged);
			// 
			// rKaoDian
			// 
			this.rKaoDian.AutoSize = true;
			this.rKaoDian.Location = new System.Drawing.Point(27, 34);
			this.rKaoDian.Name = "rKaoDian";
			this.rKaoDian.Size = new System.Drawing.Size(74, 20);
			this.rKaoDian.TabIndex = 0;
			this.rKaoDian.TabStop = true;
			this.rKaoDian.Text = "按考点";
			this.rKaoDian.UseVisualStyleBackColor = true;
			this.rKaoDian.CheckedChanged += new System.EventHandler(this.rKaoDian_CheckedChanged);
			// 
			// lKaoChang1
			// 
			this.lKaoChang1.AutoSize = true;
			this.lKaoChang1.Location = new System.Drawing.Point(12, 476);
			this.lKaoChang1.Name = "lKaoChang1";
			this.lKaoChang1.Size = new System.Drawing.Size(72, 16);
			this.lKaoChang1.TabIndex = 11;
			this.lKaoChang1.Text = "选择考场";
			// 
			// cKaoChang1
			// 
			this.cKaoChang1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cKaoChang1.FormattingEnabled = true;
			this.cKaoChang1.Location = new System.Drawing.Point(90, 473);
			this.cKaoChang1.Name = "cKaoChang1";
			this.cKaoChang1.Size = new System.Drawing.Size(103, 24);
			this.cKaoChang1.TabIndex = 10;
			// 
			// bPrintDFC
			// 
			this.bPrintDFC.Location = new System.Drawing.Point(233, 467);
			this.bPrintDFC.Name = "bPrintDFC";
			this.bPrintDFC.Size = new System.Drawing.Size(152, 34);
			this.bPrintDFC.TabIndex = 30;
			this.bPrintDFC.Text = "打印登分册";
			this.bPrintDFC.UseVisualStyleBackColor = true;
			this.bPrintDFC.Click += new System.EventHandler(this.bPrintDFC_Click);
			// 
			// bPrintZCB
			// 
			this.bPrintZCB.Location = new System.Drawing.Point(429, 467);
			this.bPrintZCB.Name = "bPrintZCB";
			this.bPrintZCB.Size = new System.Drawing.Size(152, 34);
			this.bPrintZCB.TabIndex = 31;
			this.bPrintZCB.Text = "打印座次表";
			this.bPrintZCB.UseVisualStyleBackColor = true;
			this.bPrintZCB.Visible = false;
			this.bPrintZCB.Click += new System.EventHandler(this.bPrintZCB_Click);
			// 
			// bPrintFFB
			// 
			this.bPrintFFB.Location = new System.Drawing.Point(233, 507);
			this.bPrintFFB.Name = "bPrintFFB";
			this.bPrintFFB.Size = new System.Drawing.Size(152, 34);
			this.bPrintFFB.TabIndex = 32;
			this.bPrintFFB.Text = "打印试卷分发表";
			this.bPrintFFB.UseVisualStyleBackColor = true;
			this.bPrintFFB.Click += new System.EventHandler(this.bPrintFFB_Click);
			// 
			// bBack
			// 
			this.bBack.Location = new System.Drawing.Point(429, 507);
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size(152, 34);
			this.bBack.TabIndex = 33;
			this.bBack.Text = "返回";
			this.bBack.UseVisualStyleBackColor = true;
			this.bBack.Click += new System.EventHandler(this.bBack_Click);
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
			// printDocument4
			// 
			this.printDocument4.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument4_PrintPage);
			// 
			// printDocument5
			// 
			this.printDocument5.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument5_PrintPage);
			// 
			// PrintLiLunZKZ
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(591, 550);
			this.Controls.Add(this.bBack);
			this.Controls.Add(this.bPrintFFB);
			this.Controls.Add(this.bPrintZCB);
			this.Controls.Add(this.bPrintDFC);
			this.Controls.Add(this.lKaoChang1);
			this.Controls.Add(this.cKaoChang1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cKaoDian);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cBiaoTi);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintLiLunZKZ";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "打印理论准考证";
			this.Load += new System.EventHandler(this.PrintLiLunZKZ_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// One command object serves every query on this form. SetCommand replaces its text and
		/// parameters, so a query must be set up immediately before the Fill, ExecuteReader or
		/// ExecuteNonQuery that uses it.
		/// </summary>
		OleDbCommand cmd=new OleDbCommand();
		/// <summary>
		/// Its SelectCommand is cmd (set in Load), so every da.Fill runs whatever cmd holds at that
		/// moment. Fill adds rows to the target table, which is why tables are cleared before a
		/// refill.
		/// </summary>
		OleDbDataAdapter da=new OleDbDataAdapter();	
		/// <summary>
		/// Lookup tables bound to the combo boxes. KaoDianTable, KaoChangTable and No2Table to
		/// No4Table are cleared before each refill so stale rows from the previous choice do not
		/// remain.
		/// </summary>
		System.Data.DataTable BiaoTiTable=new DataTable();
		System.Data.DataTable KaoDianTable=new DataTable();
		System.Data.DataTable KaoChangTable=new DataTable();
		System.Data.DataTable PeiXunDianTable=new DataTable();
		/// <summary>
		/// No1Table to No4Table each hold a unit name column and its code column. The combo's
		/// SelectedIndex is used as a row index to read the code, which matches only because each
		/// combo is bound directly to its table.
		/// </summary>
		System.Data.DataTable No1Table=new DataTable();	
		System.Data.DataTable No2Table=new DataTable();
		System.Data.DataTable No3Table=new DataTable();
		System.Data.DataTable No4Table=new DataTable();
		/// <summary>
		/// Owner form. It supplies conn, databasePath (used as the prefix of photo file names) and
		/// year (used in printed titles and in the age calculation).
		/// </summary>
		MainForm mf;		
		/// <summary>
		/// Candidate rows for the current print job. Each print button refills it and the PrintPage
		/// handlers read only from it, so starting a new job replaces the data of the previous one.
		/// </summary>
		System.Data.DataTable InfoTable=new DataTable();
		/// <summary>
		/// Session rows from LiLunKaoDianXinXi, keyed on BiaoTi, KaoDian and ChangCi so the print
		/// code can fetch session 1 and session 2 with Rows.Find. DataTable.Clear removes rows but
		/// keeps that key when the print buttons reload it.
		/// </summary>
		System.Data.DataTable ChangCiTable=new DataTable();
		BindingSource bs=new BindingSource();
		/// <summary>
		/// Ye is the 1-based number of the page about to be drawn, and rowNum the InfoTable index
		/// of the next candidate. Both are set before the preview and reset to 1 and 0 after the
		/// last page, so a later print from the preview starts again at the beginning.
		/// </summary>
		int Ye;
		int rowNum;
		/// <summary>
		/// Page count of the current job, written into PrinterSettings as MaximumPage and ToPage
		/// before the preview opens.
		/// </summary>
		int allYe;
		/// <summary>
		/// The concatenated codes of the unit levels chosen in cNo1 to cNo4, used as an AllCode
		/// LIKE prefix. An empty value becomes the pattern "%", which matches every AllCode.
		/// </summary>
		string PreCode="";
		/// <summary>
		/// First InfoTable row of each page for the register, seating chart and distribution list.
		/// The grouping loops in their button handlers fill it, and the PrintPage handlers read it
		/// as pageFirstRowIndex[Ye-1].
		/// </summary>
		int []pageFirstRowIndex=new int[1000];
		/// <summary>
		/// Shared with MainForm; this form neither opens nor closes it.
		/// </summary>
		OleDbConnection conn;

		/// <summary>
		/// OLE DB parameters marked with ? are matched by position, not by name, so values must be
		/// passed in the order their ? marks appear in the SQL. Clearing first stops the previous
		/// query's parameters from being sent with the new text; with no values the command runs
		/// unparameterised.
		/// </summary>
		private void SetCommand(string sql,params object[] values)
		{
			cmd.Parameters.Clear();
			cmd.CommandText=sql;
			foreach(object value in values)
				cmd.Parameters.AddWithValue("?",value);
		}

		/// <summary>
		/// Wires the shared command to MainForm's connection and fills the lookup tables. Owner
		/// must be a MainForm; otherwise mf is null and reading mf.conn throws.
		/// </summary>
		private void PrintLiLunZKZ_Load(object sender, System.EventArgs e)
		{
			this.ImeMode=ImeMode.OnHalf;
			mf=Owner as MainForm;
			conn=mf.conn;
			cmd.Connection=conn;
			da.SelectCommand=cmd;
			// Null and empty titles are excluded, so the title combo offers no blank entry.
			cmd.CommandText="select distinct BiaoTi from Information where BiaoTi is not null and BiaoTi<>'' order by BiaoTi";
			da.Fill(BiaoTiTable);
			cBiaoTi.DisplayMember="BiaoTi";
			cBiaoTi.DataSource=BiaoTiTable;

			// Starting KaoDian list, filtered on an empty BianHao. It is replaced by the
			// title-filtered list each time cBiaoTi's selection changes.
			SetCommand("select distinct KaoDian from Information where BianHao='' order by KaoDian");
			da.Fill(KaoDianTable);
			cKaoDian.DisplayMember="KaoDian";
			cKaoDian.DataSource=KaoDianTable;

			SetCommand("select distinct PeiXunDian from Information where PeiXunDian is not null and PeiXunDian<>'' order by PeiXunDian");
			da.Fill(PeiXunDianTable);
			cPeiXunDian.DataSource=PeiXunDianTable;
			cPeiXunDian.DisplayMember="PeiXunDian";

			// Only units that have candidates with a non-empty KaoHao are listed, joined through
			// BelongFor on AllCode. The code column is kept so PreCode can be built from it.
			SetCommand("select distinct No1,No1Code from Information,BelongFor where Information.AllCode=BelongFor.AllCode and KaoHao is not null and KaoHao<>'' order by No1");
			da.Fill(No1Table);
			cNo1.DataSource=No1Table;
			cNo1.DisplayMember="No1";
			SetDropDownWidth(cNo1);
			// Starts with no unit chosen. The level handler returns at once on index -1, so
			// PreCode stays empty until the user picks a level.
			cNo1.SelectedIndex=-1;
			PreCode="";

			// Session rows are loaded once here so the composite key can be defined. Later reloads
			// by the print buttons clear the rows but keep the key.
			SetCommand("select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian,ChangCi");
			da.Fill(ChangCiTable);
			// With this key, Rows.Find(new object[]{BiaoTi, KaoDian, ChangCi}) returns the single
			// saved session, or null when that session was never saved.
			ChangCiTable.PrimaryKey=new DataColumn[]{ChangCiTable.Columns["BiaoTi"],ChangCiTable.Columns["KaoDian"],ChangCiTable.Columns["ChangCi"]};

		}
		/// <summary>
		/// Widens the drop-down list to the widest item's measured text so long unit names are not
		/// cut off. The width restarts at 1, so it can also shrink after a refill. Example: items
		/// measuring 80.4 and 152.7 pixels end with Math.Max giving 152.7, which Convert.ToInt32
		/// rounds to 153.
		/// </summary>
		private void SetDropDownWidth(ComboBox c)
		{
			c.DropDownWidth=1;
			for(int i=0;i<c.Items.Count;i++)
			{
				// A Graphics object is created and disposed for each item. MeasureString uses the
				// combo's own font, so the width matches the text as drawn.
				using(Graphics g=c.CreateGraphics())
				{
					c.DropDownWidth=Convert.ToInt32(Math.Max(c.DropDownWidth,g.MeasureString(c.GetItemText(c.Items[i]),c.Font).Width));
				}
			}
		}

		/// <summary>
		/// Reloads the KaoDian list for the chosen title. Clearing first is required, because Fill
		/// would otherwise add these rows after the previous title's rows.
		/// </summary>
		private void cBiaoTi_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			KaoDianTable.Clear();
			SetCommand("select distinct KaoDian from Information where BiaoTi=? order by KaoDian",cBiaoTi.Text);
			da.Fill(KaoDianTable);
			cKaoDian.DisplayMember="KaoDian";		
			cKaoDian.DataSource=KaoDianTable;
		}

		/// <summary>
		/// Fills the session boxes from the saved rows for this BiaoTi and KaoDian, then rebuilds
		/// the room lists. The boxes are emptied first, so a pair with nothing saved shows blank
		/// fields rather than the previous pair's values.
		/// </summary>
		private void cKaoDian_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetCommand("select * from LiLunKaoDianXinXi where BiaoTi=? and KaoDian=? order by ChangCi",cBiaoTi.Text,cKaoDian.Text);
			tKaoDian.Text="";
			tLiLun1.Text="";
			tLiLun1Year.Text="";
			tLiLun1Month.Text="";
			tLiLun1Day.Text="";
			tLiLun1Begin.Text="";
			tLiLun1End.Text="";
			tLiLun2.Text="";
			tLiLun2Year.Text="";
			tLiLun2Month.Text="";
			tLiLun2Day.Text="";
			tLiLun2Begin.Text="";
			tLiLun2End.Text="";
			// Rows arrive ordered by ChangCi, so the first Read fills session 1 and the second
			// fills session 2. Further rows are ignored, and a missing row leaves its boxes blank.
			OleDbDataReader dr=cmd.ExecuteReader();
			if(dr.Read())
			{				
				tKaoDian.Text=dr["KaoDianMingCheng"].ToString();
				tLiLun1.Text=dr["KeMu"].ToString();
				tLiLun1Year.Text=dr["Year"].ToString();
				tLiLun1Month.Text=dr["Month"].ToString();
				tLiLun1Day.Text=dr["Day"].ToString();
				tLiLun1Begin.Text=dr["Begin"].ToString();
				tLiLun1End.Text=dr["End"].ToString();
			}
			if(dr.Read())
			{
				tLiLun2.Text=dr["KeMu"].ToString();
				tLiLun2Year.Text=dr["Year"].ToString();
				tLiLun2Month.Text=dr["Month"].ToString();
				tLiLun2Day.Text=dr["Day"].ToString();
				tLiLun2Begin.Text=dr["Begin"].ToString();
				tLiLun2End.Text=dr["End"].ToString();
			}
			// The reader must be closed before cmd is reused for the room query below.
			dr.Close();
			SetCommand("select distinct KaoChang from Information where BiaoTi=? and KaoDian=? order by KaoChang",cBiaoTi.Text,cKaoDian.Text);
			KaoChangTable.Clear();
			da.Fill(KaoChangTable);
			// Appends a 所有考场 row with only KaoChang set. The print code compares combo text with
			// this literal to drop the room condition, and the row sits last because it is added
			// after the ordered fill.
			DataRow row=KaoChangTable.NewRow();
			row["KaoChang"]="所有考场";
			KaoChangTable.Rows.Add(row);
			cKaoChang.DataSource=KaoChangTable;
			cKaoChang.DisplayMember="KaoChang";		
			cKaoChang1.DataSource=KaoChangTable;
			cKaoChang1.DisplayMember="KaoChang";		
		}

		/// <summary>
		/// Replaces both saved sessions for the chosen BiaoTi and KaoDian. Any blank field cancels
		/// the save without a message, so both sessions must be filled in completely.
		/// </summary>
		private void bSave_Click(object sender, System.EventArgs e)
		{
			if(cBiaoTi.Text==""||cKaoDian.Text==""||tKaoDian.Text.Trim()=="")
				return;
			if(tLiLun1.Text.Trim()=="")
				return;
			if(tLiLun1Year.Text.Trim()=="")
				return;
			if(tLiLun1Month.Text.Trim()=="")
				return;
			if(tLiLun1Day.Text.Trim()=="")
				return;
			if(tLiLun1Begin.Text.Trim()=="")
				return;
			if(tLiLun1End.Text.Trim()=="")
				return;
			if(tLiLun2.Text.Trim()=="")
				return;
			if(tLiLun2Year.Text.Trim()=="")
				return;
			if(tLiLun2Month.Text.Trim()=="")
				return;
			if(tLiLun2Day.Text.Trim()=="")
				return;
			if(tLiLun2Begin.Text.Trim()=="")
				return;
			if(tLiLun2End.Text.Trim()=="")
				return;
			// Deleting first and then inserting ChangCi 1 and 2 leaves the pair with just these
			// two rows, so saving twice does not add duplicates.
			SetCommand("delete * from LiLunKaoDianXinXi where BiaoTi=? and KaoDian=?",cBiaoTi.Text,cKaoDian.Text);
			cmd.ExecuteNonQuery();
			// Year, Month, Day, Begin and End are bracketed so the SQL reads them as column names.
			// Values are stored as the trimmed typed text, and ChangCi is fixed at 1 for the first
			// row.
			SetCommand("insert into LiLunKaoDianXinXi(BiaoTi,KaoDian,KaoDianMingCheng,ChangCi,KeMu,[Year],[Month],[Day],[Begin],[End]) values(?,?,?,?,?,?,?,?,?,?)"
				,cBiaoTi.Text,cKaoDian.Text,tKaoDian.Text.Trim(),1,tLiLun1.Text.Trim(),tLiLun1Year.Text.Trim(),tLiLun1Month.Text.Trim(),tLiLun1Day.Text.Trim(),tLiLun1Begin.Text.Trim(),tLiLun1End.Text.Trim());
			cmd.ExecuteNonQuery();
			// The second row uses ChangCi 2. The print code looks up exactly ChangCi 1 and 2, so
			// these numbers must stay in step with it.
			SetCommand("insert into LiLunKaoDianXinXi(BiaoTi,KaoDian,KaoDianMingCheng,ChangCi,KeMu,[Year],[Month],[Day],[Begin],[End]) values(?,?,?,?,?,?,?,?,?,?)"
				,cBiaoTi.Text,cKaoDian.Text,tKaoDian.Text.Trim(),2,tLiLun2.Text.Trim(),tLiLun2Year.Text.Trim(),tLiLun2Month.Text.Trim(),tLiLun2Day.Text.Trim(),tLiLun2Begin.Text.Trim(),tLiLun2End.Text.Trim());
			cmd.ExecuteNonQuery();
	
		}

		/// <summary>
		/// Shows the room filter only in KaoDian mode. The hidden combo keeps its value, but the
		/// other modes do not read it.
		/// </summary>
		private void rKaoDian_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rKaoDian.Checked)
			{	
				lKaoChang.Visible=true;
				cKaoChang.Visible=true;
			}
			else
			{
				lKaoChang.Visible=false;
				cKaoChang.Visible=false;
			}
		}

		/// <summary>
		/// Shows the four unit levels only in unit mode. PreCode is kept across mode changes, so
		/// returning to this mode reuses the last prefix built.
		/// </summary>
		private void rDanWei_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rDanWei.Checked)
			{
				cNo1.Visible=true;
				cNo2.Visible=true;
				cNo3.Visible=true;
				cNo4.Visible=true;	
			}
			else
			{
				cNo1.Visible=false;
				cNo2.Visible=false;
				cNo3.Visible=false;
				cNo4.Visible=false;	
			}
		}

		/// <summary>
		/// Shows the PeiXunDian and Gzmc choices only in PeiXunDian mode. Their values are read by
		/// the print buttons only when neither of the other two radios is checked.
		/// </summary>
		private void rPeiXunDian_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rPeiXunDian.Checked)
			{
				cPeiXunDian.Visible=true;
				cGongZhong.Visible=true;
			}
			else
			{
				cPeiXunDian.Visible=false;
				cGongZhong.Visible=false;
			}
		}

		/// <summary>
		/// Level 1 choice. It loads the level-2 units under this No1 and sets PreCode to the
		/// level-1 code alone. The lower combo is reset to -1 before PreCode is set, and its
		/// handler returns at once on -1, so the reset does not overwrite the prefix computed here.
		/// </summary>
		private void cNo1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cNo1.SelectedIndex==-1)
				return;
			SetCommand("select distinct No2,No2Code from Information,BelongFor where Information.AllCode=BelongFor.AllCode and No1=? and KaoHao is not null and KaoHao<>'' order by No2",cNo1.Text);
			No2Table.Clear();
			da.Fill(No2Table);
			cNo2.DataSource=No2Table;
			cNo2.DisplayMember="No2";
			SetDropDownWidth(cNo2);
			cNo2.SelectedIndex=-1;
			// cNo1.SelectedIndex is used as a row index into No1Table, which is valid because cNo1
			// is bound straight to that table.
			PreCode=No1Table.Rows[cNo1.SelectedIndex]["No1Code"].ToString();
		}

		/// <summary>
		/// Level 2 filters by both the No1 and No2 names and extends PreCode. For example, codes 01
		/// and 03 give 0103, so the later LIKE '0103%' matches every AllCode under that level-2
		/// unit.
		/// </summary>
		private void cNo2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cNo2.SelectedIndex==-1)
				return;
			SetCommand("select distinct No3,No3Code from Information,BelongFor where Information.AllCode=BelongFor.AllCode and No1=? and No2=? and KaoHao is not null and KaoHao<>'' order by No3",cNo1.Text,cNo2.Text);
			No3Table.Clear();
			da.Fill(No3Table);
			cNo3.DataSource=No3Table;
			cNo3.DisplayMember="No3";
			SetDropDownWidth(cNo3);
			cNo3.SelectedIndex=-1;
			PreCode=No1Table.Rows[cNo1.SelectedIndex]["No1Code"].ToString()
				+No2Table.Rows[cNo2.SelectedIndex]["No2Code"].ToString();
			
		}

		/// <summary>
		/// Level 3 follows the same pattern: it loads level 4 under the three chosen names and
		/// joins three codes into PreCode.
		/// </summary>
		private void cNo3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cNo3.SelectedIndex==-1)
				return;
			SetCommand("select distinct No4,No4Code from Information,BelongFor where Information.AllCode=BelongFor.AllCode and No1=? and No2=? and No3=? and KaoHao is not null and KaoHao<>'' order by No4",cNo1.Text,cNo2.Text,cNo3.Text);
			No4Table.Clear();
			da.Fill(No4Table);
			cNo4.DataSource=No4Table;
			cNo4.DisplayMember="No4";
			SetDropDownWidth(cNo4);
			cNo4.SelectedIndex=-1;
			PreCode=No1Table.Rows[cNo1.SelectedIndex]["No1Code"].ToString()
				+No2Table.Rows[cNo2.SelectedIndex]["No2Code"].ToString()
				+No3Table.Rows[cNo3.SelectedIndex]["No3Code"].ToString();
		}

		/// <summary>
		/// Deepest level. No list is loaded; only PreCode changes, to the four codes joined in
		/// order.
		/// </summary>
		private void cNo4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cNo4.SelectedIndex==-1)
				return;
			PreCode=No1Table.Rows[cNo1.SelectedIndex]["No1Code"].ToString()
				+No2Table.Rows[cNo2.SelectedIndex]["No2Code"].ToString()
				+No3Table.Rows[cNo3.SelectedIndex]["No3Code"].ToString()
				+No4Table.Rows[cNo4.SelectedIndex]["No4Code"].ToString();

		}

		/// <summary>
		/// Prints two cards per page for the candidates chosen by the radio mode. A blank title
		/// stops it, even in unit mode, whose query does not use the title.
		/// </summary>
		private void bPrintZKZ_Click(object sender, System.EventArgs e)
		{
			if(cBiaoTi.Text.Trim()==string.Empty)
				return;
			if(rKaoDian.Checked)
			{
				// 所有考场 is the sentinel row added in cKaoDian_SelectedIndexChanged; choosing it
				// drops the room condition, so the whole KaoDian is printed in room and seat
				// order.
				if(cKaoChang.Text=="所有考场")
					SetCommand("select * from Information i,BelongFor b,GongZhong,Grade where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text);
				else
					SetCommand("select * from Information i,BelongFor b,GongZhong,Grade where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.BiaoTi=? and i.KaoDian=? and i.KaoChang=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text,cKaoChang.Text);
			}
			else if(rDanWei.Checked)
				SetCommand("select * from Information i,BelongFor b,GongZhong,Grade where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.AllCode like ? order by i.BiaoTi,i.AllCode,i.KaoDian,i.KaoChang,i.ZuoHao",PreCode+"%");
			else
			{
				// Reached when neither of the first two radios is checked. 所有工种 drops the Gzmc
				// condition. Unit mode, above, sorts by AllCode after BiaoTi, so its cards come
				// grouped by unit rather than by room.
				if(cGongZhong.Text=="所有工种")
					SetCommand("select * from Information i,BelongFor b,GongZhong,Grade where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.PeiXunDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cPeiXunDian.Text);
				else
					SetCommand("select * from Information i,BelongFor b,GongZhong,Grade where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.PeiXunDian=? and Gzmc=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cPeiXunDian.Text,cGongZhong.Text);
			}
			// Cleared first because Fill adds rows. When no candidate matches, nothing is
			// previewed and the form stays as it is.
			InfoTable.Clear();
			da.Fill(InfoTable);
			if(InfoTable.Rows.Count==0)
				return;
			// Sessions are reloaded so that rows saved after the form opened are printed. Clear
			// keeps the primary key that Rows.Find relies on.
			SetCommand("select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian,ChangCi");
			ChangCiTable.Clear();
			da.Fill(ChangCiTable);
			// The counters start at page 1 and row 0 before the preview renders the document.
			Ye=1;
			rowNum=0;
			PrintPreviewControl ppc=new PrintPreviewControl();
			ppc.Document=printDocument1;
			ppc.Zoom=0.1;
			ppc.Name="PrintPreview";
			ppc.Location=new Point(0,40);
			ppc.StartPage=0;		
			// Two candidates per page, rounded up: 5 rows give (5-1)/2+1 = 3 pages, and the last
			// page holds one card. The row count is at least 1 here, so the result is at least 1.
			allYe=(InfoTable.Rows.Count-1)/2+1;
			// Limits the page range the print dialog offers. The PrintPage handler honours
			// FromPage and ToPage from these settings.
			ppc.Document.PrinterSettings.MinimumPage=1;
			ppc.Document.PrinterSettings.MaximumPage=allYe;
			ppc.Document.PrinterSettings.FromPage=1;
			ppc.Document.PrinterSettings.ToPage=allYe;
			try
			{	
				PrintPreview previewdlg=new PrintPreview();
				ppc.Size=previewdlg.PreferredSize;		
				// AutoZoom is set after the fixed 0.1 zoom, so the page is fitted to the control's
				// size.
				ppc.AutoZoom=true;
				previewdlg.Controls.Add(ppc);		
				// This form and its owner are hidden while the modal preview is open. If creating
				// or showing the preview throws, the catch shows them again and calls OnEndPrint
				// on the document's print controller.
				this.Hide();
				this.Owner.Hide();
				previewdlg.ShowDialog(this);
			}	
			catch
			{
				this.Show();
				this.Owner.Show();
				printDocument1.PrintController.OnEndPrint(printDocument1,new PrintEventArgs());			
			}
		}

		/// <summary>
		/// Draws one page of up to two cards. Each page finds its rows from Ye alone, so starting
		/// at any FromPage needs no earlier page to be drawn.
		/// </summary>
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			PrintDocument pdoc=(PrintDocument)sender;
			// Moves Ye straight up to the first requested page; rowNum is recomputed from Ye
			// below.
			while (Ye < pdoc.PrinterSettings.FromPage)
				Ye++;
			// Past the requested range, the handler stops and resets the counters for the next
			// run.
			if(Ye>pdoc.PrinterSettings.ToPage)
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
				return;
			}
			Graphics myGraphics=e.Graphics;
			// All coordinates and font sizes below are in millimetres.
			myGraphics.PageUnit=GraphicsUnit.Millimeter;
			FontFamily arial=new System.Drawing.FontFamily("Arial");
			FontFamily hei=new System.Drawing.FontFamily("黑体");
			Font itemFont=new Font(arial,4.5f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			Rectangle myMarginBounds=e.MarginBounds;			
			// MarginBounds is in hundredths of an inch. Dividing by 10 turns the default 100 into
			// 10, which is then used as a millimetre position.
			int fMarginLeft=(int)(myMarginBounds.Left)/10;
			int fMarginTop=(int)(e.MarginBounds.Top)/10;
			int nStartLeft=fMarginLeft-7;	//左边为整个表格的起始位置
			int nStartTop=fMarginTop-17;	//上边为整个表格的起始位置
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;
			// The page number is centred in a 190 mm band at the top of the page.
			Rectangle itemRect=new Rectangle(nStartLeft+6,nStartTop+6,190,5);
			myGraphics.DrawString(Ye.ToString(), itemFont, new SolidBrush(Color.Black),itemRect, myStringFormat);
			myStringFormat.Alignment=StringAlignment.Near;
			myStringFormat.LineAlignment=StringAlignment.Center;
			// Page n starts at row (n-1)*2; for example, page 3 prints rows 4 and 5.
			rowNum=(Ye-1)*2;
			if(rowNum<InfoTable.Rows.Count)
			{
				// The left card is placed here and the right card 148 mm further right. Each is
				// drawn only while rows remain, so an odd final row leaves the right half empty.
				Rectangle myRect=new Rectangle(nStartLeft+8,nStartTop+15,10,6);
				PrintOneMan(InfoTable.Rows[rowNum],myGraphics,itemFont,myRect,myStringFormat);
				rowNum++;
			}
			if(rowNum<InfoTable.Rows.Count)
			{
				Rectangle myRect=new Rectangle(nStartLeft+156,nStartTop+15,10,6);
				PrintOneMan(InfoTable.Rows[rowNum],myGraphics,itemFont,myRect,myStringFormat);
				rowNum++;
			}

			// Advances and tells the print system whether another page follows; after the last
			// page the counters go back to 1 and 0.
			Ye++;
			if(Ye <= pdoc.PrinterSettings.ToPage)
				e.HasMorePages=true;
			else
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
			}

		}

		/// <summary>
		/// Draws one card from the origin given by myRect. Rectangle is a struct passed by value,
		/// so the offsets below move only this local copy, and the caller's rectangle is unchanged.
		/// </summary>
		private void PrintOneMan(DataRow row,Graphics myGraphics,
			Font  itemFont,Rectangle myRect, StringFormat myStringFormat)
		{
			Image img;			
			// The photo file name is databasePath plus the trimmed ShenFenZH plus .JPG. If that
			// file cannot be loaded, BianHao is tried; if both fail, the card is printed without a
			// photo and printing goes on.
			try
			{
				string filename=String.Format(@"{0}{1}.JPG",mf.databasePath,
					row["ShenFenZH"].ToString().Trim());
				img=Image.FromFile(filename);
				// The three points are upper-left, upper-right and lower-left, so the image is
				// scaled into a 25 by 35 mm box at (91, 5) from the card origin.
				Point[] imagePoints={ new Point(myRect.X+91,myRect.Y+5), new Point(myRect.X +91+25,myRect.Y+5), 
										new Point(myRect.X +91,myRect.Y +5+35)};
				myGraphics.DrawImage(img,imagePoints);							
				// Disposing releases the file lock that Image.FromFile holds on the photo.
				img.Dispose();
			}			
			catch(Exception)
			{
				try
				{
					string filename=String.Format(@"{0}{1}.JPG",mf.databasePath,
						row["BianHao"].ToString().Trim());
					img=Image.FromFile(filename);
					Point[] imagePoints={ new Point(myRect.X+91,myRect.Y+5), new Point(myRect.X +91+25,myRect.Y+5), 
											new Point(myRect.X +91,myRect.Y +5+35)};
					myGraphics.DrawImage(img,imagePoints);							
					img.Dispose();
				}
				catch(Exception)
				{
				}
			}
			// From here on, each field is placed by an offset from the previous one, so moving or
			// resizing one field shifts every field after it.
			myStringFormat.Alignment=StringAlignment.Center;
			myRect.Offset(25,47);myRect.Width=35;myRect.Height=6;
			myGraphics.DrawString(row["XingMing"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(55,0);myRect.Width=10;
			myGraphics.DrawString(row["XingBie"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(25,0);myRect.Width=12;
			// The first four characters of ChuShengSJ are read as the birth year, and the age is
			// the integer value of mf.year minus that year, ignoring month and day.
			string s=row["ChuShengSJ"].ToString().Trim().Substring(0,4);
			int year=Convert.ToInt32(mf.year)-Convert.ToInt32(s);
			myGraphics.DrawString(year.ToString(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);			
			myRect.Offset(-80,8);myRect.Width=85;
			myGraphics.DrawString(row["KaoHao"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,8);
			myGraphics.DrawString(row["ShenFenZH"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,8);
			string xwz;
			// The unit shown is the deepest non-blank level: No4, else No3, else No2, else No1.
			if(row["No4"].ToString().Trim()!="")
				xwz=row["No4"].ToString().Trim();
			else if(row["No3"].ToString().Trim()!="")
				xwz=row["No3"].ToString().Trim();
			else if(row["No2"].ToString().Trim()!="")
				xwz=row["No2"].ToString().Trim();
			else
				xwz=row["No1"].ToString().Trim();
			myGraphics.DrawString(xwz, itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,8);
			myGraphics.DrawString(row["Gzmc"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,8);
			myRect.Width=35;
			string dj=row["GradeName"].ToString().Trim();
			// Adds a label to each of the five known GradeName values; any other value prints
			// unchanged.
			switch(dj)
			{
				case "一级":
					dj="一级(高级技师)";
					break;
				case "二级":
					dj="二级(技师)";
					break;
				case "三级":
					dj="三级(高级工)";
					break;
				case "四级":
					dj="四级(中级工)";
					break;
				case "五级":
					dj="五级(初级工)";
					break;
				default:break;
			}
			myGraphics.DrawString(dj, itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			// Looks up session 1 for this candidate's BiaoTi and KaoDian. If none is saved, the
			// rest of the card (room, seat, practical and theory blocks) is left blank.
			object []o={row["BiaoTi"],row["KaoDian"],1};
			DataRow kaodianRow=ChangCiTable.Rows.Find(o);if(kaodianRow==null)return;
			myRect.Offset(54,0);myRect.Width=12;
			myGraphics.DrawString(row["KaoChang"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(25,0);myRect.Width=12;
			myGraphics.DrawString(row["ZuoHao"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(-65,13);myRect.Width=78;
			// When ShiCaoSJ is blank, both practical fields are replaced by the same fixed text,
			// even if ShiCaoKD has a value.
			string kdd=row["ShiCaoKD"].ToString().Trim();
			string sj=row["ShiCaoSJ"].ToString().Trim();
			if(sj=="")
			{
				kdd="具体见岗位技能准考证";
				sj="具体见岗位技能准考证";
			}
			myGraphics.DrawString(sj, itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,10);
			if(kdd.Length<19)			
				myGraphics.DrawString(kdd, itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			else
			{
				myGraphics.DrawString(kdd.Substring(0,18), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(0,8);
				myGraphics.DrawString(kdd.Substring(18,kdd.Length-18), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(0,-8);
			}
			// The session 1 date line is built as Year年Month月Day日Begin--End from the saved text
			// columns, exactly as typed.
			myRect.Offset(0,16);
			myGraphics.DrawString(kaodianRow["Year"].ToString()+"年"+kaodianRow["Month"].ToString()+"月"+kaodianRow["Day"].ToString()+"日"
				+kaodianRow["Begin"].ToString()+"--"+kaodianRow["End"].ToString(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,8);
			myGraphics.DrawString(kaodianRow["KeMu"].ToString(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			// Same key with ChangCi 2. A missing session 2 leaves its lines and the location
			// blank.
			o[2]=2;
			kaodianRow=ChangCiTable.Rows.Find(o);if(kaodianRow==null)return;
			myRect.Offset(0,9);
			myGraphics.DrawString(kaodianRow["Year"].ToString()+"年"+kaodianRow["Month"].ToString()+"月"+kaodianRow["Day"].ToString()+"日"
				+kaodianRow["Begin"].ToString()+"--"+kaodianRow["End"].ToString(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,8);
			myGraphics.DrawString(kaodianRow["KeMu"].ToString(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(0,9);
			// The location is read from the session 2 row (bSave writes the same KaoDianMingCheng
			// into both rows) and wraps after 15 characters. The extra offset is not undone
			// because nothing follows it.
			if(kaodianRow["KaoDianMingCheng"].ToString().Trim().Length<15)			
				myGraphics.DrawString(kaodianRow["KaoDianMingCheng"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			else
			{
				myGraphics.DrawString(kaodianRow["KaoDianMingCheng"].ToString().Trim().Substring(0,15), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(0,8);
				myGraphics.DrawString(kaodianRow["KaoDianMingCheng"].ToString().Trim().Substring(15,kaodianRow["KaoDianMingCheng"].ToString().Trim().Length-15), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			}


		}

		/// <summary>
		/// Loads InfoTable for the register and seating chart buttons, using cKaoChang1 as the room
		/// filter. The caller checks for zero rows.
		/// </summary>
		private void SelectInfo()
		{
			if(cKaoChang1.Text=="所有考场")
				SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text);
			else
				SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.BiaoTi=? and i.KaoDian=? and i.KaoChang=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text,cKaoChang1.Text);
			InfoTable.Clear();
			da.Fill(InfoTable);

		}

		/// <summary>
		/// Register. It needs a title and a KaoDian, then splits the candidates into pages before
		/// opening the preview.
		/// </summary>
		private void bPrintDFC_Click(object sender, System.EventArgs e)
		{
			if(cBiaoTi.Text==""||cKaoDian.Text=="")
				return;
			SelectInfo();
			if(InfoTable.Rows.Count==0)
				return;
			Ye=1;
			rowNum=0;
			PrintPreviewControl ppc=new PrintPreviewControl();
			ppc.Document=printDocument2;
			ppc.Zoom=0.1;
			ppc.Name="PrintPreview";
			ppc.Location=new Point(0,40);
			ppc.StartPage=0;
			allYe=0;
			string lastBiaoTi="";
			string lastKaoDian="";
			string lastKaoChang="";
			int changManRows=0;
			int index=0;
			// Starts a new page each time BiaoTi, KaoDian or KaoChang changes, and after every 30
			// rows within one room, recording each page's first row. Rows are ordered by these
			// columns, so each room forms one run. Example: a room of 65 followed by a room of 10
			// gives pages starting at rows 0, 30, 60 and 65, four pages in all.
			foreach(DataRow row in InfoTable.Rows)
			{			
				if(row["BiaoTi"].ToString()!=lastBiaoTi||row["KaoDian"].ToString()!=lastKaoDian||row["KaoChang"].ToString()!=lastKaoChang)
				{
					pageFirstRowIndex[allYe]=index;
					allYe++;
					lastBiaoTi=row["BiaoTi"].ToString();
					lastKaoDian=row["KaoDian"].ToString();
					lastKaoChang=row["KaoChang"].ToString();
					changManRows=1;
				}
				else
				{
					changManRows++;
					// changManRows counts rows on the current page. Reaching 31 means this row
					// would be the 31st, so it opens a new page and counts as 1 there.
					if(changManRows==31)
					{
						pageFirstRowIndex[allYe]=index;
						allYe++;
						changManRows=1;
					}
				}
				index++;
			}
			ppc.Document.PrinterSettings.MinimumPage=1;
			ppc.Document.PrinterSettings.MaximumPage=allYe;
			ppc.Document.PrinterSettings.FromPage=1;
			ppc.Document.PrinterSettings.ToPage=allYe;
			try
			{	
				PrintPreview previewdlg=new PrintPreview();
				ppc.Size=previewdlg.PreferredSize;		
				ppc.AutoZoom=true;
				previewdlg.Controls.Add(ppc);		
				this.Hide();
				this.Owner.Hide();
				previewdlg.ShowDialog(this);
			}	
			catch
			{
				this.Show();
				this.Owner.Show();
				printDocument2.PrintController.OnEndPrint(printDocument2,new PrintEventArgs());			
			}

		}

		/// <summary>
		/// Draws one register page: the title, a header line, the column titles, up to 30 rows of
		/// the room starting at pageFirstRowIndex[Ye-1], and vertical grid lines sized to the rows
		/// actually printed.
		/// </summary>
		private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
		{
			PrintDocument pdoc=(PrintDocument)sender;
			while (Ye < pdoc.PrinterSettings.FromPage)
				Ye++;
			if(Ye>pdoc.PrinterSettings.ToPage)
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
				return;
			}
			Graphics myGraphics=e.Graphics;
			FontFamily arial=new System.Drawing.FontFamily("Arial");
			FontFamily hei=new System.Drawing.FontFamily("黑体");
			Font itemFont=new Font(arial,5,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont1=new Font(hei,3.5f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont2=new Font(arial,3.5f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			
			Rectangle myMarginBounds=e.MarginBounds;			
			int fMarginLeft=(int)(myMarginBounds.Left)/10;
			int fMarginTop=(int)(e.MarginBounds.Top)/10;
			// The first row comes from the table built by the button handler, so the printed page
			// range can start at any page.
			rowNum=pageFirstRowIndex[Ye-1];
			
			//在指定的边界内打印每一行文本
			int nTop=0;int  nLeft=0;int myWidth=180;
			int myHeight=6;
			myGraphics.PageUnit=GraphicsUnit.Millimeter;
			Pen myDash=new Pen(Color.Black,0.1f);
			// nLeft and nTop mark the table's top-left corner; nTop then moves down 12 mm to the
			// line under the title and header line.
			nLeft=fMarginLeft;nTop=fMarginTop;
			Rectangle myRect=new Rectangle(nLeft,nTop,myWidth,myHeight);
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;
			// The title includes mf.year. The line below shows the form's title choice and KaoDian
			// on the left and the page's room on the right.
			myGraphics.DrawString(string.Format("{0}年某省机关事业单位工勤技能岗位考核登分册",mf.year), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Height=4;myRect.Offset(0,8);
			myStringFormat.Alignment=StringAlignment.Near;
			myGraphics.DrawString(String.Format("编排标题:{0}  考点:{1}",cBiaoTi.Text,cKaoDian.Text), itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myStringFormat.Alignment=StringAlignment.Far;
			myGraphics.DrawString(String.Format("考场:{0}",InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim()), itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myStringFormat.Alignment=StringAlignment.Center;
			nTop+=12;
			myGraphics.DrawLine(myDash,nLeft,nTop,nLeft+myWidth,nTop);//画横线
			// nWidth is the height of each data row in millimetres.
			int i=1;int nWidth=8;
			myRect.Height=10;
			myRect.Offset(0,6);
			myRect.Width=10;
			myGraphics.DrawString("序号", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(10,0);
			myRect.Width=35;
			myGraphics.DrawString("准考证号", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(35,0);
			myRect.Width=15;
			myGraphics.DrawString("姓名", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(15,0);
			myRect.Width=30;
			myGraphics.DrawString("申报工种", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(30,0);
			myRect.Width=15;
			myGraphics.DrawString("申报级别", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(15,0);
			myRect.Width=25;
			myGraphics.DrawString("工作单位", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(25,0);myRect.Width=10;
			myGraphics.DrawString("职业道德", itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(10,0);
			myGraphics.DrawString("工勤技能岗位职业能力测试", itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(10,0);
			myGraphics.DrawString("岗位操作技能考核", itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(10,0);
			myGraphics.DrawString("合计", itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(10,0);
			myGraphics.DrawString("备注", itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myGraphics.DrawLine(myDash,nLeft,nTop+12,nLeft+myWidth,nTop+12);
			// Returns to the left edge below the header row: the header offsets add up to
			// 10+35+15+30+15+25+10+10+10+10 = 170.
			myRect.Offset(-170,10);
			string biaoTi=InfoTable.Rows[rowNum]["BiaoTi"].ToString().Trim();
			string kaoDian=InfoTable.Rows[rowNum]["KaoDian"].ToString().Trim();
			string kaoChang=InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim();
			myRect.Height=nWidth;
			// Stops after 30 rows or when the room changes, which matches the 30-row split made in
			// bPrintDFC_Click.
			for(i=1;i<31;i++)
			{
				if(rowNum>=InfoTable.Rows.Count)
					break;
				if(InfoTable.Rows[rowNum]["BiaoTi"].ToString().Trim()!=biaoTi
					||InfoTable.Rows[rowNum]["KaoDian"].ToString().Trim()!=kaoDian
					||InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim()!=kaoChang)
					break;
				myRect.Width=10;
				myStringFormat.Alignment = StringAlignment.Center;
				myGraphics.DrawString(i.ToString(), itemFont2, 
					new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(10,0);myRect.Width=35;
				myGraphics.DrawString(InfoTable.Rows[rowNum]["KaoHao"].ToString().Trim(), itemFont2, 
					new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(35,0);myRect.Width=15;
				myGraphics.DrawString(InfoTable.Rows[rowNum]["XingMing"].ToString().Trim(), itemFont2, 
					new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(15,0);myRect.Width=30;
				myGraphics.DrawString(InfoTable.Rows[rowNum]["Gzmc"].ToString().Trim(), itemFont2, 
					new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(30,0);myRect.Width=15;
				myGraphics.DrawString(InfoTable.Rows[rowNum]["GradeName"].ToString().Trim(), itemFont2, 
					new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(15,0);myRect.Width=25;
				// Prints the deepest non-blank unit level, the same rule the cards use.
				if(InfoTable.Rows[rowNum]["No4"].ToString().Trim()!="")
					myGraphics.DrawString(InfoTable.Rows[rowNum]["No4"].ToString().Trim(), itemFont2, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
				else if(InfoTable.Rows[rowNum]["No3"].ToString().Trim()!="")
					myGraphics.DrawString(InfoTable.Rows[rowNum]["No3"].ToString().Trim(), itemFont2, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
				else if(InfoTable.Rows[rowNum]["No2"].ToString().Trim()!="")
					myGraphics.DrawString(InfoTable.Rows[rowNum]["No2"].ToString().Trim(), itemFont2, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
				else
					myGraphics.DrawString(InfoTable.Rows[rowNum]["No1"].ToString().Trim(), itemFont2, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(25,0);
				myRect.Width=10;
				// The first two score columns are left blank; the third receives ShiCao.
				myGraphics.DrawString("", itemFont2, new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(10,0);
				myGraphics.DrawString("", itemFont2, new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(10,0);
				myGraphics.DrawString(InfoTable.Rows[rowNum]["ShiCao"].ToString().Trim(), itemFont2, new SolidBrush(Color.Black),myRect, myStringFormat);
				// Horizontal line under row i, placed at the bottom of the header plus i row
				// heights.
				myGraphics.DrawLine(myDash,nLeft,nTop+12+i*nWidth,nLeft+myWidth,nTop+12+i*nWidth);
				// Returns to the left edge and moves down one row: this row's offsets add up to
				// 10+35+15+30+15+25+10+10 = 150.
				myRect.Offset(-150,nWidth);
				rowNum++;
			}
			// After the loop, i is one more than the number of rows drawn (a full page leaves 31;
			// a 12-row page breaks at 13), so i-- gives the row count used for the vertical lines.
			i--;
			// Vertical lines sit at the column boundaries 0, 10, 45, 60, 90, 105 and 130, then
			// every 10 mm up to 180.
			myGraphics.DrawLine(myDash,nLeft,nTop,nLeft,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+10,nTop,nLeft+10,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+45,nTop,nLeft+45,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+60,nTop,nLeft+60,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+90,nTop,nLeft+90,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+105,nTop,nLeft+105,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+130,nTop,nLeft+130,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+140,nTop,nLeft+140,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+150,nTop,nLeft+150,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+160,nTop,nLeft+160,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+170,nTop,nLeft+170,nTop+12+i*nWidth);
			myGraphics.DrawLine(myDash,nLeft+180,nTop,nLeft+180,nTop+12+i*nWidth);
			Ye++;
			if(Ye <= pdoc.PrinterSettings.ToPage)
				e.HasMorePages=true;
			else
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
			}
		}

		/// <summary>
		/// Seating chart for the room in cKaoChang1 (or all rooms), paged like the register: 30
		/// places per page and a new page for each room.
		/// </summary>
		private void bPrintZCB_Click(object sender, System.EventArgs e)
		{
			if(cBiaoTi.Text==""||cKaoDian.Text=="")
				return;
			SelectInfo();
			if(InfoTable.Rows.Count==0)
				return;
			Ye=1;
			rowNum=0;
			PrintPreviewControl ppc=new PrintPreviewControl();
			ppc.Document=printDocument3;
			ppc.Zoom=0.1;
			ppc.Name="PrintPreview";
			ppc.Location=new Point(0,40);
			ppc.StartPage=0;
			allYe=0;
			string lastBiaoTi="";
			string lastKaoDian="";
			string lastKaoChang="";
			int changManRows=0;
			int index=0;
			// Same 30-per-room split as the register. printDocument3 reads pageFirstRowIndex to
			// place each page.
			foreach(DataRow row in InfoTable.Rows)
			{			
				if(row["BiaoTi"].ToString()!=lastBiaoTi||row["KaoDian"].ToString()!=lastKaoDian||row["KaoChang"].ToString()!=lastKaoChang)
				{
					pageFirstRowIndex[allYe]=index;
					allYe++;
					lastBiaoTi=row["BiaoTi"].ToString();
					lastKaoDian=row["KaoDian"].ToString();
					lastKaoChang=row["KaoChang"].ToString();
					changManRows=1;
				}
				else
				{
					changManRows++;
					if(changManRows==31)
					{
						pageFirstRowIndex[allYe]=index;
						allYe++;
						changManRows=1;
					}
				}
				index++;
			}
			ppc.Document.PrinterSettings.MinimumPage=1;
			ppc.Document.PrinterSettings.MaximumPage=allYe;
			ppc.Document.PrinterSettings.FromPage=1;
			ppc.Document.PrinterSettings.ToPage=allYe;
			try
			{	
				PrintPreview previewdlg=new PrintPreview();
				ppc.Size=previewdlg.PreferredSize;		
				ppc.AutoZoom=true;
				previewdlg.Controls.Add(ppc);		
				this.Hide();
				this.Owner.Hide();
				previewdlg.ShowDialog(this);
			}	
			catch
			{
				this.Show();
				this.Owner.Show();
				printDocument3.PrintController.OnEndPrint(printDocument3,new PrintEventArgs());			
			}

		}

		/// <summary>
		/// Draws one seating chart page. The title is chosen by the first candidate's BaoKaoJBCode,
		/// the header comes from the session 1 row, and up to 30 candidates follow in a four-column
		/// grid.
		/// </summary>
		private void printDocument3_PrintPage(object sender, PrintPageEventArgs e)
		{
			PrintDocument pdoc=(PrintDocument)sender;
			while (Ye < pdoc.PrinterSettings.FromPage)
				Ye++;
			if(Ye>pdoc.PrinterSettings.ToPage)
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
				return;
			}
			Graphics myGraphics=e.Graphics;
			FontFamily arial=new System.Drawing.FontFamily("Arial");
			FontFamily hei=new System.Drawing.FontFamily("黑体");
			Font itemFont=new Font(arial,5,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont1=new Font(hei,3.5f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont2=new Font(arial,3.5f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			
			Rectangle myMarginBounds=e.MarginBounds;			
			int fMarginLeft=(int)(myMarginBounds.Left)/10;
			int fMarginTop=(int)(e.MarginBounds.Top)/10;
			rowNum=pageFirstRowIndex[Ye-1];
			
			//在指定的边界内打印每一行文本
			int nLeft;
			int nTop;
			myGraphics.PageUnit=GraphicsUnit.Millimeter;
			Pen myDash=new Pen(Color.Black,0.1f);
			
			// Dash-dot-dot pen, used only for the placeholder frame drawn when no photo loads.
			myDash.DashStyle=System.Drawing.Drawing2D.DashStyle.DashDotDot;

			Rectangle myRect;
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;

			int i=0;	
			string[] biaoTiOrKaoDian=new string[2];
			// Header fields come from the session 1 row. Without such a row, the array entries
			// stay null and String.Format prints those slots empty.
			object [] o={InfoTable.Rows[rowNum]["BiaoTi"],InfoTable.Rows[rowNum]["KaoDian"],1};
			DataRow kaodianRow=ChangCiTable.Rows.Find(o);
			if(kaodianRow!=null)
			{
				biaoTiOrKaoDian[0]=kaodianRow["BiaoTi"].ToString();
				biaoTiOrKaoDian[1]=kaodianRow["KaoDianMingCheng"].ToString();
			}
			nLeft=fMarginLeft;nTop=fMarginTop;
			myRect=new Rectangle(nLeft,nTop,264,6);
			// BaoKaoJBCode below 4 selects the first title, 4 the second, and anything above 4 the
			// third; the value is converted to an integer for the comparison. Only the page's
			// first row decides, so a room whose first row has 4 gets the second title.
			if(Convert.ToInt32(InfoTable.Rows[rowNum]["BaoKaoJBCode"])<4)
				myGraphics.DrawString(String.Format("{0}年某省机关事业单位工勤技能岗位等级考核座次表",mf.year), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			else if(Convert.ToInt32(InfoTable.Rows[rowNum]["BaoKaoJBCode"])==4)
				myGraphics.DrawString(String.Format("{0}年某省机关事业单位工勤技能岗位二级考核座次表",mf.year), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			else
				myGraphics.DrawString(String.Format("{0}年某省机关事业单位工勤技能岗位一级考核座次表",mf.year), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Height=4;myRect.Offset(0,8);
			myGraphics.DrawString(String.Format("编排标题:{0}  考点名称:{1}  考点代码:{2}  考场:{3}",biaoTiOrKaoDian[0],biaoTiOrKaoDian[1],
				InfoTable.Rows[rowNum]["KaoDian"], InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim()), itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);

			// The grid starts 15 mm below and 20 mm to the right of the margin corner.
			nTop+=15;
			nLeft+=20;
			myRect.Height=10;
			myRect.Offset(0,6);
			// The array is reused to hold this page's BiaoTi and KaoDian for the room-change check
			// in the loop.
			biaoTiOrKaoDian[0]=InfoTable.Rows[rowNum]["BiaoTi"].ToString().Trim();
			biaoTiOrKaoDian[1]=InfoTable.Rows[rowNum]["KaoDian"].ToString().Trim();
			string kaoChang=InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim();
			// Thirty places in a grid four wide: place i sits at column i%4 and row i/4, spaced 60
			// mm across and 48 mm down. Place 5 is at (60, 48), and place 29 is on the eighth row.
			for(i=0;i<30;i++)
			{
				if(rowNum>=InfoTable.Rows.Count)
					break;
				if(InfoTable.Rows[rowNum]["BiaoTi"].ToString().Trim()!=biaoTiOrKaoDian[0]
					||InfoTable.Rows[rowNum]["KaoDian"].ToString().Trim()!=biaoTiOrKaoDian[1]
					||InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim()!=kaoChang)
					break;
				int row=i/4;
				int col=i%4;
				Point LeftTop=new Point(nLeft+col*60,nTop+row*48);
				PrintOneManZCB(InfoTable.Rows[rowNum],myGraphics,
					itemFont2,LeftTop, myStringFormat,myDash);
				rowNum++;
			}			
			Ye++;
			if(Ye <= pdoc.PrinterSettings.ToPage)
				e.HasMorePages=true;
			else
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
			}
		}

		/// <summary>
		/// Draws one seat cell at LeftTop: a 25 by 35 mm photo 12 mm in from the left, then the
		/// name and KaoHao below it in a 49 mm band. The photo lookup tries ShenFenZH, then
		/// BianHao; if both fail, a dashed frame with a paste-photo note takes its place.
		/// </summary>
		private void PrintOneManZCB(DataRow row,Graphics myGraphics,
			Font  itemFont,Point LeftTop, StringFormat myStringFormat,Pen myPen)
		{
			Image img;	
			try
			{
				string filename=String.Format(@"{0}{1}.JPG",mf.databasePath,
					row["ShenFenZH"].ToString().Trim());
				img=Image.FromFile(filename);
				Point[] imagePoints={ new Point(LeftTop.X+12,LeftTop.Y), new Point(LeftTop.X +12+25,LeftTop.Y), 
										new Point(LeftTop.X +12,LeftTop.Y +35)};
				myGraphics.DrawImage(img,imagePoints);							
				img.Dispose();
			}			
			catch(Exception)
			{
				try
				{
					string filename=String.Format(@"{0}{1}.JPG",mf.databasePath,
						row["BianHao"].ToString().Trim());
					img=Image.FromFile(filename);
					Point[] imagePoints={ new Point(LeftTop.X+12,LeftTop.Y), new Point(LeftTop.X +12+25,LeftTop.Y), 
											new Point(LeftTop.X +12,LeftTop.Y +35)};
					myGraphics.DrawImage(img,imagePoints);							
					img.Dispose();
				}
				catch(Exception)
				{
					myGraphics.DrawLine(myPen,LeftTop.X+12,LeftTop.Y,LeftTop.X+12+25,LeftTop.Y);
					myGraphics.DrawLine(myPen,LeftTop.X+12+25,LeftTop.Y,LeftTop.X+12+25,LeftTop.Y+35);
					myGraphics.DrawLine(myPen,LeftTop.X+12+25,LeftTop.Y+35,LeftTop.X+12,LeftTop.Y+35);
					myGraphics.DrawLine(myPen,LeftTop.X+12,LeftTop.Y+35,LeftTop.X+12,LeftTop.Y);
					Rectangle rt=new Rectangle(LeftTop.X+12,LeftTop.Y,25,35);
					myGraphics.DrawString("请在此处\n粘贴照片", itemFont, new SolidBrush(Color.Black),rt, myStringFormat);
				}
			}
			Rectangle rect=new Rectangle(LeftTop.X,LeftTop.Y+36,49,4);
			myGraphics.DrawString(row["XingMing"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),rect, myStringFormat);
			rect.Offset(0,4);
			myGraphics.DrawString(row["KaoHao"].ToString().Trim(), itemFont, new SolidBrush(Color.Black),rect, myStringFormat);

		}

		/// <summary>
		/// Distribution list. Candidates are joined to GongZhong, and through left joins to
		/// PaperforWorktype and PaperUnify, so candidates with no matched paper still appear with
		/// an empty PaperName.
		/// </summary>
		private void bPrintFFB_Click(object sender, System.EventArgs e)
		{
			if(cBiaoTi.Text==""||cKaoDian.Text=="")
				return;
			if(cKaoChang1.Text=="所有考场")
				SetCommand("select * from GongZhong g inner join (Information i left join (PaperforWorktype w left join PaperUnify p on w.PaperCode=p.PaperCode) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=g.Xgz where i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text);
			else
				SetCommand("select * from GongZhong g inner join (Information i left join (PaperforWorktype w left join PaperUnify p on w.PaperCode=p.PaperCode) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=g.Xgz where i.BiaoTi=? and i.KaoDian=? and i.KaoChang=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text,cKaoChang1.Text);
			InfoTable.Clear();
			da.Fill(InfoTable);
			if(InfoTable.Rows.Count==0)
				return;
			SetCommand("select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian,ChangCi");
			ChangCiTable.Clear();
			da.Fill(ChangCiTable);			
			Ye=1;
			rowNum=0;
			PrintPreviewControl ppc=new PrintPreviewControl();
			ppc.Document=printDocument4;
			ppc.Zoom=0.1;
			ppc.Name="PrintPreview";
			ppc.Location=new Point(0,40);
			ppc.StartPage=0;
			allYe=0;
			string lastBiaoTi="";
			string lastKaoDian="";
			string lastKaoChang="";
			int changManRows=0;
			int index=0;
			// Same 30-per-room page split as the register and seating chart.
			foreach(DataRow row in InfoTable.Rows)
			{			
				if(row["BiaoTi"].ToString()!=lastBiaoTi||row["KaoDian"].ToString()!=lastKaoDian||row["KaoChang"].ToString()!=lastKaoChang)
				{
					pageFirstRowIndex[allYe]=index;
					allYe++;
					lastBiaoTi=row["BiaoTi"].ToString();
					lastKaoDian=row["KaoDian"].ToString();
					lastKaoChang=row["KaoChang"].ToString();
					changManRows=1;
				}
				else
				{
					changManRows++;
					if(changManRows==31)
					{
						pageFirstRowIndex[allYe]=index;
						allYe++;
						changManRows=1;
					}
				}
				index++;
			}
			ppc.Document.PrinterSettings.MinimumPage=1;
			ppc.Document.PrinterSettings.MaximumPage=allYe;
			ppc.Document.PrinterSettings.FromPage=1;
			ppc.Document.PrinterSettings.ToPage=allYe;
			try
			{	
				PrintPreview previewdlg=new PrintPreview();
				ppc.Size=previewdlg.PreferredSize;		
				ppc.AutoZoom=true;
				previewdlg.Controls.Add(ppc);		
				this.Hide();
				this.Owner.Hide();
				previewdlg.ShowDialog(this);
			}	
			catch
			{
				this.Show();
				this.Owner.Show();
				printDocument4.PrintController.OnEndPrint(printDocument4,new PrintEventArgs());			
			}

		}

		/// <summary>
		/// Draws one distribution page by walking seat numbers 01 to 30 against the room's rows,
		/// ordered by ZuoHao, and merging runs of seats into one table row each. Filled seats with
		/// the same PaperName (or, when PaperName is blank, the same Gzmc) form one range, and runs
		/// of seats without a candidate form a range marked 空缺.
		/// </summary>
		private void printDocument4_PrintPage(object sender, PrintPageEventArgs e)
		{
			PrintDocument pdoc=(PrintDocument)sender;
			while (Ye < pdoc.PrinterSettings.FromPage)
				Ye++;
			if(Ye>pdoc.PrinterSettings.ToPage)
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
				return;
			}
			Graphics myGraphics=e.Graphics;
			FontFamily arial=new System.Drawing.FontFamily("Arial");
			FontFamily hei=new System.Drawing.FontFamily("黑体");
			Font itemFont=new Font(arial,5,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont1=new Font(hei,3.5f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont2=new Font(arial,3.5f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			
			Rectangle myMarginBounds=e.MarginBounds;			
			int fMarginLeft=(int)(myMarginBounds.Left)/10;
			int fMarginTop=(int)(e.MarginBounds.Top)/10;
			rowNum=pageFirstRowIndex[Ye-1];
			
			//在指定的边界内打印每一行文本
			int nLeft;
			int nTop;
			myGraphics.PageUnit=GraphicsUnit.Millimeter;
			Pen myDash=new Pen(Color.Black,0.1f);

			Rectangle myRect;
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;

			int i=0;	
			nLeft=fMarginLeft;nTop=fMarginTop;
			myRect=new Rectangle(nLeft,nTop,180,6);
			myGraphics.DrawString(String.Format("{0}年某省机关事业单位工勤技能岗位考核试卷分发表",mf.year), itemFont, new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Height=4;myRect.Offset(0,8);
			myStringFormat.Alignment=StringAlignment.Near;
			myGraphics.DrawString(String.Format("编排标题:{0}    考点:{1}    考场:{2}",cBiaoTi.Text,
				InfoTable.Rows[rowNum]["KaoDian"].ToString().Trim(),InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim()), itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myStringFormat.Alignment=StringAlignment.Far;
			// The header shows the current date and time in the default format of the current
			// culture.
			myGraphics.DrawString(String.Format("打印日期:{0}",DateTime.Now),itemFont1, new SolidBrush(Color.Black),myRect, myStringFormat);
			myStringFormat.Alignment=StringAlignment.Center;
			nTop+=12;
			myGraphics.DrawLine(myDash,nLeft,nTop,nLeft+180,nTop);//画横线
			// Height of each list row, 8 mm.
			int height=8;
			myRect.Height=10;
			myRect.Offset(0,6);
			myRect.Width=15;
			myGraphics.DrawString("序号", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(15,0);
			myRect.Width=35;
			myGraphics.DrawString("座号起止号", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(35,0);
			myRect.Width=100;
			myGraphics.DrawString("试卷名称", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(100,0);
			myRect.Width=30;
			myGraphics.DrawString("备注", itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myGraphics.DrawLine(myDash,nLeft,nTop+12,nLeft+180,nTop+12);
			// Returns to the left edge below the header after 15+35+100 = 150.
			myRect.Offset(-150,10);

			string biaoTi=InfoTable.Rows[rowNum]["BiaoTi"].ToString().Trim();
			string kaoDian=InfoTable.Rows[rowNum]["KaoDian"].ToString().Trim();
			string kaoChang=InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim();
			// paperName and gzmc describe the range being built. minWorkNo and maxWorkNo are its
			// first and last seat as two-digit text, and workNum numbers the table rows.
			string paperName=InfoTable.Rows[rowNum]["PaperName"].ToString().Trim();
			string gzmc=InfoTable.Rows[rowNum]["Gzmc"].ToString().Trim();
			myRect.Height=height;
			string minWorkNo="01";
			string maxWorkNo="01";
			int workNum=1;
			string no;
			bool minIsNextWorkNo;
			// minIsNextWorkNo is true while the current range is a run of empty seats. The page
			// starts in that state unless the first row has ZuoHao 01; in both cases the range
			// starts at seat 01.
			if(InfoTable.Rows[rowNum]["ZuoHao"].ToString().Trim()=="01")
				minIsNextWorkNo=false;
			else
				minIsNextWorkNo=true;
			
			// Example: rows at seats 01 and 02 with paper A and at 03 with paper B, then the room
			// ends. Seats 01 and 02 extend one range, and 03 closes it as 1 | 01-02 | A. At 04 the
			// room has ended, so 2 | 03 | B is closed and a run 04-30 opens, which the code after
			// the loop prints as 3 | 04-30 | 空缺.
			i=1;
			while(i<31)
			{
				// Seat numbers are compared as two-digit text, so ZuoHao matches only when stored
				// zero-padded, e.g. 07.
				string seatNo=i.ToString().PadLeft(2,'0');
				// At the end of the table or of this room's rows: an open empty run is stretched
				// to seat 30, while an open filled range is drawn and an empty run from this seat
				// to 30 is opened. The loop then ends and the final range is drawn after it.
				if(rowNum>=InfoTable.Rows.Count
					||InfoTable.Rows[rowNum]["BiaoTi"].ToString().Trim()!=biaoTi
					||InfoTable.Rows[rowNum]["KaoDian"].ToString().Trim()!=kaoDian
					||InfoTable.Rows[rowNum]["KaoChang"].ToString().Trim()!=kaoChang)
				{
					if(minIsNextWorkNo)
						maxWorkNo="30";
					else
					{
						minIsNextWorkNo=true;
						if(minWorkNo==maxWorkNo)
							no=minWorkNo;
						else
							no=minWorkNo+"-"+maxWorkNo;
						myRect.Width=15;
						myGraphics.DrawString(workNum.ToString(), itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
						myRect.Offset(15,0);myRect.Width=35;
						myGraphics.DrawString(no, itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
						myRect.Offset(35,0);myRect.Width=100;
						if(paperName=="")
							myGraphics.DrawString(gzmc, itemFont1, 
								new SolidBrush(Color.Black),myRect, myStringFormat);
						else
							myGraphics.DrawString(paperName, itemFont1, 
								new SolidBrush(Color.Black),myRect, myStringFormat);
						// Returns to the left edge after 15+35 and moves down one row height.
						myRect.Offset(-50,height);
						myGraphics.DrawLine(myDash,nLeft,nTop+12+workNum*height,nLeft+180,nTop+12+workNum*height);
						workNum++;
						minWorkNo=seatNo;
						maxWorkNo="30";
					}
					break;
				}
				if(seatNo==InfoTable.Rows[rowNum]["ZuoHao"].ToString().Trim())
				{
					// Closes an empty run. It is drawn with 空缺 in the remarks column, and a new
					// filled range starts at this seat with this row's paper and Gzmc.
					if(minIsNextWorkNo)
					{
						if(minWorkNo==maxWorkNo)
							no=minWorkNo;
						else
							no=minWorkNo+"-"+maxWorkNo;
						myRect.Width=15;
						myGraphics.DrawString(workNum.ToString(), itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
						myRect.Offset(15,0);myRect.Width=35;
						myGraphics.DrawString(no, itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
						// 135 mm after the 15 mm number column places 空缺 in the remarks column,
						// which starts at 150.
						myRect.Offset(135,0);myRect.Width=30;
						myGraphics.DrawString("空缺", itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
						myRect.Offset(-150,height);
						myGraphics.DrawLine(myDash,nLeft,nTop+12+workNum*height,nLeft+180,nTop+12+workNum*height);
						paperName=InfoTable.Rows[rowNum]["PaperName"].ToString().Trim();
						gzmc=InfoTable.Rows[rowNum]["Gzmc"].ToString().Trim();
						workNum++;
						minWorkNo=seatNo;
						maxWorkNo=seatNo;
						i++;
						rowNum++;
						minIsNextWorkNo=false;
					}
					else if(paperName==InfoTable.Rows[rowNum]["PaperName"].ToString().Trim())
					{
						if(paperName=="")
						{
							if(gzmc==InfoTable.Rows[rowNum]["Gzmc"].ToString().Trim())
							{
								i++;rowNum++;maxWorkNo=seatNo;
							}
							else
							{
								if(minWorkNo==maxWorkNo)
									no=minWorkNo;
								else
									no=minWorkNo+"-"+maxWorkNo;
								myRect.Width=15;
								myGraphics.DrawString(workNum.ToString(), itemFont1, 
									new SolidBrush(Color.Black),myRect, myStringFormat);
								myRect.Offset(15,0);myRect.Width=35;
								myGraphics.DrawString(no, itemFont1, 
									new SolidBrush(Color.Black),myRect, myStringFormat);
								myRect.Offset(35,0);myRect.Width=100;
								myGraphics.DrawString(gzmc, itemFont1, 
									new SolidBrush(Color.Black),myRect, myStringFormat);
								myRect.Offset(-50,height);
								myGraphics.DrawLine(myDash,nLeft,nTop+12+workNum*height,nLeft+180,nTop+12+workNum*height);
								gzmc=InfoTable.Rows[rowNum]["Gzmc"].ToString().Trim();
								workNum++;
								minWorkNo=seatNo;
								maxWorkNo=seatNo;
								i++;rowNum++;
							}
						}
						else
						{
							i++;rowNum++;maxWorkNo=seatNo;
						}
					}
					else
					{
						if(minWorkNo==maxWorkNo)
							no=minWorkNo;
						else
							no=minWorkNo+"-"+maxWorkNo;
						myRect.Width=15;
						myGraphics.DrawString(workNum.ToString(), itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
						myRect.Offset(15,0);myRect.Width=35;
						myGraphics.DrawString(no, itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
						myRect.Offset(35,0);myRect.Width=100;
						if(paperName=="")
							myGraphics.DrawString(gzmc, itemFont1, 
								new SolidBrush(Color.Black),myRect, myStringFormat);
						else
							myGraphics.DrawString(paperName, itemFont1, 
								new SolidBrush(Color.Black),myRect, myStringFormat);
						myRect.Offset(-50,height);
						myGraphics.DrawLine(myDash,nLeft,nTop+12+workNum*height,nLeft+180,nTop+12+workNum*height);
						paperName=InfoTable.Rows[rowNum]["PaperName"].ToString().Trim();
						gzmc=InfoTable.Rows[rowNum]["Gzmc"].ToString().Trim();
						workNum++;
						minWorkNo=seatNo;
						maxWorkNo=seatNo;
						i++;rowNum++;
					}
				}
				else if(minIsNextWorkNo)
				{
					maxWorkNo=seatNo;
					i++;
				}
				else
				{
					// An empty seat after a filled range draws that range and starts an empty run
					// here. paperName and gzmc are cleared because the run has no paper.
					minIsNextWorkNo=true;
					if(minWorkNo==maxWorkNo)
						no=minWorkNo;
					else
						no=minWorkNo+"-"+maxWorkNo;
					myRect.Width=15;
					myGraphics.DrawString(workNum.ToString(), itemFont1, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
					myRect.Offset(15,0);myRect.Width=35;
					myGraphics.DrawString(no, itemFont1, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
					myRect.Offset(35,0);myRect.Width=100;
					if(paperName=="")
						myGraphics.DrawString(gzmc, itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
					else
						myGraphics.DrawString(paperName, itemFont1, 
							new SolidBrush(Color.Black),myRect, myStringFormat);
					myRect.Offset(-50,height);
					myGraphics.DrawLine(myDash,nLeft,nTop+12+workNum*height,nLeft+180,nTop+12+workNum*height);
					minWorkNo=seatNo;
					maxWorkNo=seatNo;
					i++;
					workNum++;
					paperName="";gzmc="";
				}
			}
			// Draws the range still open when the loop ends, after a room change or after seat 30:
			// an empty run gets 空缺, and a filled one gets its paper or Gzmc.
			if(minWorkNo==maxWorkNo)
				no=minWorkNo;
			else
				no=minWorkNo+"-"+maxWorkNo;
			myRect.Width=15;
			myGraphics.DrawString(workNum.ToString(), itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			myRect.Offset(15,0);myRect.Width=35;
			myGraphics.DrawString(no, itemFont1, 
				new SolidBrush(Color.Black),myRect, myStringFormat);
			if(minIsNextWorkNo)
			{			
				myRect.Offset(135,0);myRect.Width=30;
				myGraphics.DrawString("空缺", itemFont1, 
					new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(-150,height);
			}
			else
			{
				myRect.Offset(35,0);myRect.Width=100;
				if(paperName=="")
					myGraphics.DrawString(gzmc, itemFont1, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
				else
					myGraphics.DrawString(paperName, itemFont1, 
						new SolidBrush(Color.Black),myRect, myStringFormat);
				myRect.Offset(-50,height);
			}
			// The closing horizontal line and the column lines at 0, 15, 50, 150 and 180 are drawn
			// down to workNum rows, the number of ranges printed.
			myGraphics.DrawLine(myDash,nLeft,nTop+12+workNum*height,nLeft+180,nTop+12+workNum*height);
			myGraphics.DrawLine(myDash,nLeft,nTop,nLeft,nTop+12+workNum*height);
			myGraphics.DrawLine(myDash,nLeft+15,nTop,nLeft+15,nTop+12+workNum*height);
			myGraphics.DrawLine(myDash,nLeft+50,nTop,nLeft+50,nTop+12+workNum*height);
			myGraphics.DrawLine(myDash,nLeft+150,nTop,nLeft+150,nTop+12+workNum*height);
			myGraphics.DrawLine(myDash,nLeft+180,nTop,nLeft+180,nTop+12+workNum*height);
			Ye++;
			if(Ye <= pdoc.PrinterSettings.ToPage)
				e.HasMorePages=true;
			else
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
			}

		}

		private void bBack_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Seating chart chosen by the radio mode. In unit and PeiXunDian modes whole rooms are
		/// printed: for each distinct BiaoTi and KaoDian, every candidate is added from any room
		/// that holds at least one matching candidate.
		/// </summary>
		private void bPrintZCB1_Click(object sender, System.EventArgs e)
		{
			if(cBiaoTi.Text.Trim()==string.Empty)
				return;
			// Cleared once up front, because the per-pair fills below keep adding to it.
			InfoTable.Clear();
			if(rKaoDian.Checked)
			{
				if(cKaoChang.Text=="所有考场")
					SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text);
				else
					SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.BiaoTi=? and i.KaoDian=? and i.KaoChang=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text,cKaoChang.Text);
				da.Fill(InfoTable);
			}
			else
			{			
				if(rDanWei.Checked)
				{
					DataTable bktable=new DataTable();
					// Pairs are read in BiaoTi, KaoDian order, and each fill is ordered by room
					// and seat, so the added rows stay grouped for the paging loop.
					SetCommand("select distinct BiaoTi,KaoDian from Information order by BiaoTi,KaoDian");
					da.Fill(bktable);
					foreach(DataRow btRow in bktable.Rows)
					{
						// The outer query repeats BiaoTi and KaoDian because the subquery returns
						// bare room names; without the repeat, same-named rooms from other pairs
						// would be pulled in.
						SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.KaoChang in (select distinct KaoChang from Information where AllCode like ? and BiaoTi=? and KaoDian=?) and i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",
							PreCode+"%",btRow["BiaoTi"].ToString(),btRow["KaoDian"].ToString(),btRow["BiaoTi"].ToString(),btRow["KaoDian"].ToString());
						da.Fill(InfoTable);
					}
				}
				else
				{
					DataTable bktable=new DataTable();
					SetCommand("select distinct BiaoTi,KaoDian from Information order by BiaoTi,KaoDian");
					da.Fill(bktable);
					foreach(DataRow btRow in bktable.Rows)
					{
						// 所有工种 drops the Gzmc condition from the room subquery, so any PeiXunDian
						// candidate marks its room.
						if(cGongZhong.Text!="所有工种")
							SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.KaoChang in (select distinct KaoChang from Information,GongZhong where PeiXunDian=? and BaoKaoGZCode=Xgz and Gzmc=? and BiaoTi=? and KaoDian=?) and i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",
								cPeiXunDian.Text,cGongZhong.Text,btRow["BiaoTi"].ToString(),btRow["KaoDian"].ToString(),btRow["BiaoTi"].ToString(),btRow["KaoDian"].ToString());
						else
							SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.KaoChang in (select distinct KaoChang from Information,GongZhong where PeiXunDian=? and BaoKaoGZCode=Xgz and BiaoTi=? and KaoDian=?) and i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",
								cPeiXunDian.Text,btRow["BiaoTi"].ToString(),btRow["KaoDian"].ToString(),btRow["BiaoTi"].ToString(),btRow["KaoDian"].ToString());
						da.Fill(InfoTable);
					}
				}
				
			}
			if(InfoTable.Rows.Count==0)
				return;
			// Reloaded without ChangCi in the sort order; lookups go through the primary key, so
			// row order does not matter.
			SetCommand("select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian");
			ChangCiTable.Clear();
			da.Fill(ChangCiTable);			
			Ye=1;
			rowNum=0;
			PrintPreviewControl ppc=new PrintPreviewControl();
			// Reuses the seating chart document and its 30-per-room paging.
			ppc.Document=printDocument3;
			ppc.Zoom=0.1;
			ppc.Name="PrintPreview";
			ppc.Location=new Point(0,40);
			ppc.StartPage=0;
			allYe=0;
			string lastBiaoTi="";
			string lastKaoDian="";
			string lastKaoChang="";
			int changManRows=0;
			int index=0;
			foreach(DataRow row in InfoTable.Rows)
			{			
				if(row["BiaoTi"].ToString()!=lastBiaoTi||row["KaoDian"].ToString()!=lastKaoDian||row["KaoChang"].ToString()!=lastKaoChang)
				{
					pageFirstRowIndex[allYe]=index;
					allYe++;
					lastBiaoTi=row["BiaoTi"].ToString();
					lastKaoDian=row["KaoDian"].ToString();
					lastKaoChang=row["KaoChang"].ToString();
					changManRows=1;
				}
				else
				{
					changManRows++;
					if(changManRows==31)
					{
						pageFirstRowIndex[allYe]=index;
						allYe++;
						changManRows=1;
					}
				}
				index++;
			}
			ppc.Document.PrinterSettings.MinimumPage=1;
			ppc.Document.PrinterSettings.MaximumPage=allYe;
			ppc.Document.PrinterSettings.FromPage=1;
			ppc.Document.PrinterSettings.ToPage=allYe;
			try
			{	
				PrintPreview previewdlg=new PrintPreview();
				ppc.Size=previewdlg.PreferredSize;		
				ppc.AutoZoom=true;
				previewdlg.Controls.Add(ppc);		
				this.Hide();
				this.Owner.Hide();
				previewdlg.ShowDialog(this);
			}	
			catch
			{
				this.Show();
				this.Owner.Show();
				printDocument3.PrintController.OnEndPrint(printDocument3,new PrintEventArgs());			
			}

		}

		/// <summary>
		/// Builds the Gzmc list for the chosen PeiXunDian from candidates with a KaoHao. The 所有工种
		/// row, with Xgz set to 000, is added only when the list is not empty, so an empty list
		/// leaves nothing to choose.
		/// </summary>
		private void cPeiXunDian_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cPeiXunDian.SelectedIndex==-1)
				return;
			SetCommand("select distinct Xgz,Gzmc from Information,GongZhong where BaoKaoGZCode=Xgz and PeiXunDian=? and KaoHao is not null and KaoHao<>'' order by Gzmc",cPeiXunDian.Text);
			// A fresh table for each selection replaces the previous DataSource, so no clearing is
			// needed.
			DataTable GzTable=new DataTable();
			da.Fill(GzTable);
			if(GzTable.Rows.Count>0)
			{				
				DataRow row=GzTable.NewRow();
				row["Xgz"]="000";
				row["Gzmc"]="所有工种";
				GzTable.Rows.Add(row);
			}
			cGongZhong.DataSource=GzTable;
			cGongZhong.DisplayMember="Gzmc";
			SetDropDownWidth(cGongZhong);
			cNo2.SelectedIndex=-1;
		}

		/// <summary>
		/// Same candidate selection as bPrintZKZ_Click, but one card per page, so the page count
		/// equals the row count.
		/// </summary>
		private void bPrintZKZB5_Click(object sender, System.EventArgs e)
		{
			if(cBiaoTi.Text.Trim()==string.Empty)
				return;
			if(rKaoDian.Checked)
			{
				if(cKaoChang.Text=="所有考场")
					SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.BiaoTi=? and i.KaoDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text);
				else
					SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.BiaoTi=? and i.KaoDian=? and i.KaoChang=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cBiaoTi.Text,cKaoDian.Text,cKaoChang.Text);
			}
			else if(rDanWei.Checked)
				SetCommand("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.AllCode like ? order by i.BiaoTi,i.AllCode,i.KaoDian,i.KaoChang,i.ZuoHao",PreCode+"%");
			else
			{
				if(cGongZhong.Text=="所有工种")
					SetCommand("select * from Information i,BelongFor b,GongZhong,Grade where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.PeiXunDian=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cPeiXunDian.Text);
				else
					SetCommand("select * from Information i,BelongFor b,GongZhong,Grade where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.PeiXunDian=? and Gzmc=? order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao",cPeiXunDian.Text,cGongZhong.Text);
			}
			InfoTable.Clear();
			da.Fill(InfoTable);
			if(InfoTable.Rows.Count==0)
				return;
			SetCommand("select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian,ChangCi");
			ChangCiTable.Clear();
			da.Fill(ChangCiTable);
			Ye=1;
			rowNum=0;
			PrintPreviewControl ppc=new PrintPreviewControl();
			ppc.Document=printDocument5;
			ppc.Zoom=0.1;
			ppc.Name="PrintPreview";
			ppc.Location=new Point(0,40);
			ppc.StartPage=0;		
			// One page per candidate: 5 rows give 5 pages.
			allYe=InfoTable.Rows.Count;
			ppc.Document.PrinterSettings.MinimumPage=1;
			ppc.Document.PrinterSettings.MaximumPage=allYe;
			ppc.Document.PrinterSettings.FromPage=1;
			ppc.Document.PrinterSettings.ToPage=allYe;
			try
			{	
				PrintPreview previewdlg=new PrintPreview();
				ppc.Size=previewdlg.PreferredSize;		
				ppc.AutoZoom=true;
				previewdlg.Controls.Add(ppc);		
				this.Hide();
				this.Owner.Hide();
				previewdlg.ShowDialog(this);
			}	
			catch
			{
				this.Show();
				this.Owner.Show();
				printDocument5.PrintController.OnEndPrint(printDocument5,new PrintEventArgs());			
			}
		}

		/// <summary>
		/// Draws page Ye with candidate Ye-1; for example, page 4 shows row 3.
		/// </summary>
		private void printDocument5_PrintPage(object sender, PrintPageEventArgs e)
		{
			PrintDocument pdoc=(PrintDocument)sender;
			while (Ye < pdoc.PrinterSettings.FromPage)
				Ye++;
			if(Ye>pdoc.PrinterSettings.ToPage)
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
				return;
			}
			Graphics myGraphics=e.Graphics;
			myGraphics.PageUnit=GraphicsUnit.Millimeter;
			FontFamily song=new System.Drawing.FontFamily("宋体");
			FontFamily hei=new System.Drawing.FontFamily("黑体");
			Font bigBigBoldFont=new Font(song,6,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font bigBoldFont=new Font(hei,5,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont1=new Font(song,4.5f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont2=new Font(song,4f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			
			Rectangle myMarginBounds=e.MarginBounds;			
			int fMarginLeft=(int)(myMarginBounds.Left)/10;
			int fMarginTop=(int)(e.MarginBounds.Top)/10;
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;
			rowNum=Ye-1;
			if(rowNum<InfoTable.Rows.Count)
				PrintOneManB5(InfoTable.Rows[rowNum],myGraphics,itemFont2,myStringFormat,fMarginLeft,fMarginTop);
			Ye++;
			if(Ye<=pdoc.PrinterSettings.ToPage)
				e.HasMorePages=true;
			else
			{
				e.HasMorePages=false;
				Ye=1;
				rowNum=0;
			}

		}

		/// <summary>
		/// Draws one full-page card: title, photo, candidate fields, a framed block with the
		/// practical session and both theory sessions, and a fixed numbered notice. Positions are
		/// relative to the margin point moved 10 mm left and 8 mm up.
		/// </summary>
		private void PrintOneManB5(DataRow row,Graphics myGraphics,
			Font  itemFont, StringFormat myStringFormat,int fMarginLeft,int fMarginTop)
		{
			myGraphics.PageUnit=GraphicsUnit.Millimeter;
			FontFamily song=new System.Drawing.FontFamily("宋体");
			FontFamily hei=new System.Drawing.FontFamily("黑体");
			Font bigBigBoldFont=new Font(song,6,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font bigBoldFont=new Font(hei,5,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont1=new Font(song,4.5f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			Font itemFont2=new Font(hei,4.5f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Millimeter);
			int nStartLeft=fMarginLeft-10;
			int nStartTop=fMarginTop-8;
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;
			Rectangle itemRect=new Rectangle(nStartLeft+20,nStartTop+18,170,10);
			myGraphics.DrawString("某省机关事业单位工勤技能岗位考核准考证", bigBigBoldFont,new SolidBrush(Color.Black),itemRect, myStringFormat);			
			Image img;
			// Only ShenFenZH is tried for the photo; if loading fails, the space stays empty. The
			// image is fitted to a 35 by 52 mm box at the right of the field block.
			try
			{
				string filename=String.Format(@"{0}{1}.JPG",mf.databasePath,
					row["ShenFenZH"].ToString().Trim());
				img=Image.FromFile(filename);
				Point[] imagePoints={ new Point(itemRect.X+135,itemRect.Y+12), new Point(itemRect.X +135+35,itemRect.Y+12), 
										new Point(itemRect.X +135,itemRect.Y +12+52)};
				myGraphics.DrawImage(img,imagePoints);							
				img.Dispose();
			}			
			catch(Exception)
			{
			}
			myStringFormat.Alignment = StringAlignment.Near;
			itemRect.Offset(0,12);itemRect.Width=60;itemRect.Height=6;
			string sTextToPrint="姓名:"+row["XingMing"].ToString().Trim();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(60,0);itemRect.Width=35;
			sTextToPrint="性别:"+row["XingBie"].ToString().Trim();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(35,0);itemRect.Width=35;
			// The first four characters of ChuShengSJ are the birth year; the age is mf.year minus
			// it, ignoring month and day.
			string s=row["ChuShengSJ"].ToString().Trim().Substring(0,4);
			int year=Convert.ToInt32(mf.year)-Convert.ToInt32(s);
			sTextToPrint="年龄:"+year.ToString();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			int nWidth=7;
			// Returns from the third field (60 + 35 mm to the right) to the left column and moves
			// down one 7 mm line.
			itemRect.Offset(-95,nWidth);itemRect.Width=136;
			sTextToPrint="准考证号:"+row["KaoHao"].ToString().Trim();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="身份证号:"+row["ShenFenZH"].ToString().Trim();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			string xwz;
			if(row["No4"].ToString().Trim()!="")
				xwz=row["No4"].ToString().Trim();
			else if(row["No3"].ToString().Trim()!="")
				xwz=row["No3"].ToString().Trim();
			else if(row["No2"].ToString().Trim()!="")
				xwz=row["No2"].ToString().Trim();
			else
				xwz=row["No1"].ToString().Trim();
			sTextToPrint="工作单位:"+xwz;
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="申报工种:"+row["Gzmc"].ToString().Trim();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);itemRect.Width=60;
			string dj=row["GradeName"].ToString().Trim();
			// Adds a label to each of the five known GradeName values; other values print
			// unchanged.
			switch(dj)
			{
				case "一级":
					dj="一级(高级技师)";
					break;
				case "二级":
					dj="二级(技师)";
					break;
				case "三级":
					dj="三级(高级)";
					break;
				case "四级":
					dj="四级(中级)";
					break;
				case "五级":
					dj="五级(初级)";
					break;
				default:break;
			}
			sTextToPrint="申报级别:"+dj;
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(60,0);itemRect.Width=35;
			sTextToPrint="考场:"+row["KaoChang"].ToString().Trim();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(35,0);itemRect.Width=35;
			sTextToPrint="座号:"+row["ZuoHao"].ToString().Trim();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);

			// A blank ShiCaoSJ replaces both practical fields with the same fixed text.
			string kdd=row["ShiCaoKD"].ToString().Trim();
			string sj=row["ShiCaoSJ"].ToString().Trim();
			if(sj=="")
			{
				kdd="具体见岗位技能准考证";
				sj="具体见岗位技能准考证";
			}
			// The key values are trimmed before the lookup, so they match stored keys only when
			// those have no surrounding spaces. Without a session 1 row, the rest of the card is
			// not drawn, including the frame and the notice.
			object [] o={row["BiaoTi"].ToString().Trim(),row["KaoDian"].ToString().Trim(),1};
			DataRow kaodianRow=ChangCiTable.Rows.Find(o);if(kaodianRow==null)return;
			Pen myDash=new Pen(Color.Black,0.1f);
			// Frame lines: the top at 71 mm, a divider at 90 mm between the practical and theory
			// blocks, the bottom at 125 mm, and verticals at 20, 35 and 150 mm from the start
			// point.
			myGraphics.DrawLine(myDash,nStartLeft+20,nStartTop+71,nStartLeft+150,nStartTop+71);
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;
			// Returns from the seat column to the left edge and opens the 18 mm tall label cell of
			// the practical block.
			itemRect.Offset(-95,nWidth);itemRect.Width=15;itemRect.Height=18;
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;
			myGraphics.DrawString("技能\n考核", itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(15,0);itemRect.Width=88;itemRect.Height=13;
			myStringFormat.Alignment = StringAlignment.Near;
			myStringFormat.LineAlignment=StringAlignment.Center;
			itemRect.Width=25;
			myGraphics.DrawString("考试地点:", itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(20,0);itemRect.Width=98;
			myGraphics.DrawString(kdd, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(-20,8);itemRect.Width=25;
			myGraphics.DrawString("考试时间:", itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(20,0);itemRect.Width=98;
			myGraphics.DrawString(sj, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			myStringFormat.Alignment = StringAlignment.Center;
			myStringFormat.LineAlignment=StringAlignment.Center;
			// Moves back 35 mm to the label column and down into the theory block, whose label
			// cell is 35 mm tall.
			itemRect.Offset(-35,11);itemRect.Width=15;itemRect.Height=35;
			myGraphics.DrawString("理论\n\n考试", itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			myGraphics.DrawLine(myDash,nStartLeft+20,nStartTop+71,nStartLeft+20,nStartTop+125);
			myGraphics.DrawLine(myDash,nStartLeft+35,nStartTop+71,nStartLeft+35,nStartTop+125);
			myGraphics.DrawLine(myDash,nStartLeft+150,nStartTop+71,nStartLeft+150,nStartTop+125);
			itemRect.Offset(15,0);itemRect.Width=118;itemRect.Height=11;
			myStringFormat.Alignment = StringAlignment.Near;
			myStringFormat.LineAlignment=StringAlignment.Center;
			itemRect.Width=68;
			sTextToPrint="考试地点:";
			myGraphics.DrawString(sTextToPrint, itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(20,0);
			sTextToPrint=kaodianRow["KaoDianMingCheng"].ToString().Trim();
			itemRect.Width=98;
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			myStringFormat.LineAlignment=StringAlignment.Near;
			itemRect.Offset(-20,11);itemRect.Height=6;itemRect.Width=25;
			sTextToPrint="考试时间:";
			myGraphics.DrawString(sTextToPrint, itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(20,0);itemRect.Width=98;
			sTextToPrint=kaodianRow["Year"].ToString()+"年"+kaodianRow["Month"].ToString()+"月"+kaodianRow["Day"].ToString()+"日"
				+kaodianRow["Begin"].ToString()+"--"+kaodianRow["End"].ToString();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(-20,nWidth-1);itemRect.Width=25;
			sTextToPrint="考试科目:";
			myGraphics.DrawString(sTextToPrint, itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(20,0);itemRect.Width=98;
			sTextToPrint=kaodianRow["KeMu"].ToString();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			// Session 2 row. Without it, the second session lines, the lower frame line and the
			// notice are skipped.
			o[2]=2;
			kaodianRow=ChangCiTable.Rows.Find(o);if(kaodianRow==null)return;
			itemRect.Offset(-20,nWidth-1);itemRect.Width=25;
			sTextToPrint="考试时间:";
			myGraphics.DrawString(sTextToPrint, itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(20,0);itemRect.Width=98;
			sTextToPrint=kaodianRow["Year"].ToString()+"年"+kaodianRow["Month"].ToString()+"月"+kaodianRow["Day"].ToString()+"日"
				+kaodianRow["Begin"].ToString()+"--"+kaodianRow["End"].ToString();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(-20,nWidth-1);itemRect.Width=25;
			sTextToPrint="考试科目:";
			myGraphics.DrawString(sTextToPrint, itemFont2,new SolidBrush(Color.Black),itemRect, myStringFormat);
			itemRect.Offset(20,0);itemRect.Width=98;
			sTextToPrint=kaodianRow["KeMu"].ToString();
			myGraphics.DrawString(sTextToPrint, itemFont1,new SolidBrush(Color.Black),itemRect, myStringFormat);
			myGraphics.DrawLine(myDash,nStartLeft+20,nStartTop+90,nStartLeft+150,nStartTop+90);
			myGraphics.DrawLine(myDash,nStartLeft+20,nStartTop+125,nStartLeft+150,nStartTop+125);
			myStringFormat.Alignment = StringAlignment.Center;
			itemRect.Offset(-35,10);itemRect.Width=170;
			sTextToPrint="考生须知\n";
			myGraphics.DrawString(sTextToPrint, bigBoldFont, new SolidBrush(Color.Black),
					itemRect, myStringFormat);
			myStringFormat.Alignment = StringAlignment.Near;
			myStringFormat.LineAlignment = StringAlignment.Near;
			itemRect.Offset(0,8);itemRect.Width=177;itemRect.Height=190;
			nWidth=6;
			// The leading spaces indent the first line of each numbered rule; continuation lines
			// start flush left.
			sTextToPrint="    1、考生应提前了解前往考试地点的乘车路线和交通状况，并于考试当天适当提前到达考";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="试地点，以免迟到影响考试。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="    2、考试开始前15分钟，考生凭准考证和身份证进入考场，两证不齐全者不得入场；对号";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="入座后将准考证和身份证放在桌子右上角，以备查对。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			
			sTextToPrint="    3、应试时，只准携带蓝、黑色字迹钢笔（签字笔、圆珠笔）、2B铅笔、卷笔刀、橡皮";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="等规定物品，不得使用修正液（带）。进入考场后，手机等通讯设备必须关机，并不得将通";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="讯设备、书籍、资料等规定以外物品带至座位。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="    4、开考30分钟后，迟到人员不得入场，开考后至考试结束前不得交卷出场。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="    5、考生在答卷前必须在规定的位置，准确涂写姓名、准考证号、试卷编号等信息，不得";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="超过装订线，不得做任何标记。填写错误的，必须报告监考人员，更改后，须请监考人员核";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="对并签名，否则，成绩作废。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			
			sTextToPrint="    6、考试期间，须严格遵守考场纪律，服从考场管理，违者按《考务工作细则》有关规定";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="处理。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="    7、考试结束信号发出后，考生应当立即停止答题，将试卷（题本）、答题卡和答题纸反";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="扣在自己座位桌面上，经监考人员允许后方可离开考场。考生不得将试卷（题本）、答题卡";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="和答题纸带出考场，违者取消考试成绩。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			
			sTextToPrint="    8、参加岗位技能考核应按要求携带考核所需用品，并按规定参加考核。如岗位技能考核";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="准考证另行单独发放，按其规定参加考核。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="    9、领取准考证后，考生应认真核对个人信息，如发现姓名、身份证号、申报工种、申报";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="级别、照片等有错误，请务必考前与发证机关联系。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			
			sTextToPrint="    10、考核结果请登陆某省工考办网站（www.gkb-portal.example）和所在省辖市、省直管县";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			itemRect.Offset(0,nWidth);
			sTextToPrint="（市）政府人社部门网站查询。";
			myGraphics.DrawString(sTextToPrint, itemFont, new SolidBrush(Color.Black),
				itemRect, myStringFormat);
			
		}
	}
}
