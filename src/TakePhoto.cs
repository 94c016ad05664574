/*
 * Runs a fixed dialog for exam candidates: it looks them up in an OLE DB database, shows each
 * one's details and stored photo, takes a new photo through the RDC.CameraSDK camera, reads ID
 * cards through two reader libraries, and prints one admission-ticket page per listed candidate.
 * TakePhoto_Load takes the connection from the owning MainForm, attaches it to the single shared
 * cmd/da pair and fills infoTable (the grid's data) and ChangCiTable (exam sessions). Every later
 * query rewrites cmd.CommandText and its positional parameters, so the queries must run one at a
 * time. Selecting a grid row sets BianHao, and the capture and photo-reload code use it as the
 * photo file name. The camera needs an order: Connect enumerates devices, the first Preview click
 * connects to the chosen device, and Capture then works while frames feed the TakePhoto_Evf
 * preview dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using RDC.CameraSDK;

namespace gongkao2008
{

   /// <summary>
   /// Holds both the camera session state and the candidate query state. Every handler runs on the
   /// UI thread and shares the fields below.
   /// </summary>
   public class TakePhoto : Form
    {
        private IContainer components;
        private Button btnConnect;
        private ComboBox cboDevices;
        private Button btnUse;
        private PictureBox pictureBox1;
        private TrackBar zoom;
        private TrackBar brightness;
        private ComboBox photoEffects;
        private ComboBox exposureModes;
        private ComboBox AFDistance;
        private ComboBox meteringModes;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label lblPath;
        private Button btnPath;
        private TextBox txtFilename;
        private Label label7;
        private Button btnCapture;
        private ComboBox imageSizes;
        private Label label8;
        private Label label9;
        private ComboBox imageQualities;
        private Button bBack;
        private TextBox tCondition;
        private Button bLookfor;
        private DataGridView dataGridView1;
        private PictureBox pictureBox2;
        private TextBox tName;
        private TextBox tSex;
        private TextBox tShenFenZH;
        private TextBox tApplyGrade;
        private TextBox tApplyGongZhong;
        private TextBox tDanWei;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private ProgressBar progressBar1;
        private Button bEvfAf;
        private Button bDisconnect;
        private Panel panel1;
        private Label label19;
        private Panel panel2;
        private Label label10;
        private Label label11;
        private Button bConfirm;
        private ComboBox cApplyGrade;
        private ComboBox cApplyWorktype;
        private Panel panel3;
        private Button bConfirmWorkplace;
        public FlowLayoutPanel GetWorkplacePanel;
        private Button bReadCard2;
        private Button bShiCaoZKZ;
        private PrintDocument printDocument1;

        /// <summary>
        /// Camera wrapper created in the constructor, whose events drive the preview and the photo
        /// reload. StartSDK and EndSDK bracket its use: Connect starts it, and Disconnect or Back
        /// ends it.
        /// </summary>
        private Camera camera;
        /// <summary>
        /// Distinct exposure-compensation values from the camera, sorted ascending, so a brightness
        /// trackbar position is an index into this list.
        /// </summary>
        private List<int> brightnessValues;
        /// <summary>
        /// The dictionaries below map each name shown in a settings combo box to the camera value
        /// it stands for. They are refilled on each connection, and the camera property setters
        /// read them.
        /// </summary>
        private Dictionary<string, int> exposureModesList;
        private Dictionary<string, int> photoEffectsList;
        private Dictionary<string, byte> AFDistanceList;
        private Dictionary<string, prType.prptpMetering> meteringModeList;
        private Dictionary<string, uint> imageSizeList;
        private Dictionary<string, prType.prptpImageQuality> imageQualityList;
        /// <summary>
        /// Exam-session rows keyed on BiaoTi, KaoDian and ChangCi (set in TakePhoto_Load), so the
        /// ticket printer can look up sessions 1 and 2 with Rows.Find.
        /// </summary>
        private DataTable ChangCiTable;
        /// <summary>
        /// Crop rectangle inside the preview frame in preview pixels. It is passed to TakePhoto_Evf
        /// and its origin goes to AsyncRelease.
        /// </summary>
        public int left;
        public int top;
        public int height;
        public int width;
        /// <summary>
        /// Mouse position at the last MouseDown or drag step. Drags move things by the difference
        /// from this anchor.
        /// </summary>
        public int m_left;
        public int m_top;
        /// <summary>
        /// False until the first frame after a connection has sized the preview dialog. Disconnect
        /// resets it so the next device is measured again.
        /// </summary>
        private bool adjusted;
        /// <summary>
        /// Ratio of camera frame width to the 640-pixel preview width, set by the first frame.
        /// </summary>
        private float previewZoom;
        /// <summary>
        /// True once btnUse has connected to a device. Later clicks only toggle the preview's
        /// visibility.
        /// </summary>
        private bool isFirstPreview;
        /// <summary>
        /// The single command shared by every query in this form. Each caller clears its parameters
        /// before and after use because OLE DB binds '?' markers by position.
        /// </summary>
        private OleDbCommand cmd;
        private MainForm mf;
        private TakePhoto_Evf TakePhoto_EvfDlg;
        private OleDbDataAdapter da;
        private GetInfoWorkplace MyMenu;
        private DataTable gradeTable;
        private DataTable worktypeTable;
        private DataTable infoTable;
        /// <summary>
        /// Prefix of the workplace code chosen in MyMenu. Queries match Information.AllCode LIKE
        /// prefix + '%', so an empty prefix matches all workplaces.
        /// </summary>
        private string WorkplaceHeadCode;
        /// <summary>
        /// ID number of the selected candidate. It is the file name for capture and photo reload,
        /// and an empty value blocks capture.
        /// </summary>
        private string BianHao;
        /// <summary>
        /// Raw and decoded buffers for the 256-byte text file written by the termb.dll reader in
        /// ShenDun.
        /// </summary>
        private byte[] Data;
        private char[] charData;
        /// <summary>
        /// Current 1-based page number while printing. Page Ye prints infoTable row Ye-1.
        /// </summary>
        private int Ye;
        private int rowNum;
        /// <summary>
        /// Total page count for a print run, one page per row of infoTable.
        /// </summary>
        private int allYe;

        /// <summary>
        /// termb.dll entry points used only by ShenDun. The code treats a return of 1 as success
        /// for all of them except InitCommExt, where only 0 means failure.
        /// </summary>
        [DllImport("termb.dll", EntryPoint = "InitCommExt")]
        public static extern int InitCommExt();

        [DllImport("termb.dll", EntryPoint = "InitComm")]
        public static extern int InitComm(int port);

        [DllImport("termb.dll", EntryPoint = "Authenticate")]
        public static extern int Authenticate();

        [DllImport("termb.dll", EntryPoint = "Read_Content")]
        public static extern int Read_Content(int Active);

        [DllImport("termb.dll", EntryPoint = "Read_Content_Path")]
        public static extern int Read_Content_Path(string cPath, int Active);

        [DllImport("termb.dll", EntryPoint = "CloseComm")]
        public static extern int CloseComm();

        /// <summary>
        /// Disposes the designer container along with the form. The camera and the preview dialog
        /// are shut down separately by bBack and bDisconnect.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout and wires every event handler. The camera-setting controls
        /// (effects, exposure, focus distance, metering, size, quality, zoom, brightness, path and
        /// file name) are created hidden, yet the camera handlers still fill and read them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConnect = new Button();
            this.cboDevices = new ComboBox();
            this.btnUse = new Button();
            this.pictureBox1 = new PictureBox();
            this.zoom = new TrackBar();
            this.brightness = new TrackBar();
            this.photoEffects = new ComboBox();
            this.exposureModes = new ComboBox();
            this.AFDistance = new ComboBox();
            this.meteringModes = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.lblPath = new Label();
            this.btnPath = new Button();
            this.txtFilename = new TextBox();
            this.label7 = new Label();
            this.btnCapture = new Button();
            this.imageSizes = new ComboBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.imageQualities = new ComboBox();
            this.bBack = new Button();
            this.tCondition = new TextBox();
            this.bLookfor = new Button();
            this.dataGridView1 = new DataGridView();
            this.pictureBox2 = new PictureBox();
            this.tName = new TextBox();
            this.tSex = new TextBox();
            this.tShenFenZH = new TextBox();
            this.tApplyGrade = new TextBox();
            this.tApplyGongZhong = new TextBox();
            this.tDanWei = new TextBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.progressBar1 = new ProgressBar();
            this.bEvfAf = new Button();
            this.bDisconnect = new Button();
            this.panel1 = new Panel();
            this.label19 = new Label();
            this.panel2 = new Panel();
            this.label10 = new Label();
            this.label11 = new Label();
            this.bConfirm = new Button();
            this.cApplyGrade = new ComboBox();
            this.cApplyWorktype = new ComboBox();
            this.panel3 = new Panel();
            this.bConfirmWorkplace = new Button();
            this.GetWorkplacePanel = new FlowLayoutPanel();
            this.bReadCard2 = new Button();
            this.bShiCaoZKZ = new Button();
            this.printDocument1 = new PrintDocument();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.zoom)).BeginInit();
            ((ISupportInitialize)(this.brightness)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // btnConnect
            this.btnConnect.Location = new Point(12, 12);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(87, 30);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "连接相机";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // cboDevices
            this.cboDevices.FormattingEnabled = true;
            this.cboDevices.Location = new Point(105, 17);
            this.cboDevices.Name = "cboDevices";
            this.cboDevices.Size = new Size(253, 22);
            this.cboDevices.TabIndex = 2;
            // btnUse
            this.btnUse.Location = new Point(364, 12);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new Size(87, 30);
            this.btnUse.TabIndex = 3;
            this.btnUse.Text = "预览";
            this.btnUse.UseVisualStyleBackColor = true;
            this.btnUse.Click += new EventHandler(this.btnUse_Click);
            // pictureBox1
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(14, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(25, 27);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            // zoom
            this.zoom.Location = new Point(381, 129);
            this.zoom.Name = "zoom";
            this.zoom.Size = new Size(308, 56);
            this.zoom.TabIndex = 5;
            this.zoom.Visible = false;
            this.zoom.Scroll += new EventHandler(this.OnChangeZoom);
            // brightness
            this.brightness.Location = new Point(381, 177);
            this.brightness.Name = "brightness";
            this.brightness.Size = new Size(308, 56);
            this.brightness.TabIndex = 6;
            this.brightness.Visible = false;
            this.brightness.Scroll += new EventHandler(this.brightness_Scroll);
            // photoEffects
            this.photoEffects.FormattingEnabled = true;
            this.photoEffects.Location = new Point(409, 10);
            this.photoEffects.Name = "photoEffects";
            this.photoEffects.Size = new Size(140, 22);
            this.photoEffects.TabIndex = 7;
            this.photoEffects.Visible = false;
            this.photoEffects.SelectedIndexChanged += new EventHandler(this.photoEffects_SelectedIndexChanged);
            // exposureModes
            this.exposureModes.FormattingEnabled = true;
            this.exposureModes.Location = new Point(642, 10);
            this.exposureModes.Name = "exposureModes";
            this.exposureModes.Size = new Size(140, 22);
            this.exposureModes.TabIndex = 8;
            this.exposureModes.Visible = false;
            this.exposureModes.SelectedIndexChanged += new EventHandler(this.exposureModes_SelectedIndexChanged);
            // AFDistance
            this.AFDistance.FormattingEnabled = true;
            this.AFDistance.Location = new Point(409, 40);
            this.AFDistance.Name = "AFDistance";
            this.AFDistance.Size = new Size(140, 22);
            this.AFDistance.TabIndex = 9;
            this.AFDistance.Visible = false;
            this.AFDistance.SelectedIndexChanged += new EventHandler(this.AFDistance_SelectedIndexChanged);
            // meteringModes
            this.meteringModes.FormattingEnabled = true;
            this.meteringModes.Location = new Point(642, 40);
            this.meteringModes.Name = "meteringModes";
            this.meteringModes.Size = new Size(140, 22);
            this.meteringModes.TabIndex = 10;
            this.meteringModes.Visible = false;
            this.meteringModes.SelectedIndexChanged += new EventHandler(this.meteringModes_SelectedIndexChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(340, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "照片效果";
            this.label1.Visible = false;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(573, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "曝光模式";
            this.label2.Visible = false;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(340, 43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(63, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "对焦距离";
            this.label3.Visible = false;
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(573, 43);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "测光模式";
            this.label4.Visible = false;
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(340, 139);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 14);
            this.label5.TabIndex = 15;
            this.label5.Text = "大小";
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(341, 186);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 14);
            this.label6.TabIndex = 16;
            this.label6.Text = "亮度";
            this.label6.Visible = false;
            // lblPath
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(587, 214);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(49, 14);
            this.lblPath.TabIndex = 17;
            this.lblPath.Text = "label7";
            this.lblPath.Visible = false;
            // btnPath
            this.btnPath.Location = new Point(555, 209);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new Size(24, 24);
            this.btnPath.TabIndex = 18;
            this.btnPath.Text = "..";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Visible = false;
            this.btnPath.Click += new EventHandler(this.btnPath_Click);
            // txtFilename
            this.txtFilename.Location = new Point(423, 230);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new Size(266, 23);
            this.txtFilename.TabIndex = 19;
            this.txtFilename.Visible = false;
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(362, 235);
            this.label7.Name = "label7";
            this.label7.Size = new Size(63, 14);
            this.label7.TabIndex = 20;
            this.label7.Text = "Filename";
            this.label7.Visible = false;
            // btnCapture
            this.btnCapture.Location = new Point(462, 12);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new Size(87, 66);
            this.btnCapture.TabIndex = 21;
            this.btnCapture.Text = "拍照";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new EventHandler(this.btnCapture_Click);
            // imageSizes
            this.imageSizes.FormattingEnabled = true;
            this.imageSizes.Location = new Point(409, 68);
            this.imageSizes.Name = "imageSizes";
            this.imageSizes.Size = new Size(140, 22);
            this.imageSizes.TabIndex = 22;
            this.imageSizes.Visible = false;
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(340, 71);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 14);
            this.label8.TabIndex = 23;
            this.label8.Text = "照片大小";
            this.label8.Visible = false;
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(573, 71);
            this.label9.Name = "label9";
            this.label9.Size = new Size(63, 14);
            this.label9.TabIndex = 25;
            this.label9.Text = "照片质量";
            this.label9.Visible = false;
            // imageQualities
            this.imageQualities.FormattingEnabled = true;
            this.imageQualities.Location = new Point(642, 68);
            this.imageQualities.Name = "imageQualities";
            this.imageQualities.Size = new Size(140, 22);
            this.imageQualities.TabIndex = 24;
            this.imageQualities.Visible = false;
            // bBack
            this.bBack.Location = new Point(555, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new Size(87, 66);
            this.bBack.TabIndex = 26;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new EventHandler(this.bBack_Click);
            // tCondition
            this.tCondition.Location = new Point(3, 188);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new Size(145, 23);
            this.tCondition.TabIndex = 41;
            // bLookfor
            this.bLookfor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bLookfor.Location = new Point(154, 183);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new Size(97, 30);
            this.bLookfor.TabIndex = 40;
            this.bLookfor.Text = "直接查找";
            this.bLookfor.UseVisualStyleBackColor = true;
            this.bLookfor.Click += new EventHandler(this.bLookfor_Click);
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0, 294);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(803, 265);
            this.dataGridView1.TabIndex = 42;
            this.dataGridView1.RowEnter += new DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // pictureBox2
            this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox2.Location = new Point(648, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(148, 207);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 43;
            this.pictureBox2.TabStop = false;
            // tName
            this.tName.Location = new Point(105, 3);
            this.tName.Name = "tName";
            this.tName.ReadOnly = true;
            this.tName.Size = new Size(213, 23);
            this.tName.TabIndex = 44;
            // tSex
            this.tSex.Location = new Point(409, 3);
            this.tSex.Name = "tSex";
            this.tSex.ReadOnly = true;
            this.tSex.Size = new Size(213, 23);
            this.tSex.TabIndex = 50;
            // tShenFenZH
            this.tShenFenZH.Location = new Point(105, 32);
            this.tShenFenZH.Name = "tShenFenZH";
            this.tShenFenZH.ReadOnly = true;
            this.tShenFenZH.Size = new Size(213, 23);
            this.tShenFenZH.TabIndex = 51;
            // tApplyGrade
            this.tApplyGrade.Location = new Point(409, 32);
            this.tApplyGrade.Name = "tApplyGrade";
            this.tApplyGrade.ReadOnly = true;
            this.tApplyGrade.Size = new Size(213, 23);
            this.tApplyGrade.TabIndex = 52;
            // tApplyGongZhong
            this.tApplyGongZhong.Location = new Point(105, 61);
            this.tApplyGongZhong.Name = "tApplyGongZhong";
            this.tApplyGongZhong.ReadOnly = true;
            this.tApplyGongZhong.Size = new Size(213, 23);
            this.tApplyGongZhong.TabIndex = 53;
            // tDanWei
            this.tDanWei.Location = new Point(409, 61);
            this.tDanWei.Name = "tDanWei";
            this.tDanWei.ReadOnly = true;
            this.tDanWei.Size = new Size(213, 23);
            this.tDanWei.TabIndex = 54;
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new Point(36, 6);
            this.label13.Name = "label13";
            this.label13.Size = new Size(35, 14);
            this.label13.TabIndex = 55;
            this.label13.Text = "姓名";
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new Point(340, 6);
            this.label14.Name = "label14";
            this.label14.Size = new Size(35, 14);
            this.label14.TabIndex = 56;
            this.label14.Text = "性别";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new Point(340, 64);
            this.label15.Name = "label15";
            this.label15.Size = new Size(63, 14);
            this.label15.TabIndex = 57;
            this.label15.Text = "所属单位";
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new Point(36, 64);
            this.label16.Name = "label16";
            this.label16.Size = new Size(63, 14);
            this.label16.TabIndex = 58;
            this.label16.Text = "申报工种";
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new Point(340, 35);
            this.label17.Name = "label17";
            this.label17.Size = new Size(63, 14);
            this.label17.TabIndex = 59;
            this.label17.Text = "申报级别";
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new Point(36, 35);
            this.label18.Name = "label18";
            this.label18.Size = new Size(63, 14);
            this.label18.TabIndex = 60;
            this.label18.Text = "身份证号";
            // progressBar1
            this.progressBar1.Location = new Point(105, 50);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(253, 23);
            this.progressBar1.TabIndex = 61;
            // bEvfAf
            this.bEvfAf.Location = new Point(364, 48);
            this.bEvfAf.Name = "bEvfAf";
            this.bEvfAf.Size = new Size(87, 30);
            this.bEvfAf.TabIndex = 62;
            this.bEvfAf.Text = "对焦";
            this.bEvfAf.UseVisualStyleBackColor = true;
            this.bEvfAf.Visible = false;
            this.bEvfAf.Click += new EventHandler(this.bEvfAf_Click);
            // bDisconnect
            this.bDisconnect.Location = new Point(12, 48);
            this.bDisconnect.Name = "bDisconnect";
            this.bDisconnect.Size = new Size(87, 30);
            this.bDisconnect.TabIndex = 63;
            this.bDisconnect.Text = "断开连接";
            this.bDisconnect.UseVisualStyleBackColor = true;
            this.bDisconnect.Click += new EventHandler(this.bDisconnect_Click);
            // panel1
            this.panel1.BackColor = SystemColors.InactiveCaptionText;
            this.panel1.Controls.Add(this.tName);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.tSex);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.tDanWei);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.tShenFenZH);
            this.panel1.Controls.Add(this.tApplyGongZhong);
            this.panel1.Controls.Add(this.tApplyGrade);
            this.panel1.Location = new Point(0, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(642, 92);
            this.panel1.TabIndex = 64;
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new Point(257, 191);
            this.label19.Name = "label19";
            this.label19.Size = new Size(182, 14);
            this.label19.TabIndex = 65;
            this.label19.Text = "注:输入姓名或身份证号查找";
            // panel2
            this.panel2.BackColor = Color.LemonChiffon;
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cApplyWorktype);
            this.panel2.Location = new Point(123, 249);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(680, 45);
            this.panel2.TabIndex = 68;
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new Point(218, 16);
            this.label10.Name = "label10";
            this.label10.Size = new Size(63, 14);
            this.label10.TabIndex = 10;
            this.label10.Text = "申报工种";
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(9, 16);
            this.label11.Name = "label11";
            this.label11.Size = new Size(63, 14);
            this.label11.TabIndex = 8;
            this.label11.Text = "申报级别";
            // bConfirm
            this.bConfirm.Location = new Point(590, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new Size(78, 30);
            this.bConfirm.TabIndex = 12;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new EventHandler(this.bConfirm_Click);
            // cApplyGrade
            this.cApplyGrade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new Point(87, 13);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new Size(101, 22);
            this.cApplyGrade.TabIndex = 9;
            // cApplyWorktype
            this.cApplyWorktype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cApplyWorktype.FormattingEnabled = true;
            this.cApplyWorktype.Location = new Point(296, 13);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new Size(257, 22);
            this.cApplyWorktype.TabIndex = 11;
            // panel3
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.bConfirmWorkplace);
            this.panel3.Location = new Point(0, 249);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(123, 45);
            this.panel3.TabIndex = 67;
            // bConfirmWorkplace
            this.bConfirmWorkplace.Location = new Point(12, 6);
            this.bConfirmWorkplace.Name = "bConfirmWorkplace";
            this.bConfirmWorkplace.Size = new Size(93, 30);
            this.bConfirmWorkplace.TabIndex = 7;
            this.bConfirmWorkplace.Text = "选定单位";
            this.bConfirmWorkplace.UseVisualStyleBackColor = true;
            this.bConfirmWorkplace.Click += new EventHandler(this.bConfirmWorkplace_Click);
            // GetWorkplacePanel
            this.GetWorkplacePanel.BackColor = SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new Point(0, 218);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 66;
            // bReadCard2
            this.bReadCard2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bReadCard2.Location = new Point(445, 183);
            this.bReadCard2.Name = "bReadCard2";
            this.bReadCard2.Size = new Size(97, 30);
            this.bReadCard2.TabIndex = 69;
            this.bReadCard2.Text = "读入身份证";
            this.bReadCard2.UseVisualStyleBackColor = true;
            this.bReadCard2.Click += new EventHandler(this.bReadCard2_Click);
            // bShiCaoZKZ
            this.bShiCaoZKZ.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bShiCaoZKZ.Location = new Point(545, 183);
            this.bShiCaoZKZ.Name = "bShiCaoZKZ";
            this.bShiCaoZKZ.Size = new Size(97, 30);
            this.bShiCaoZKZ.TabIndex = 70;
            this.bShiCaoZKZ.Text = "打印准考证";
            this.bShiCaoZKZ.UseVisualStyleBackColor = true;
            this.bShiCaoZKZ.Click += new EventHandler(this.bShiCaoZKZ_Click);
            // printDocument1
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // TakePhoto
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(802, 558);
            this.Controls.Add(this.bShiCaoZKZ);
            this.Controls.Add(this.bReadCard2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bDisconnect);
            this.Controls.Add(this.bEvfAf);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bLookfor);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.imageQualities);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.imageSizes);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFilename);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.meteringModes);
            this.Controls.Add(this.AFDistance);
            this.Controls.Add(this.exposureModes);
            this.Controls.Add(this.photoEffects);
            this.Controls.Add(this.brightness);
            this.Controls.Add(this.zoom);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.cboDevices);
            this.Controls.Add(this.btnConnect);
            this.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TakePhoto";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "拍摄数码照片";
            this.Load += new EventHandler(this.TakePhoto_Load);
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.zoom)).EndInit();
            ((ISupportInitialize)(this.brightness)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

       /// <summary>
       /// Creates the shared tables, the command, the adapter, the workplace picker and the preview
       /// dialog before InitializeComponent. Camera events are subscribed here, once per form
       /// instance, so a reconnect reuses the same handlers.
       /// </summary>
       public  TakePhoto()
       {
           ChangCiTable = new DataTable();
           cmd = new OleDbCommand();
           // The preview dialog lives as long as this form. Load shows it owned and hidden, and
           // the first frame sizes it and makes it visible.
           TakePhoto_EvfDlg = new TakePhoto_Evf();
           da = new OleDbDataAdapter();
           MyMenu = new GetInfoWorkplace();
           gradeTable = new DataTable();
           worktypeTable = new DataTable();
           infoTable = new DataTable();
           BianHao = "";
           Data = new byte[256];
           charData = new char[256];
            
            InitializeComponent();

            lblPath.Text = Application.StartupPath;
            brightnessValues = new List<int>();
            exposureModesList = new Dictionary<string, int>();

         

            camera = new Camera();
            camera.Connected += new Camera.ConnectionEventHandler(this.camera_Connected);
            camera.ReceivedFrame +=
                new Camera.ReceivedFrameEventHandler(this.camera_ReceivedFrame);
            camera.DevicesEnumerated +=
                new Camera.DeviceNamesEnumeratedEvent(this.camera_DevicesEnumerated);
            camera.ImageAcquired +=
                new Camera.ImageAcquiredEventHandler(this.camera_ImageAcquired);
            // Forwards the camera's operation notifications to the camera's own update method
            // rather than to this form.
            camera.OpNotifyObservers += new Camera.OpDelegate(camera.CCameraControlDlgUpdate);
            camera.Progress +=
                new Camera.ProgressEventHandler(this.camera_ProgressReport);
            
        }


       /// <summary>
       /// Moves the progress bar to the camera's reported value. progressBar1 keeps its default
       /// 0–100 range, so a value outside it makes the setter throw ArgumentOutOfRangeException.
       /// </summary>
       private void camera_ProgressReport(object sender, ProgressEventArgs e)
       {

          progressBar1.Value = e.progress;
       }


       /// <summary>
       /// Runs after a capture finishes. It restarts live view for non-EOS cameras, then reloads
       /// the candidate's photo from databasePath + BianHao + ".JPG" so the new picture shows at
       /// once.
       /// </summary>
       private void camera_ImageAcquired(object sender, StreamEventArgs e)
       {
           if (!camera.isEOS )
           {
               camera.StartLiveViewer();
           }
           try
           {
                Image img;
                string picpath = string.Format("{0}{1}.JPG", mf.databasePath, BianHao);
                // Image.FromFile keeps the file locked while the image lives, so the photo is
                // copied into a Bitmap and the original is disposed. The file can then be
                // overwritten by the next capture.
                img = Image.FromFile(picpath);
                 Bitmap bmp = new Bitmap(img);
                 pictureBox2.Image = bmp;
                 img.Dispose();
             }
           catch (Exception)
           {
                pictureBox2.Image = null;
            }
         

       }

       /// <summary>
       /// Binds the names found after StartSDK. With no device the combo text stays empty and
       /// Connect is enabled again for a retry. Otherwise Preview and Disconnect become usable.
       /// </summary>
       private void camera_DevicesEnumerated(object sender, DeviceListEventArgs e)
       {

           cboDevices.DataSource = e.DeviceNames;

           
           if (cboDevices.Text == "")
           {
               btnConnect.Enabled = true;
           }
           else
           {
               btnUse.Enabled = true; 
               bDisconnect.Enabled = true;
           }
           
          

       }


       /// <summary>
       /// On the first frame after a connection, sizes the preview dialog and places a fixed
       /// 138×209 crop box in it. Every frame, including the first, is then handed to
       /// TakePhoto_Evf.View.
       /// </summary>
       private void camera_ReceivedFrame(object sender, StreamEventArgs e)
       {
           if (!adjusted)
           {
               // Example: a 1056×704 frame gives previewZoom 1.65, window height 426, and crop top
               // (426−209)/2 = 108 with integer division.
               previewZoom = (e.frame.Width / 640f);
               int heigth= (int)(e.frame.Height / previewZoom);
               adjusted = true;

               left = 251;
               top =(heigth - 209) / 2;
               height = 209;
               width = 138;

             
              
               TakePhoto_EvfDlg.ClientSize = new System.Drawing.Size(640 , heigth);
               TakePhoto_EvfDlg.Visible = true;
               TakePhoto_EvfDlg.left = left;
               TakePhoto_EvfDlg.top = top;
               TakePhoto_EvfDlg.height = height;
               TakePhoto_EvfDlg.width = width;

               TakePhoto_EvfDlg.windowHeight = heigth;

               TakePhoto_EvfDlg.previewZoom = previewZoom;  
               
           }

           TakePhoto_EvfDlg.View(sender, e);
       }



	   /// <summary>
	   /// After a device connects, starts live view and rebuilds every settings list from the
	   /// camera's reported capabilities. A list the camera returns as null leaves its combo box
	   /// empty.
	   /// </summary>
	   private void camera_Connected(object sender, ConnectionEventArgs e)
	   {
		   
           camera.StartLiveViewer();
		   zoom.Maximum = camera.MaxOpticalZoomPos;
		
		    brightnessValues.Clear();
		    // The compensation values may repeat, so duplicates are dropped before sorting. The
		    // trackbar maximum becomes count−1, one position per distinct value.
		    foreach (ushort i in camera.GetExposureCompensation().Values)
		    {
		    	int k = i;
		    	if(!brightnessValues.Contains(k))
				{
				    brightnessValues.Add(k);
				}
		    }
		    brightnessValues.Sort();	   

		    brightness.Maximum = brightnessValues.Count -1;
		
		    photoEffectsList = camera.GetPhotoEffects();
		    photoEffects.Items.Clear();
		    if(photoEffectsList != null)
		    {
		    	foreach (string name in photoEffectsList.Keys)
		    	{
		    		photoEffects.Items.Add(name);
		    	}
		    }
		
		    exposureModesList = camera.GetShootingModes();
		    exposureModes.Items.Clear();
		    if(exposureModesList != null)
		    {
		    	foreach (string name in exposureModesList.Keys)
		    	{
		    		exposureModes.Items.Add(name);
		    	}
		    }
		
		    AFDistance.Items.Clear();
		    AFDistanceList = camera.GetAFDistances();
		    if(AFDistanceList != null)
		    {
		    	foreach (string str in AFDistanceList.Keys)
		    	{
		            AFDistance.Items.Add(str);	
		    	}	

		    	
		    }
		
		    /* meteringMode*/
		    meteringModeList = camera.GetMeteringModes();
		    meteringModes.Items.Clear();
		    if(meteringModeList != null)
		    {
		    	foreach (string str in meteringModeList.Keys)
		    	{
		            meteringModes.Items.Add(str);	
		    	}	

		    	
		    }
		
		    /* photo with size*/
		    imageSizes.Items.Clear();
		    imageSizeList = camera.GetImageSizeFormats();
		    if(imageSizeList != null)
		    {
		    	foreach (string str in imageSizeList.Keys)
		    	{
		            imageSizes.Items.Add(str);	
		    	}	
		    }
		
		    /* photo quality*/
		    imageQualityList = camera.GetImageQualityFormats();
		    imageQualities.Items.Clear();
		    if(imageQualityList != null)
		    {
		    	foreach (string str in imageQualityList.Keys)
		    	{
		    		imageQualities.Items.Add(str);
		    	}
		    }

		 }


       /// <summary>
       /// Disabled until the device enumeration callback decides whether to enable it again. The
       /// SDK must be started before GetDevices, as the existing comment notes.
       /// </summary>
       private void btnConnect_Click(object sender, EventArgs e)
    	{
		    btnConnect.Enabled = false;
		    
		    //先启动SDK，SDK初始化完成后，再枚举设备。
		    camera.StartSDK();
		    camera.GetDevices();
    	}




   
       /// <summary>
       /// Serves as both "connect" and "toggle preview". The first click connects to the selected
       /// device (skipped when the combo is empty). Later clicks switch the preview dialog on or
       /// off by checking the button's current caption.
       /// </summary>
       private void btnUse_Click(object sender, EventArgs e)
    	{
            btnUse.Enabled = false;
            if (!isFirstPreview)
            {
                if (!string.IsNullOrEmpty(cboDevices.Text))
                {
                    camera.Connect(cboDevices.Text);
                }
                isFirstPreview = true;
                btnUse.Text = "关闭预览";
                btnCapture.Enabled = true;
            }
            else
            {
                // The caption doubles as state here, so changing the "关闭预览" text in one place but
                // not the other breaks the toggle.
                if (btnUse.Text == "关闭预览")
                {
                    TakePhoto_EvfDlg.Visible = false;
                    btnUse.Text = "预览";
                    btnCapture.Enabled = false;
                    bEvfAf.Enabled = false;
            }
                else
                {
                    TakePhoto_EvfDlg.Visible = true;
                    btnUse.Text = "关闭预览";
                    btnCapture.Enabled = true;
            }
        }
            btnUse.Enabled = true; 

        }




        private void OnChangeZoom(object sender, EventArgs e)
        {
               // The trackbar maximum was set from MaxOpticalZoomPos, so its value is passed
               // through as a zoom position.
               camera.ZoomPos=zoom.Value;
        }

	   private void brightness_Scroll(object sender, EventArgs e)
       {
		  // The trackbar value is an index into the sorted brightness list. The check skips the
		  // index when the list is shorter, for example before any camera has connected.
		  if(brightnessValues.Count > brightness.Value)
		  {
		  	camera.ExposureCompensation = brightnessValues[brightness.Value];
		  }
	   }


	  /// <summary>
	  /// This handler and the three after it look up the chosen name in the dictionary filled at
	  /// connection. Nothing is sent when no item is selected or the name is absent.
	  /// </summary>
	  private void photoEffects_SelectedIndexChanged(object sender, EventArgs e)
	  {
		 string str = photoEffects.SelectedItem as string;
		 if(str != null && photoEffectsList.ContainsKey(str))
		 {
		 	 camera.PhotoEffect = photoEffectsList[str];
		 }
	  }
	
	  private void exposureModes_SelectedIndexChanged(object sender, EventArgs e)
      {
		  string str = exposureModes.SelectedItem as string;
		  if(str != null && exposureModesList.ContainsKey(str))
		  {
			  camera.ShootingMode = exposureModesList[str];
		  }
       }
	
	   private void AFDistance_SelectedIndexChanged(object sender, EventArgs e)
	   {
		   string str = AFDistance.SelectedItem as string;
		   if(str != null && AFDistanceList.ContainsKey(str))
		  {
            // The distances are stored as bytes and cast back to the SDK's enum when applied.
            camera.AFDistance = (prType.prptpAFDistance)AFDistanceList[str];
		  }
	   }

	   private void meteringModes_SelectedIndexChanged(object sender, EventArgs e)
	   {
		   string str = meteringModes.SelectedItem as string;
		   if(str != null && meteringModeList.ContainsKey(str))
		   {
		   	 camera.MeteringMode = meteringModeList[str];
		   }
	   }
	
	
	
	   /// <summary>
	   /// Lets the user pick a folder, starting from the current label text. Only the label
	   /// changes.
	   /// </summary>
	   private void btnPath_Click(object sender, EventArgs e)
	   {
		   FolderBrowserDialog f = new FolderBrowserDialog();
		   f.SelectedPath = lblPath.Text;
		   if(f.ShowDialog() == DialogResult.OK)
		   {
		   	 lblPath.Text = f.SelectedPath;
		   }
	   }	
	
	
	   /// <summary>
	   /// Starts an asynchronous capture for the selected candidate. The result arrives later
	   /// through camera_ImageAcquired.
	   /// </summary>
	   private void btnCapture_Click(object sender, EventArgs e)
       {
            // databasePath is expected to end with a separator. Dropping the last character gives
            // the folder itself, for example "C:\exam\db1\" → "C:\exam\db1". Capture is refused
            // until that folder exists.
            if (!Directory.Exists(mf.databasePath.Substring(0, mf.databasePath.Length - 1)))
            {
                MessageBox.Show("请在数据库文件夹下创建与数据库同名字(不带后缀.mdb)的子文件夹");
                return;
            }
            // No candidate selected yet, so there is no file name to save under.
            if (BianHao == "")
            {
                return;
            }
            // A shown photo means a file already exists for this ID, so the user must confirm
            // overwriting it.
            if (pictureBox2.Image != null)
            {
                string s = string.Format("{0}的照片已存在，真的要重新拍照吗？", tName.Text);
                if (MessageBox.Show(this, s, "覆盖", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
            }
            try
            {
                // The crop origin from the preview dialog (possibly dragged by the user) is passed
                // along with the target path.
                camera.AsyncRelease(System.IO.Path.Combine(mf.databasePath, BianHao), TakePhoto_EvfDlg.left, TakePhoto_EvfDlg.top);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Capture error, check the filename provided is valid");
            }
        }
	
	   
	   
	   private void OnFormClosed(object sender, FormClosedEventArgs e)
       {
		 
       }


        /// <summary>
        /// Inside the crop area (295×413 scaled by previewZoom, measured from left and top), the
        /// cursor becomes a hand. A left-drag there moves the crop box, but only while it stays
        /// inside the frame. Outside that area, a left-drag moves the preview dialog window
        /// instead.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Example: with previewZoom 1.65, the hit area is about 487×681 preview pixels
            // starting at (left, top).
            if (e.X > left && e.X < left + 295 * previewZoom && e.Y > top && e.Y < top + 413 * previewZoom)
            {
                this.Cursor = System.Windows.Forms.Cursors.Hand;
                if (e.Button == MouseButtons.Left && left > 0 && top > 0 && (left + width) / previewZoom  < 1056 && (top + height )/ previewZoom  < TakePhoto_EvfDlg.pictureBox1.Height)
                {
                    // Moves by the change since the last event and then advances the anchor, so
                    // motion does not build up twice.
                    left += (e.X - m_left);
                    top += (e.Y - m_top);
                    m_left = e.X;
                    m_top = e.Y;
                }
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (e.Button == MouseButtons.Left)
                {
                    TakePhoto_EvfDlg.Left += (e.X - m_left);
                    TakePhoto_EvfDlg.Top += (e.Y - m_top);
                    m_left = e.X;
                    m_top = e.Y;
                }
            }
        }

        /// <summary>
        /// Records where a left-button drag starts, so the first MouseMove delta is measured from
        /// here.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_left = e.X;
                m_top = e.Y;
            }
        }

        /// <summary>
        /// The form must be shown with a MainForm owner, because mf is taken from Owner and its
        /// connection is used at once. A different owner leaves mf null and the next line throws.
        /// </summary>
        private void TakePhoto_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            cmd.Connection = mf.conn;

            // A Form can only be added as a child control when TopLevel is false. This embeds the
            // workplace picker in its panel.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = mf.conn;
            MyMenu.Show();

            da.SelectCommand = cmd;
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";
            WorkplaceHeadCode = "";

            // Shows the preview dialog owned by this form and then hides it, so it exists and
            // stays above this form before any frame arrives.
            TakePhoto_EvfDlg.WindowState = FormWindowState.Normal;
            TakePhoto_EvfDlg.Show(this);
            TakePhoto_EvfDlg.Visible = false;

            bDisconnect.Enabled = false;
            btnUse.Enabled = false;
            btnCapture.Enabled = false;
            bEvfAf.Enabled = false;

            // Runs the candidate query with an empty search value, which gives the grid its
            // columns (with headers renamed below) before any real search.
            cmd.CommandText = string.Format("select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and (XingMing='{0}' or ShenFenZH='{0}')", "");
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
            dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
            // Sorting is turned off so the grid rows stay in infoTable's order, which is the order
            // the ticket printer walks page by page.
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }


            cmd.CommandText = "select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian,ChangCi";
            da.Fill(ChangCiTable);
            DataTable dt = ChangCiTable;
            DataColumn[] keys = new DataColumn[3];
            keys[0] = ChangCiTable.Columns["BiaoTi"];
            keys[1] = ChangCiTable.Columns["KaoDian"];
            keys[2] = ChangCiTable.Columns["ChangCi"];
            // A three-column primary key is what lets PrintOneManB5 call Rows.Find with (BiaoTi,
            // KaoDian, session number).
            dt.PrimaryKey = keys;
        }

       

        /// <summary>
        /// An enabled Disconnect button means a camera session is open. In that case the preview
        /// dialog is closed and the SDK ended before this form closes.
        /// </summary>
        private void bBack_Click(object sender, EventArgs e)
        {
            if (bDisconnect.Enabled == true)
            {
                TakePhoto_EvfDlg.Close(); 
                camera.EndSDK();
                             
            }
            Close();
        }

        private void bEvfAf_Click(object sender, EventArgs e)
        {
            camera.DoEvfAf();
        }

        /// <summary>
        /// Ends the SDK and resets every flag the preview path depends on. The next Preview click
        /// then connects again, and the first frame sizes the dialog again.
        /// </summary>
        private void bDisconnect_Click(object sender, EventArgs e)
        {
            bDisconnect.Enabled = false;

           camera.EndSDK();
           TakePhoto_EvfDlg.Close();

            //必要，否则预览不了
            isFirstPreview = false;
            adjusted = false;
            previewZoom = 0;

            TakePhoto_EvfDlg.Visible = false;
            btnUse.Enabled = false;
            btnUse.Text = "预览";

            // Clearing the device list leaves Connect as the only way forward, so a new session
            // starts again with enumeration.
            cboDevices.DataSource = null;
            cboDevices.Text = "";
    
            btnCapture.Enabled = false;
            bEvfAf.Enabled = false;
            btnConnect.Enabled = true;
        }

        /// <summary>
        /// Takes the workplace prefix chosen in MyMenu and fills the grade and work-type combos
        /// with only the values used by candidates under that prefix.
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            WorkplaceHeadCode = MyMenu.PreCode;
            gradeTable.Clear();
            worktypeTable.Clear();
            cmd.CommandText = "select distinct GradeCode,GradeName from Grade,Information where Grade.GradeCode=Information.BaoKaoJBCode and Information.AllCode like ? order by Grade.GradeCode";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", WorkplaceHeadCode + "%");
            // The grade and work-type tables stay bound to their combo boxes, so refilling them
            // updates the lists in place. Resetting DisplayMember afterwards refreshes the shown
            // text.
            da.Fill(gradeTable);
            cmd.Parameters.Clear();
            // An "all grades" row with code 0 is added only when something matched. It is appended
            // last, so it comes after the sorted grades. bConfirm recognises it by its text, not
            // its code.
            if (gradeTable.Rows.Count > 0)
            {
                DataRow row = gradeTable.NewRow();
                row["GradeCode"] = 0;
                row["GradeName"] = "所有级别";
                gradeTable.Rows.Add(row);
            }
            cApplyGrade.DisplayMember = "GradeName";

            cmd.CommandText = "select distinct Xgz,Gzmc from GongZhong,Information where GongZhong.Xgz=Information.BaoKaoGZCode and Information.AllCode like ? order by GongZhong.Gzmc";
            cmd.Parameters.AddWithValue("?", WorkplaceHeadCode + "%");
            da.Fill(worktypeTable);
            cmd.Parameters.Clear();
            // Same for work types, with code "000" and the text bConfirm checks for.
            if (worktypeTable.Rows.Count > 0)
            {
                DataRow row = worktypeTable.NewRow();
                row["Xgz"] = "000";
                row["Gzmc"] = "所有工种";
                worktypeTable.Rows.Add(row);
            }
            cApplyWorktype.DisplayMember = "Gzmc"; 
        }

        /// <summary>
        /// Lists candidates under the chosen workplace prefix, optionally narrowed to one grade and
        /// one work type. Both combos must have a selection.
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            if (cApplyGrade.Text == "" || cApplyWorktype.Text == "")
            {
                return;
            }
            cmd.Parameters.Clear();
            cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ,BiaoTi,KaoDian,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and Information.AllCode like ?";
            cmd.Parameters.AddWithValue("?", this.WorkplaceHeadCode + "%");
            if (cApplyGrade.Text != "所有级别")
            {
                // The combo is bound to gradeTable, so its SelectedIndex is also the row index.
                // The byte code goes into the SQL text as a number rather than as a parameter.
                byte g = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
                cmd.CommandText += string.Format(" and BaoKaoJBCode={0}", g);
            }
            if (cApplyWorktype.Text != "所有工种")
            {
                string s = worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString();
                // OLE DB fills '?' markers in the order parameters are added. The prefix parameter
                // is added first and this one second, matching their places in the text.
                cmd.CommandText += " and BaoKaoGZCode=?";
                cmd.Parameters.AddWithValue("?", s);
            }
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            infoTable.Clear();
            da.Fill(infoTable);
            cmd.Parameters.Clear();
            dataGridView1.DataSource = infoTable; 
        }

        /// <summary>
        /// Copies the entered grid row into the read-only detail boxes and sets BianHao to the
        /// row's ID number, which makes it the capture target.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            tName.Text = row.Cells["XingMing"].Value.ToString();
            tSex.Text = row.Cells["XingBie"].Value.ToString();
            tShenFenZH.Text = row.Cells["ShenFenZH"].Value.ToString();
            BianHao = row.Cells["ShenFenZH"].Value.ToString();
            tApplyGrade.Text = row.Cells["GradeName"].Value.ToString();
            tApplyGongZhong.Text = row.Cells["Gzmc"].Value.ToString();
            // The workplace shown is the most specific non-blank level: No4, then No3, then No2,
            // otherwise No1 even if blank.
            if (row.Cells["No4"].Value.ToString().Trim() != "")
            {
                tDanWei.Text = row.Cells["No4"].Value.ToString().Trim();
            }
            else if (row.Cells["No3"].Value.ToString().Trim() != "")
            {
                tDanWei.Text = row.Cells["No3"].Value.ToString().Trim();
            }
            else if (row.Cells["No2"].Value.ToString().Trim() != "")
            {
                tDanWei.Text = row.Cells["No2"].Value.ToString().Trim();
            }
            else
            {
                tDanWei.Text = row.Cells["No1"].Value.ToString().Trim();
            }

            // Loads the existing photo the same way camera_ImageAcquired does, copying it so the
            // file is not locked. No file means an empty photo box, and capture then skips the
            // overwrite prompt.
            try
            {
                Image img;
                string picpath = string.Format("{0}{1}.JPG", mf.databasePath, row.Cells["ShenFenZH"].Value.ToString().Trim());
                img = Image.FromFile(picpath);
                Bitmap bmp = new Bitmap(img);
                pictureBox2.Image = bmp;
                img.Dispose();
            }
            catch (Exception)
            {
                pictureBox2.Image = null;
            }
        }

        /// <summary>
        /// Searches for an exact name or ID number. infoTable stays bound to the grid, so refilling
        /// it updates the grid without binding it again.
        /// </summary>
        private void bLookfor_Click(object sender, EventArgs e)
        {
            if (tCondition.Text.Trim() == "")
            {
                return;
            }
            cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ,BiaoTi,KaoDian,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and (XingMing=? or ShenFenZH=?)";
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            cmd.Parameters.Clear();
            // The same text is added twice because each '?' marker takes its own positional
            // parameter.
            cmd.Parameters.AddWithValue("?", tCondition.Text.Trim());
            cmd.Parameters.AddWithValue("?", tCondition.Text.Trim());
            infoTable.Clear();
            da.Fill(infoTable);
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// Reads an ID card through termb.dll. The steps are: open the port, authenticate the card,
        /// have the library write the card data under D:\, close the port, and then parse
        /// D:\wz.txt. Each failure shows a message and returns with the port closed.
        /// </summary>
        private void ShenDun()
        {
            int result = InitCommExt();
            if (result == 0)
            {
                MessageBox.Show("端口初始化错误！检查是否正确连接设备或拔下设备线路重新插入，再读取数据。");
                return;
            }
            result = Authenticate();
            if (result != 1)
            {
                MessageBox.Show("鉴权失败，请重新放置卡片！");
                if (CloseComm() != 1)
                {
                    MessageBox.Show("关闭串口失败！");
                }
                return;
            }
            // The reader writes its output files to this folder, and the parsing below reads
            // wz.txt from the same place.
            result = Read_Content_Path(@"D:\", 2);
            if (result != 1)
            {
                switch (result)
                {
                    case 0:
                        MessageBox.Show("读卡失败！");
                        break;
                    case 2:
                        MessageBox.Show("没有最新注册信息！");
                        break;
                    case -1:
                        MessageBox.Show("相片解码错误！");
                        break;
                    case -2:
                        MessageBox.Show("wlt 文件后缀错误！");
                        break;
                    case -3:
                        MessageBox.Show("wlt 文件打开错误！");
                        break;
                    case -4:
                        MessageBox.Show("wlt 文件格式错误！");
                        break;
                    case -5:
                        MessageBox.Show("软件未授权！");
                        break;
                    case -11:
                        label1.Text = "无效参数！";
                        break;
                    case -12:
                        MessageBox.Show("路径太长！");
                        break;
                    default:
                        break;
                }
                if (CloseComm() != 1)
                {
                    MessageBox.Show("关闭串口失败！");
                }
                return;
            }
            if (CloseComm() != 1)
            {
                MessageBox.Show("关闭串口失败！");
            }
            try
            {
                // Reads at most 256 bytes into the shared buffer, which holds the fixed-width text
                // fields parsed below.
                using (FileStream fs = new FileStream(@"D:\wz.txt", FileMode.Open))
                {
                    fs.Read(Data, 0, 256);
                    fs.Close();
                }
            }
            catch (IOException)
            {
                MessageBox.Show("文件读取出错！请确保文件没有被其他人占用。");
                return;
            }
            // Swapping each byte pair and then decoding as big-endian UTF-16 gives the same text
            // as decoding the file as little-endian UTF-16. The 256 bytes become 128 characters,
            // and the rest of charData stays '\0'.
            for (int i = 0; i < 256; i++)
            {
                if (i % 2 == 0)
                {
                    var temp = Data[i];
                    Data[i] = Data[i + 1];
                    Data[i + 1] = temp;
                }
            }
            var decode = System.Text.Encoding.BigEndianUnicode.GetDecoder();
            decode.GetChars(Data, 0, Data.Length, charData, 0);
            var chartext = new string(charData);
            // Fixed-width fields follow one another: name 15, sex 1, nation 2, birth 8, address
            // 35, ID 18 (at 61), issuer 15, then two 8-character dates, ending at character 110 of
            // 128.
            string Name = chartext.Substring(0, 15).Trim();
            string Sex = chartext.Substring(15, 1).Trim();
            string Nation = chartext.Substring(16, 2).Trim();
            string Born = chartext.Substring(18, 8).Trim();
            string Address = chartext.Substring(26, 35).Trim();
            string IDNum = chartext.Substring(61, 18).Trim();
            string Depart = chartext.Substring(79, 15).Trim();
            string StartDate = chartext.Substring(94, 8).Trim();
            string EndDate = chartext.Substring(102, 8).Trim();
            // The ID number selects matching candidates into the grid. The card name is then
            // checked against the first row so the operator sees any mismatch.
            cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ,BiaoTi,KaoDian,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and ShenFenZH=?";
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", IDNum);
            infoTable.Clear();
            da.Fill(infoTable);
            cmd.Parameters.Clear();
            if (infoTable.Rows.Count == 0)
            {
                MessageBox.Show("数据库中无此人信息，请确认");
            }
            else if (infoTable.Rows[0]["XingMing"].ToString() != Name)
            {
                MessageBox.Show("身份证上姓名和数据库中姓名不一致，请确认");
            }
             chartext = null;
            GC.Collect();
        }

        /// <summary>
        /// Reads an ID card through the Card2 library and falls back to the termb.dll reader in
        /// ShenDun when that reader fails to open. The button stays disabled for the whole read so
        /// it cannot start twice.
        /// </summary>
        private void bReadCard2_Click(object sender, EventArgs e)
        {
            bReadCard2.Enabled = false;
            int r;
            string cardID = "";
            string cardName = "";
            r = Card2.OpenCardReader(1001, 0);
            if (r != (int)ERR_CODE.CR_OK)
            {
                ShenDun();
                bReadCard2.Enabled = true;
                return;
            }
            // A result of 10 means read again after 300 ms, and the partial data is shown
            // meanwhile. A result of 0 finishes the read. Any other value reports an error and
            // stops.
            while (true)
            {
                if (r == (int)ERR_CODE.CR_NOFPRINT)
                {
                    Thread.Sleep(300);
                }
                Card2.PERSONINFOW perInfo = new Card2.PERSONINFOW();
                string binPath = "";
                r = Card2.GetPersonMsgW(ref perInfo, binPath);
                switch (r)
                {
                    case (int)ERR_CODE.CR_OK:
                    case (int)ERR_CODE.CR_NOFPRINT:
                        cardName = perInfo.name;
                        cardID = perInfo.cardId;
                        // The card's name and ID number are written together into the search box
                        // as they arrive, so the operator sees progress while reading goes on.
                        tCondition.Text = perInfo.name + perInfo.cardId;
                        if (r == (int)ERR_CODE.CR_NOFPRINT)
                        {
                            continue;
                        }
                        break;
                    default:
                        MessageBox.Show("错误代码" + r.ToString());
                        Card2.CloseCardReader();
                        bReadCard2.Enabled = true;
                        return;
                }
                break;
            }
            // The reader is closed before the database query. A close failure is reported and the
            // query is skipped.
            r = Card2.CloseCardReader();
            if (r != (int)ERR_CODE.CR_OK)
            {
                MessageBox.Show("错误代码" + r.ToString());
                bReadCard2.Enabled = true;
                return;
            }
            // Same lookup as ShenDun: the candidates with this ID go into the grid, followed by
            // the empty-result and name-mismatch checks on the first row.
            cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ,BiaoTi,KaoDian,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and ShenFenZH=?";
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", cardID);
            infoTable.Clear();
            da.Fill(infoTable);
            cmd.Parameters.Clear();
            if (infoTable.Rows.Count == 0)
            {
                MessageBox.Show("数据库中无此人信息，请确认");
            }
            else if (infoTable.Rows[0]["XingMing"].ToString() != cardName)
            {
                MessageBox.Show("身份证上姓名和数据库中姓名不一致，请确认");
            }
            bReadCard2.Enabled = true;
        }




 



        /// <summary>
        /// Sets up a print preview of one admission ticket per row in infoTable and shows it
        /// modally, with this form and its owner hidden. An empty grid does nothing.
        /// </summary>
        private void bShiCaoZKZ_Click(object sender, EventArgs e)
        {
           
            if (dataGridView1.Rows.Count == 0)
            {    
                return;
            }
            // Resets the page counters so the run starts at row 0. PrintPage also resets them at
            // the end of every run, because the preview and a later real print each render all
            // pages again.
            Ye = 1; 
            rowNum = 0;

            PrintPreviewControl myPrintPreview = new PrintPreviewControl();
            myPrintPreview.Document = printDocument1; //指定要预览的Document 
            myPrintPreview.Zoom = 0.1;  //设置预览窗口的显示比例 
            myPrintPreview.Name = "PrintPreview";
            myPrintPreview.Location = new System.Drawing.Point(0, 40);//设置预览窗口的位置
            myPrintPreview.StartPage = 0;
            // The page range is set to 1..row count so FromPage/ToPage in PrintPage pick rows. For
            // example, 12 rows give pages 1–12.
            allYe = infoTable.Rows.Count;
            myPrintPreview.Document.PrinterSettings.MinimumPage = 1;
            myPrintPreview.Document.PrinterSettings.MaximumPage = allYe;
            myPrintPreview.Document.PrinterSettings.FromPage = 1;
            myPrintPreview.Document.PrinterSettings.ToPage = allYe;

            cmd.CommandText = "select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian,ChangCi";
            // Sessions are reloaded before printing. Clear keeps the primary key set in Load, so
            // Rows.Find still works.
            ChangCiTable.Clear();
            da.Fill(ChangCiTable);

            try
            {
                PrintPreview PreviewDlg = new PrintPreview();//创建PrintPreview的实例,以实现用户界面的自定义  
                myPrintPreview.Size = PreviewDlg.PreferredSize;  //使预览控件适应窗口 
                myPrintPreview.AutoZoom = true;  //设置预览窗口显示模式 
                PreviewDlg.Controls.Add(myPrintPreview);//将预览窗口控件加入窗口  
                this.Hide();
                Owner.Hide();
                PreviewDlg.ShowDialog(this);//以模态形式显示窗口  
            }
            catch
            {
                Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }  
            

        }

        /// <summary>
        /// Prints one ticket per page. Ye is the 1-based page number and row Ye−1 of infoTable is
        /// drawn. Ye is first moved up to FromPage, so a range starting at 3 begins with row 2.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument doc = (PrintDocument)sender;

            while (Ye < doc.PrinterSettings.FromPage)
            {
                Ye++;
            }

            // Past the last requested page: stop and reset the counters for the next run.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Millimeter;//设置显示单位
            FontFamily fSongti = new FontFamily("宋体");//设置Font
            FontFamily fHeiti = new FontFamily("黑体");
            Font titleFont = new Font(fSongti, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font itemFont = new Font(fHeiti, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font gangweiFont = new Font(fSongti, 4.5f, FontStyle.Regular, GraphicsUnit.Millimeter);//表格文字字体
            Font theoryFont = new Font(fSongti, 4, FontStyle.Regular, GraphicsUnit.Millimeter);//表格文字字体

            int marginLeft;
            int marginTop;
            // MarginBounds is in hundredths of an inch. Dividing by 10 gives numbers the ticket
            // layout then uses as millimetres, for example a 100 (one inch) margin becomes 10 mm.
            Rectangle DataRect = e.MarginBounds; //获取打印数据的矩形框范围
            marginLeft = DataRect.Left / 10; 
            marginTop = e.MarginBounds.Top / 10;

            StringFormat myStringFormat = new StringFormat();//字符串输出对齐格式
            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;

            
            
            rowNum = Ye - 1;
            // A page beyond the table's rows is left blank rather than failing.
            if (rowNum < infoTable.Rows.Count)
            {
                PrintOneManB5(infoTable.Rows[rowNum], g, theoryFont, myStringFormat, marginLeft, marginTop);
                   
            }

            Ye++;

            // The next page number decides whether the job goes on. On the final page the counters
            // reset to 1 and 0.
            if (Ye <= doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;//判断是否继续  
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
           
        }

        /// <summary>
        /// Draws one ticket in millimetres with a moving rectangle. The layout is: a title, the
        /// photo at the right, a block of personal rows, a bordered table with practical and theory
        /// exam details, then the candidate notices. The itemFont argument (the 4 mm font from
        /// PrintPage) is used only for the notices.
        /// </summary>
        private void PrintOneManB5(DataRow row, Graphics myGraphics, Font itemFont, StringFormat myStringFormat, int fMarginLeft, int fMarginTop)
        {
            myGraphics.PageUnit = GraphicsUnit.Millimeter;//设置显示单位
            FontFamily fSongti = new FontFamily("宋体");//设置Font
            FontFamily fHeiti = new FontFamily("黑体");
            Font titleFont = new Font(fSongti, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font titleFontNormal = new Font(fHeiti, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font normalFont = new Font(fSongti, 4.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            Font normalFontHei = new Font(fHeiti, 4.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            // The layout origin is shifted left 10 and up 18 from the passed margins. Example:
            // margins of 10 and 10 put the title box at x = 0+21 = 21 mm, y = −8+18 = 10 mm, 140
            // mm wide and 10 high.
            int marginLeft = fMarginLeft - 10;
            int marginTop = fMarginTop - 18;

            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;
            Rectangle rect = new Rectangle(marginLeft + 21,marginTop + 18, 140, 10);
            
            string s = "示例省机关事业单位工勤技能岗位考试准考证";
            myGraphics.DrawString(s, titleFont, new SolidBrush(Color.Black), rect, myStringFormat);

            Image img;
            string picpath;
            Point[] point;
            // The photo is drawn into a 35×52 mm box by giving its upper-left, upper-right and
            // lower-left corners, 105 mm right of the title's left edge and 12 mm below its top. A
            // missing file just leaves the space empty.
            try
            {
                picpath = string.Format("{0}{1}.JPG", mf.databasePath, row["ShenFenZH"].ToString().Trim());
                img = Image.FromFile(picpath);
                Point point1 = new Point(rect.X + 105, rect.Y + 12);
                Point point2 = new Point(rect.X + 105 + 35, rect.Y + 12);
                Point point3 = new Point(rect.X + 105, rect.Y + 12 + 52);
                point = new Point[] { point1, point2, point3 };
                myGraphics.DrawImage(img, point);
                
                img.Dispose();
            }
            catch (Exception)
            {
            }
            // Personal rows start 12 mm under the title. Name takes 50 mm, sex the next 25 and age
            // the next 25. Then Offset(−75, 7) goes back to the left edge for the full-width rows,
            // each 7 mm lower.
            rect.Offset(0, 12);
            myStringFormat.Alignment = StringAlignment.Near;
            rect.Width =50;
            rect.Height =6;
            s = "姓名:" + row["XingMing"].ToString().Trim();
  
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(50, 0);
            rect.Width = 25;
            s = "性别:" + row["XingBie"].ToString().Trim();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);

            rect.Offset(25, 0);
            rect.Width = 25;
            // Age is the report year minus the first four characters of the birth field. A birth
            // value shorter than four characters makes Substring throw out of the print handler,
            // and non-numeric text makes ToInt32 throw.
            string s1 = row["ChuShengSJ"].ToString().Trim().Substring(0, 4);
            int age = Convert.ToInt32(mf.year) - Convert.ToInt32(s1);
            s = "年龄:" + age.ToString();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);

            int fY = 7;
            rect.Offset(-75, fY);
            rect.Width = 106;
            s = "准考证号:" + row["KaoHao"].ToString().Trim();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);


            rect.Offset(0, fY);

            s = "身份证号:" + row["ShenFenZH"].ToString().Trim();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);

           
            rect.Offset(0, fY);
            
            string aa;
            // Same workplace choice as the grid detail: the most specific non-blank of No4, No3,
            // No2, else No1.
            if (row["No4"].ToString().Trim() != "")
            {
                aa = row["No4"].ToString().Trim();
            }
            else if (row["No3"].ToString().Trim() != "")
            {
                aa = row["No3"].ToString().Trim();
            }
            else if (row["No2"].ToString().Trim() != "")
            {
                aa = row["No2"].ToString().Trim();
            }
            else
            {
                aa = row["No1"].ToString().Trim();
            }
            s = "工作单位：" + aa;
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);
            

            rect.Offset(0, fY);
            s = "申报工种:" + row["Gzmc"].ToString().Trim();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);


            rect.Offset(0, fY);
            rect.Width = 50;
            s = "申报级别:" + row["GradeName"].ToString().Trim();
            string aa1;
            // The grade text is matched as a whole, prefix included, and a known grade gets its
            // equivalent title in parentheses. Any other grade prints without one.
            switch (s)
            {
                case "申报级别:一级":
                    aa1 = "高级技师";
                    break;
                case "申报级别:二级":
                    aa1 = "技师";
                    break;
                case "申报级别:三级":
                    aa1 = "高级";
                    break;
                case "申报级别:四级":
                    aa1 = "中级";
                    break;
                case "申报级别:五级":
                    aa1 = "初级";
                    break;
                default:
                    aa1 = "";
                    break;
            }
            if (aa1 != "")
            {
                s += "(" + aa1 + ")";
            }
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);  
            
            rect.Offset(50, 0);
            rect.Width = 25;
            s = "考场:" + row["KaoChang"].ToString().Trim();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);

            rect.Offset(25, 0);
            rect.Width = 25;
            s = "座号:" + row["ZuoHao"].ToString().Trim();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);
            
            string CaoZuoDi;
            string CaoZuoShiJian;
            CaoZuoDi = "领取准考证时由培训单位通知";
            CaoZuoShiJian = "领取准考证时由培训单位通知";
            // Place and time both keep the default notice unless a practical-exam time is
            // recorded. The place is then taken from ShiCaoKD even if that one is blank.
            if (row["ShiCaoSJ"].ToString().Trim() != "")
            {
                CaoZuoDi = row["ShiCaoKD"].ToString().Trim();
                CaoZuoShiJian = row["ShiCaoSJ"].ToString().Trim();
            }



            Pen myPen = new Pen(Color.Black, 0.1f);
            // The table's top edge at 71 mm below the layout origin, 100 mm wide. The vertical
            // lines drawn later run from there down to 131.
            myGraphics.DrawLine(myPen, marginLeft + 21, marginTop + 71, marginLeft + 121, marginTop + 71); //单行划线


            //技能考核
            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;
            // The practical-exam label takes a 15×24 mm cell at the left edge, and its place and
            // time rows sit 15 mm to the right, 8 mm apart.
            rect.Offset(-75, fY);
            rect.Width = 15;
            rect.Height = 24;
            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;
            myGraphics.DrawString("岗位\n操作\n技能\n考核", normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(15, 0);
            rect.Width = 88;
            rect.Height = 13;
            myStringFormat.Alignment = StringAlignment.Near;
            myStringFormat.LineAlignment = StringAlignment.Center;

            rect.Width = 25;
            myGraphics.DrawString("考试地点:", normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(20, 0);
            rect.Width = 68;
            myGraphics.DrawString(CaoZuoDi, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);

            rect.Offset(-20, 8);
            rect.Width = 25;
            myGraphics.DrawString("考试时间:", normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(20, 0);
            rect.Width = 68;
            myGraphics.DrawString(CaoZuoShiJian, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);
           

            //理论笔试
            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;
            // Moves back to the left column, 17 mm below the practical time row, for the
            // theory-exam label cell (15×35 mm).
            rect.Offset(-35, 17);
            rect.Width = 15;
            rect.Height = 35;
            myGraphics.DrawString("理论\n\n考试", normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            myGraphics.DrawLine(myPen, marginLeft + 21, marginTop + 71, marginLeft + 21, marginTop + 131);//左边线
            myGraphics.DrawLine(myPen, marginLeft + 36, marginTop + 71, marginLeft + 36, marginTop + 131);//左边线
            myGraphics.DrawLine(myPen, marginLeft + 121, marginTop + 71, marginLeft +121, marginTop + 131);//右边线
           
           
            rect.Offset(15, 0);
            rect.Width = 88;

            // Looks up theory session 1 for this candidate's BiaoTi and KaoDian. If it is not
            // found, the ticket stops here, with no theory details and no notices.
            object[] key = { row["BiaoTi"].ToString().Trim(), row["KaoDian"].ToString().Trim(), 1 };

            DataRow RowChangCiFind;
            RowChangCiFind = ChangCiTable.Rows.Find(key);

            if (RowChangCiFind == null)
            {
                return;
            }

            rect.Height = 11;
            myStringFormat.Alignment = StringAlignment.Near;
            myStringFormat.LineAlignment = StringAlignment.Near;
            rect.Width = 68;
            s = "考试地点:";
            myGraphics.DrawString(s, normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(20, 0);
            s = RowChangCiFind["KaoDianMingCheng"].ToString().Trim();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);

            rect.Offset(-20, 11);
            rect.Height = 6;
            rect.Width = 25;
            s = "考试时间:";
            myGraphics.DrawString(s, normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(20, 0);
            rect.Width = 68;
            // The session date and time are built as year, month, day, then the begin--end times,
            // each taken as stored.
            s = RowChangCiFind["Year"].ToString() + "年" + RowChangCiFind["Month"].ToString() + "月" + RowChangCiFind["Day"].ToString() + "日" + RowChangCiFind["Begin"].ToString() + "--" + RowChangCiFind["End"].ToString();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);
          
            rect.Offset(-20, fY-1);
            rect.Width = 25;
            s = "考试科目:";
            myGraphics.DrawString(s, normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(20, 0);
            rect.Width = 68;
            s = RowChangCiFind["KeMu"].ToString();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);


            // Session 2 reuses the same key with the session number changed. If it is missing, the
            // ticket ends before the notices, just as for session 1.
            key[2] = 2;
            RowChangCiFind = ChangCiTable.Rows.Find(key);

            if (RowChangCiFind == null)
            {
                return;
            }

            rect.Offset(-20, fY-1);
            rect.Width = 25;

            s = "考试时间:";
            myGraphics.DrawString(s, normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(20, 0);
            rect.Width = 68;
            s = RowChangCiFind["Year"].ToString() + "年" + RowChangCiFind["Month"].ToString() + "月" + RowChangCiFind["Day"].ToString() + "日" + RowChangCiFind["Begin"].ToString() + "--" + RowChangCiFind["End"].ToString();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);



            rect.Offset(-20, fY - 1);
            rect.Width = 25;

            s = "考试科目:";
            myGraphics.DrawString(s, normalFontHei, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(20, 0);
            rect.Width = 68;
            s = RowChangCiFind["KeMu"].ToString();
            myGraphics.DrawString(s, normalFont, new SolidBrush(Color.Black), rect, myStringFormat);
           
            // Lines under the practical block and at the table bottom, completing the bordered
            // table.
            myGraphics.DrawLine(myPen, marginLeft + 21, marginTop + 96, marginLeft + 121, marginTop + 96);//单行划线
            myGraphics.DrawLine(myPen, marginLeft + 21, marginTop + 131, marginLeft + 121, marginTop + 131);//单行划线


            //考生须知
            myStringFormat.Alignment = StringAlignment.Center;
            // The notices heading is centred across 140 mm. Each notice line below then starts 6
            // mm under the one before, in the 4 mm font passed in.
            rect.Offset(-35, 10);
            rect.Width = 140;
            s = "考生须知\n";
            myGraphics.DrawString(s, titleFontNormal, new SolidBrush(Color.Black), rect, myStringFormat);
            myStringFormat.Alignment = StringAlignment.Near;
            myStringFormat.LineAlignment = StringAlignment.Near;
            rect.Offset(0, 8);
            rect.Width = 148;
            fY = 6;
            s = "\0\0\0\0１、岗位操作技能考核时请按要求携带准考证、身份证和考核所需用品，";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "并按规定参加考核。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "\0\0\0\0２、理论考试开始前１５分钟应考人员凭准考证和身份证进入考场，两证";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "不齐全者不得入场；对号入座后将准考证和身份证放在桌子右上角，以备查对。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "\0\0\0\0３、应试时，须携带蓝、黑色字迹钢笔（签字笔、圆珠笔）、２Ｂ铅笔、";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "卷笔刀、橡皮，不得使用修正液（带）。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "\0\0\0\0４、考试开考３０分钟后，应考人员不得入场，开考后至考试结束前不得";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "交卷出场，考试结束后方可离开考场。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "\0\0\0\0５、应考人员在答卷前必须在规定的位置，准确填涂姓名、准考证号、试";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "卷编号等信息，不得超过装订线，不得做任何标记。填写错误的，本人更改后，";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "须请监考人员核对并签名，否则，成绩作废。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "\0\0\0\0６、考试期间，须严格遵守考场纪律，服从考场管理。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "\0\0\0\0７、禁止携带任何书籍、资料、通讯工具和具有收录、储存、记忆功能的";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "电子工具进入考场。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "\0\0\0\0８、考试结束信号发出后，考生应当立即停止答卷，将题本、答题纸和答";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "题卡反扣在自己座号的桌面上，经监考人员允许后方可离开考场。考生不得将";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);
            rect.Offset(0, fY);
            s = "题本、答题纸、答题卡或草稿纸带出考场。";
            myGraphics.DrawString(s, itemFont, new SolidBrush(Color.Black), rect, myStringFormat);

   
        }
    }
}
