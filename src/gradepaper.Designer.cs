using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.ComponentModel;
using System.Security.Cryptography;

namespace gongkao2008
{
	public partial class GradePaper : System.Windows.Forms.Form
	{
        # region omr 
        private byte[] buffer = new Byte[256];//定义读取数据的长度
        private byte[] cstr = new Byte[256];//将传递过来的test数据转变成byte[]形式
        public SelectDukaqi.OmrST OmrS;
        public SelectDukaqi.OmrGT OmrG;
        # endregion
        #region 考试信息
        private string m_bt = "";
        private string m_kd = "";
        private string m_kc = "";
        #endregion
        private OleDbConnection conn = new OleDbConnection();
		private MainForm mf;
        private int Ye;
        private int rowNum;
        private System.ComponentModel.IContainer components;
        private int allYe;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxConnectType;
        private System.Windows.Forms.Button bRead;
        private System.Windows.Forms.CheckBox cbIsOnePage;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tWorkplace;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tSex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tScore;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tPapertype;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tPaperName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tGrade;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tWorktype;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tKaoHao;
        private System.Windows.Forms.TextBox tPaperCode;
        private System.Windows.Forms.Label label9;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TextBox tAnswerFile;
        private System.Windows.Forms.Button bOpenAnswer;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button1;
    }
}
