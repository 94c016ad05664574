/*
 * Runs a photo dialog that links a camera session, live preview and capture to a person record
 * found in an OleDb database. A person is found by name or ID, by workplace, grade and work type
 * filters, or by reading an ID card. Entering a grid row fills the read-only fields and sets
 * BianHao, which names the photo file databasePath + ID + ".JPG". The camera path runs bSession
 * (open the session and load Av, Tv, ISO and WB), then bLiveView (start preview and enable
 * capture), then btnCapture, after which ImageAcquired reloads the saved file into pictureBox2. A
 * separate export makes the photo flag match the files on disk and writes people without photos to
 * an Excel sheet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace gongkao2008
{
    /// <summary>
    /// 数码拍照窗体。
    /// </summary>
    public class TakePhotoEDSDK : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button bRefresh;
        private System.Windows.Forms.ComboBox cboDevices;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tSex;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tDanWei;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tShenFenZH;
        private System.Windows.Forms.TextBox tApplyGongZhong;
        private System.Windows.Forms.TextBox tApplyGrade;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tCondition;
        private System.Windows.Forms.Button bLookfor;
        private System.Windows.Forms.Button bConfirmWorkplace;
        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.Button bOutputInfo;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Width and height of the live view box that each frame is fitted into; the constructor
        /// overwrites these starting values of 640 and 480 with LiveViewPicBox's real size.
        /// </summary>
        private int LVBw = 640;
        private int LVBh = 480;
        public System.Windows.Forms.PictureBox LiveViewPicBox;
        /// <summary>
        /// One command serves every query and update in this form, and Load sets its Connection, so
        /// no query can run before the form loads. Each handler overwrites CommandText and clears
        /// Parameters, because OleDb binds '?' markers by position.
        /// </summary>
        private System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
        /// <summary>
        /// Its SelectCommand is set to cmd in Load, so each Fill runs whatever cmd holds at that
        /// moment.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();
        private System.Windows.Forms.Button bReadCard;
        private System.Windows.Forms.Button bLiveView;
        private System.Windows.Forms.GroupBox SettingsGroupBox;
        private System.Windows.Forms.ProgressBar MainProgressBar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ISOCoBox;
        private System.Windows.Forms.ComboBox TvCoBox;
        private System.Windows.Forms.ComboBox AvCoBox;
        private System.Windows.Forms.Button bSession;
        /// <summary>
        /// Wraps the camera SDK; the constructor subscribes to its events and FormClosing disposes
        /// it.
        /// </summary>
        private EDSDKLib.SDKHandler CameraHandler;
        /// <summary>
        /// Raw property codes read when the session opens; the combo boxes hold their display
        /// strings, which are turned back into codes through CameraValues when the user picks one.
        /// </summary>
        private System.Collections.Generic.List<int> AvList;
        private System.Collections.Generic.List<int> TvList;
        private System.Collections.Generic.List<int> ISOList;
        /// <summary>
        /// Cameras from the last refresh; cboDevices lists them in the same order, so a combo index
        /// is also a list index.
        /// </summary>
        private System.Collections.Generic.List<EDSDKLib.Camera> CamList;
        /// <summary>
        /// Workplace picker hosted inside GetWorkplacePanel by Load; its PreCode becomes
        /// WorkplaceHeadCode.
        /// </summary>
        private GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        /// <summary>
        /// Load binds this table to cApplyGrade, so clearing and refilling it updates the combo,
        /// and a row index equals the combo index, which bConfirm relies on.
        /// </summary>
        private System.Data.DataTable gradeTable = new System.Data.DataTable();
        /// <summary>
        /// Bound to cApplyWorktype in the same way, and looked up by SelectedIndex in bConfirm.
        /// </summary>
        private System.Data.DataTable worktypeTable = new System.Data.DataTable();
        /// <summary>
        /// Backs dataGridView1; every search clears and refills this one table instead of making a
        /// new one.
        /// </summary>
        private System.Data.DataTable infoTable = new System.Data.DataTable();
        private System.Windows.Forms.ComboBox WBCoBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button FocusFar3Button;
        private System.Windows.Forms.Button FocusFar2Button;
        private System.Windows.Forms.Button FocusFar1Button;
        private System.Windows.Forms.Button FocusNear1Button;
        private System.Windows.Forms.Button FocusNear2Button;
        private System.Windows.Forms.Button FocusNear3Button;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// ID of the person in the current grid row and the file name stem of the photo that
        /// capture writes and ImageAcquired reads; it stays empty until a row is entered.
        /// </summary>
        private string BianHao="";
        /// <summary>
        /// The designer controls must exist before the SDK events are hooked, because the handlers
        /// touch them. RefreshCamera runs last, so the device list is filled as soon as the form is
        /// built.
        /// </summary>
        public TakePhotoEDSDK()
        {
             InitializeComponent();
             CameraHandler = new EDSDKLib.SDKHandler();

            // CameraAdded rebuilds the device list when a camera appears; shutdown closes the
            // session and resets the camera controls.
            CameraHandler.CameraAdded += new EDSDKLib.SDKHandler.CameraAddedHandler(SDK_CameraAdded);
            CameraHandler.LiveViewUpdated += new EDSDKLib.SDKHandler.StreamUpdate(SDK_LiveViewUpdated);
            CameraHandler.ProgressChanged += new EDSDKLib.SDKHandler.ProgressHandler(SDK_ProgressChanged);
            CameraHandler.ImageAcquired += new EDSDKLib.SDKHandler.ImageAcquiredEventHandler(camera_ImageAcquired);
            CameraHandler.CameraHasShutdown += new EventHandler(SDK_CameraHasShutdown);
            

            //相机标志宽高
            LVBw = LiveViewPicBox.Width;
            LVBh = LiveViewPicBox.Height;
            //初始化相机列表
            RefreshCamera();

        }

        /// <summary>
        /// 清理所有正在使用的资源。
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
        /// Designer layout. The capture and preview buttons start disabled and only OpenSession and
        /// bLiveView_Click enable them; the focus buttons and bRefresh start hidden. WBCoBox's item
        /// order is fixed here and must match both white balance switches, which map index 0 to 7
        /// onto Auto through Shade. LiveViewPicBox is 640 by 480 and carries the mouse handlers
        /// that drag the framing box; the grid is read-only, and RowEnter loads the person in the
        /// entered row.
        /// </summary>
        private void InitializeComponent()
        {
            this.bBack = new System.Windows.Forms.Button();
            this.btnCapture = new System.Windows.Forms.Button();
            this.bRefresh = new System.Windows.Forms.Button();
            this.cboDevices = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tSex = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tDanWei = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tShenFenZH = new System.Windows.Forms.TextBox();
            this.tApplyGongZhong = new System.Windows.Forms.TextBox();
            this.tApplyGrade = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tCondition = new System.Windows.Forms.TextBox();
            this.bLookfor = new System.Windows.Forms.Button();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.bOutputInfo = new System.Windows.Forms.Button();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.LiveViewPicBox = new System.Windows.Forms.PictureBox();
            this.bReadCard = new System.Windows.Forms.Button();
            this.bLiveView = new System.Windows.Forms.Button();
            this.SettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.WBCoBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.MainProgressBar = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ISOCoBox = new System.Windows.Forms.ComboBox();
            this.TvCoBox = new System.Windows.Forms.ComboBox();
            this.AvCoBox = new System.Windows.Forms.ComboBox();
            this.bSession = new System.Windows.Forms.Button();
            this.FocusFar3Button = new System.Windows.Forms.Button();
            this.FocusFar2Button = new System.Windows.Forms.Button();
            this.FocusFar1Button = new System.Windows.Forms.Button();
            this.FocusNear1Button = new System.Windows.Forms.Button();
            this.FocusNear2Button = new System.Windows.Forms.Button();
            this.FocusNear3Button = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LiveViewPicBox)).BeginInit();
            this.SettingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bBack
            // 
            this.bBack.BackColor = System.Drawing.SystemColors.Control;
            this.bBack.Location = new System.Drawing.Point(277, 44);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(87, 66);
            this.bBack.TabIndex = 91;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = false;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.Enabled = false;
            this.btnCapture.Location = new System.Drawing.Point(95, 44);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(85, 66);
            this.btnCapture.TabIndex = 90;
            this.btnCapture.Text = "拍照";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Location = new System.Drawing.Point(390, 272);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(128, 30);
            this.bRefresh.TabIndex = 88;
            this.bRefresh.Text = "刷新相机列表";
            this.bRefresh.UseVisualStyleBackColor = true;
            this.bRefresh.Visible = false;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // cboDevices
            // 
            this.cboDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDevices.FormattingEnabled = true;
            this.cboDevices.Location = new System.Drawing.Point(90, 12);
            this.cboDevices.Margin = new System.Windows.Forms.Padding(4);
            this.cboDevices.Name = "cboDevices";
            this.cboDevices.Size = new System.Drawing.Size(138, 24);
            this.cboDevices.TabIndex = 86;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pictureBox2.Location = new System.Drawing.Point(220, 117);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(95, 144);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 85;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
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
            this.panel1.Location = new System.Drawing.Point(12, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 145);
            this.panel1.TabIndex = 93;
            // 
            // tName
            // 
            this.tName.Location = new System.Drawing.Point(103, 12);
            this.tName.Name = "tName";
            this.tName.ReadOnly = true;
            this.tName.Size = new System.Drawing.Size(98, 26);
            this.tName.TabIndex = 44;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(25, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 16);
            this.label13.TabIndex = 55;
            this.label13.Text = "姓名";
            // 
            // tSex
            // 
            this.tSex.Location = new System.Drawing.Point(252, 12);
            this.tSex.Name = "tSex";
            this.tSex.ReadOnly = true;
            this.tSex.Size = new System.Drawing.Size(64, 26);
            this.tSex.TabIndex = 50;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(207, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 16);
            this.label14.TabIndex = 56;
            this.label14.Text = "性别";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(375, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 16);
            this.label15.TabIndex = 57;
            this.label15.Text = "所属单位";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(25, 73);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 16);
            this.label16.TabIndex = 58;
            this.label16.Text = "申报工种";
            // 
            // tDanWei
            // 
            this.tDanWei.Location = new System.Drawing.Point(409, 61);
            this.tDanWei.Name = "tDanWei";
            this.tDanWei.ReadOnly = true;
            this.tDanWei.Size = new System.Drawing.Size(213, 26);
            this.tDanWei.TabIndex = 54;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(25, 105);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 16);
            this.label17.TabIndex = 59;
            this.label17.Text = "申报级别";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(25, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 16);
            this.label18.TabIndex = 60;
            this.label18.Text = "身份证号";
            // 
            // tShenFenZH
            // 
            this.tShenFenZH.Location = new System.Drawing.Point(103, 41);
            this.tShenFenZH.Name = "tShenFenZH";
            this.tShenFenZH.ReadOnly = true;
            this.tShenFenZH.Size = new System.Drawing.Size(213, 26);
            this.tShenFenZH.TabIndex = 51;
            // 
            // tApplyGongZhong
            // 
            this.tApplyGongZhong.Location = new System.Drawing.Point(103, 70);
            this.tApplyGongZhong.Name = "tApplyGongZhong";
            this.tApplyGongZhong.ReadOnly = true;
            this.tApplyGongZhong.Size = new System.Drawing.Size(213, 26);
            this.tApplyGongZhong.TabIndex = 53;
            // 
            // tApplyGrade
            // 
            this.tApplyGrade.Location = new System.Drawing.Point(103, 102);
            this.tApplyGrade.Name = "tApplyGrade";
            this.tApplyGrade.ReadOnly = true;
            this.tApplyGrade.Size = new System.Drawing.Size(213, 26);
            this.tApplyGrade.TabIndex = 52;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel2.Controls.Add(this.tCondition);
            this.panel2.Controls.Add(this.bLookfor);
            this.panel2.Location = new System.Drawing.Point(0, 423);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(372, 50);
            this.panel2.TabIndex = 94;
            // 
            // tCondition
            // 
            this.tCondition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tCondition.Location = new System.Drawing.Point(10, 16);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(178, 26);
            this.tCondition.TabIndex = 71;
            // 
            // bLookfor
            // 
            this.bLookfor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bLookfor.BackColor = System.Drawing.Color.Gainsboro;
            this.bLookfor.Location = new System.Drawing.Point(221, 12);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new System.Drawing.Size(97, 30);
            this.bLookfor.TabIndex = 70;
            this.bLookfor.Text = "直接查找";
            this.bLookfor.UseVisualStyleBackColor = false;
            this.bLookfor.Click += new System.EventHandler(this.bLookfor_Click);
            // 
            // bConfirmWorkplace
            // 
            this.bConfirmWorkplace.BackColor = System.Drawing.SystemColors.Control;
            this.bConfirmWorkplace.Location = new System.Drawing.Point(819, 482);
            this.bConfirmWorkplace.Name = "bConfirmWorkplace";
            this.bConfirmWorkplace.Size = new System.Drawing.Size(93, 30);
            this.bConfirmWorkplace.TabIndex = 95;
            this.bConfirmWorkplace.Text = "选定单位";
            this.bConfirmWorkplace.UseVisualStyleBackColor = false;
            this.bConfirmWorkplace.Click += new System.EventHandler(this.bConfirmWorkplace_Click);
            // 
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 481);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(1019, 31);
            this.GetWorkplacePanel.TabIndex = 96;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.bConfirm);
            this.panel3.Controls.Add(this.bOutputInfo);
            this.panel3.Controls.Add(this.cApplyGrade);
            this.panel3.Controls.Add(this.cApplyWorktype);
            this.panel3.Location = new System.Drawing.Point(0, 512);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1019, 45);
            this.panel3.TabIndex = 98;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(218, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 10;
            this.label10.Text = "申报工种";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 8;
            this.label11.Text = "申报级别";
            // 
            // bConfirm
            // 
            this.bConfirm.BackColor = System.Drawing.SystemColors.Control;
            this.bConfirm.Location = new System.Drawing.Point(579, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(78, 30);
            this.bConfirm.TabIndex = 12;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = false;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // bOutputInfo
            // 
            this.bOutputInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOutputInfo.BackColor = System.Drawing.SystemColors.Control;
            this.bOutputInfo.Location = new System.Drawing.Point(683, 9);
            this.bOutputInfo.Name = "bOutputInfo";
            this.bOutputInfo.Size = new System.Drawing.Size(160, 30);
            this.bOutputInfo.TabIndex = 75;
            this.bOutputInfo.Text = "导出无照片人员信息";
            this.bOutputInfo.UseVisualStyleBackColor = false;
            this.bOutputInfo.Click += new System.EventHandler(this.bOutputInfo_Click);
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
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 558);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1019, 145);
            this.dataGridView1.TabIndex = 97;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // LiveViewPicBox
            // 
            this.LiveViewPicBox.BackColor = System.Drawing.SystemColors.Control;
            this.LiveViewPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LiveViewPicBox.Location = new System.Drawing.Point(378, 0);
            this.LiveViewPicBox.Name = "LiveViewPicBox";
            this.LiveViewPicBox.Size = new System.Drawing.Size(640, 480);
            this.LiveViewPicBox.TabIndex = 99;
            this.LiveViewPicBox.TabStop = false;
            this.LiveViewPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LiveViewPicBox_MouseDown);
            this.LiveViewPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LiveViewPicBox_MouseMove);
            // 
            // bReadCard
            // 
            this.bReadCard.Location = new System.Drawing.Point(186, 44);
            this.bReadCard.Name = "bReadCard";
            this.bReadCard.Size = new System.Drawing.Size(85, 66);
            this.bReadCard.TabIndex = 100;
            this.bReadCard.Text = "读身份证";
            this.bReadCard.UseVisualStyleBackColor = true;
            this.bReadCard.Click += new System.EventHandler(this.bReadCard_Click);
            // 
            // bLiveView
            // 
            this.bLiveView.Enabled = false;
            this.bLiveView.Location = new System.Drawing.Point(7, 44);
            this.bLiveView.Name = "bLiveView";
            this.bLiveView.Size = new System.Drawing.Size(85, 66);
            this.bLiveView.TabIndex = 101;
            this.bLiveView.Text = "预览";
            this.bLiveView.UseVisualStyleBackColor = true;
            this.bLiveView.Click += new System.EventHandler(this.bLiveView_Click);
            // 
            // SettingsGroupBox
            // 
            this.SettingsGroupBox.Controls.Add(this.WBCoBox);
            this.SettingsGroupBox.Controls.Add(this.label5);
            this.SettingsGroupBox.Controls.Add(this.MainProgressBar);
            this.SettingsGroupBox.Controls.Add(this.label3);
            this.SettingsGroupBox.Controls.Add(this.label2);
            this.SettingsGroupBox.Controls.Add(this.label1);
            this.SettingsGroupBox.Controls.Add(this.ISOCoBox);
            this.SettingsGroupBox.Controls.Add(this.TvCoBox);
            this.SettingsGroupBox.Controls.Add(this.AvCoBox);
            this.SettingsGroupBox.Location = new System.Drawing.Point(28, 117);
            this.SettingsGroupBox.Name = "SettingsGroupBox";
            this.SettingsGroupBox.Size = new System.Drawing.Size(159, 144);
            this.SettingsGroupBox.TabIndex = 102;
            this.SettingsGroupBox.TabStop = false;
            this.SettingsGroupBox.Text = "相机属性";
            // 
            // WBCoBox
            // 
            this.WBCoBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WBCoBox.FormattingEnabled = true;
            this.WBCoBox.Items.AddRange(new object[] {
            "Auto",
            "Daylight",
            "Cloudy",
            "Tungsten",
            "Fluorescent",
            "Strobe",
            "White Paper",
            "Shade"});
            this.WBCoBox.Location = new System.Drawing.Point(6, 92);
            this.WBCoBox.Name = "WBCoBox";
            this.WBCoBox.Size = new System.Drawing.Size(110, 24);
            this.WBCoBox.TabIndex = 10;
            this.WBCoBox.SelectedIndexChanged += new System.EventHandler(this.WBCoBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(122, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "WB";
            // 
            // MainProgressBar
            // 
            this.MainProgressBar.Location = new System.Drawing.Point(6, 120);
            this.MainProgressBar.Name = "MainProgressBar";
            this.MainProgressBar.Size = new System.Drawing.Size(130, 18);
            this.MainProgressBar.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(106, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "ISO";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(106, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Tv";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(106, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Av";
            // 
            // ISOCoBox
            // 
            this.ISOCoBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ISOCoBox.FormattingEnabled = true;
            this.ISOCoBox.Location = new System.Drawing.Point(6, 67);
            this.ISOCoBox.Name = "ISOCoBox";
            this.ISOCoBox.Size = new System.Drawing.Size(94, 24);
            this.ISOCoBox.TabIndex = 0;
            this.ISOCoBox.SelectedIndexChanged += new System.EventHandler(this.ISOCoBox_SelectedIndexChanged);
            // 
            // TvCoBox
            // 
            this.TvCoBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TvCoBox.FormattingEnabled = true;
            this.TvCoBox.Location = new System.Drawing.Point(6, 42);
            this.TvCoBox.Name = "TvCoBox";
            this.TvCoBox.Size = new System.Drawing.Size(94, 24);
            this.TvCoBox.TabIndex = 0;
            this.TvCoBox.SelectedIndexChanged += new System.EventHandler(this.TvCoBox_SelectedIndexChanged);
            // 
            // AvCoBox
            // 
            this.AvCoBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AvCoBox.FormattingEnabled = true;
            this.AvCoBox.Location = new System.Drawing.Point(6, 18);
            this.AvCoBox.Name = "AvCoBox";
            this.AvCoBox.Size = new System.Drawing.Size(94, 24);
            this.AvCoBox.TabIndex = 0;
            this.AvCoBox.SelectedIndexChanged += new System.EventHandler(this.AvCoBox_SelectedIndexChanged);
            // 
            // bSession
            // 
            this.bSession.Location = new System.Drawing.Point(237, 8);
            this.bSession.Name = "bSession";
            this.bSession.Size = new System.Drawing.Size(127, 30);
            this.bSession.TabIndex = 103;
            this.bSession.Text = "连接相机";
            this.bSession.UseVisualStyleBackColor = true;
            this.bSession.Click += new System.EventHandler(this.bSession_Click);
            // 
            // FocusFar3Button
            // 
            this.FocusFar3Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusFar3Button.Location = new System.Drawing.Point(344, 204);
            this.FocusFar3Button.Name = "FocusFar3Button";
            this.FocusFar3Button.Size = new System.Drawing.Size(28, 21);
            this.FocusFar3Button.TabIndex = 107;
            this.FocusFar3Button.Text = ">>>";
            this.FocusFar3Button.UseVisualStyleBackColor = true;
            this.FocusFar3Button.Visible = false;
            this.FocusFar3Button.Click += new System.EventHandler(this.FocusFar3Button_Click);
            // 
            // FocusFar2Button
            // 
            this.FocusFar2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusFar2Button.Location = new System.Drawing.Point(344, 177);
            this.FocusFar2Button.Name = "FocusFar2Button";
            this.FocusFar2Button.Size = new System.Drawing.Size(28, 21);
            this.FocusFar2Button.TabIndex = 108;
            this.FocusFar2Button.Text = ">>";
            this.FocusFar2Button.UseVisualStyleBackColor = true;
            this.FocusFar2Button.Visible = false;
            this.FocusFar2Button.Click += new System.EventHandler(this.FocusFar2Button_Click);
            // 
            // FocusFar1Button
            // 
            this.FocusFar1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusFar1Button.Location = new System.Drawing.Point(344, 150);
            this.FocusFar1Button.Name = "FocusFar1Button";
            this.FocusFar1Button.Size = new System.Drawing.Size(28, 21);
            this.FocusFar1Button.TabIndex = 109;
            this.FocusFar1Button.Text = ">";
            this.FocusFar1Button.UseVisualStyleBackColor = true;
            this.FocusFar1Button.Visible = false;
            this.FocusFar1Button.Click += new System.EventHandler(this.FocusFar1Button_Click);
            // 
            // FocusNear1Button
            // 
            this.FocusNear1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusNear1Button.Location = new System.Drawing.Point(344, 123);
            this.FocusNear1Button.Name = "FocusNear1Button";
            this.FocusNear1Button.Size = new System.Drawing.Size(28, 21);
            this.FocusNear1Button.TabIndex = 104;
            this.FocusNear1Button.Text = "<";
            this.FocusNear1Button.UseVisualStyleBackColor = true;
            this.FocusNear1Button.Visible = false;
            this.FocusNear1Button.Click += new System.EventHandler(this.FocusNear1Button_Click);
            // 
            // FocusNear2Button
            // 
            this.FocusNear2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusNear2Button.Location = new System.Drawing.Point(344, 96);
            this.FocusNear2Button.Name = "FocusNear2Button";
            this.FocusNear2Button.Size = new System.Drawing.Size(28, 21);
            this.FocusNear2Button.TabIndex = 105;
            this.FocusNear2Button.Text = "<<";
            this.FocusNear2Button.UseVisualStyleBackColor = true;
            this.FocusNear2Button.Visible = false;
            this.FocusNear2Button.Click += new System.EventHandler(this.FocusNear2Button_Click);
            // 
            // FocusNear3Button
            // 
            this.FocusNear3Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusNear3Button.Location = new System.Drawing.Point(344, 69);
            this.FocusNear3Button.Name = "FocusNear3Button";
            this.FocusNear3Button.Size = new System.Drawing.Size(28, 21);
            this.FocusNear3Button.TabIndex = 106;
            this.FocusNear3Button.Text = "<<<";
            this.FocusNear3Button.UseVisualStyleBackColor = true;
            this.FocusNear3Button.Visible = false;
            this.FocusNear3Button.Click += new System.EventHandler(this.FocusNear3Button_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 16);
            this.label4.TabIndex = 110;
            this.label4.Text = "相机列表";
            // 
            // TakePhotoEDSDK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 702);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FocusFar3Button);
            this.Controls.Add(this.FocusFar2Button);
            this.Controls.Add(this.FocusFar1Button);
            this.Controls.Add(this.FocusNear1Button);
            this.Controls.Add(this.FocusNear2Button);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.FocusNear3Button);
            this.Controls.Add(this.bSession);
            this.Controls.Add(this.SettingsGroupBox);
            this.Controls.Add(this.bLiveView);
            this.Controls.Add(this.bReadCard);
            this.Controls.Add(this.LiveViewPicBox);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bConfirmWorkplace);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.bRefresh);
            this.Controls.Add(this.cboDevices);
            this.Controls.Add(this.pictureBox2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TakePhotoEDSDK";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数码拍照";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TakePhotoEDSDK_FormClosing);
            this.Load += new System.EventHandler(this.TakePhotoEDSDK_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LiveViewPicBox)).EndInit();
            this.SettingsGroupBox.ResumeLayout(false);
            this.SettingsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reloads the file named by the current BianHao into the thumbnail. The loaded image is
        /// copied into a new Bitmap and then disposed, so pictureBox2 does not keep the file open
        /// and a later retake can overwrite it. Any failure, such as the file not existing, just
        /// clears the thumbnail.
        /// </summary>
        private void camera_ImageAcquired(object sender, EDSDKLib.StreamEventArgs e)
        {
            try
            {
                Image im = Image.FromFile(String.Format("{0}{1}.JPG", mf.databasePath, BianHao));
                Bitmap nbp = new Bitmap(im);
                this.pictureBox2.Image = nbp;
                im.Dispose();
            }
            catch (Exception)
            {
                this.pictureBox2.Image = null;                
            }
        }

        /// <summary>
        /// 当设备列表有变化时被调用
        /// </summary>
        private void SDK_CameraAdded()
        {
            try
            {
                // Errors from rebuilding the list are shown in a message instead of escaping from
                // the SDK event.
                RefreshCamera();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }

        }
        /// <summary>
        /// 刷新设备列表
        /// </summary>
        private void RefreshCamera()
        {
            // The combo is rebuilt from scratch so its indexes line up one to one with CamList.
            cboDevices.Items.Clear();
            CamList = CameraHandler.GetCameraList();
            foreach (EDSDKLib.Camera cam in CamList)
            {
                cboDevices.Items.Add(cam.Info.szDeviceDescription);
            }
            // With a session open, the entry for MainCamera is reselected by matching Ref;
            // FindIndex gives -1 if that camera is gone, which leaves nothing selected. Without a
            // session the first camera is preselected; with no cameras nothing is selected, and
            // OpenSession then does nothing.
            if (CameraHandler.CameraSessionOpen)
            {
                cboDevices.SelectedIndex = CamList.FindIndex(delegate(EDSDKLib.Camera t) { return t.Ref == CameraHandler.MainCamera.Ref; });//检测index
            }
            else if (CamList.Count > 0)
            {
                cboDevices.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// LiveView的委托,写入图片流到滑块
        /// </summary>
        /// <param name="img"></param>
        private Bitmap Evf_Bmp;
        /// <summary>
        /// Size of the drawn frame inside the box after fitting; MouseMove uses it as the bounds
        /// for dragging the framing rectangle.
        /// </summary>
        private int w;
        private int h;
        /// <summary>
        /// Aspect ratios of the box and the frame, and the scale from frame pixels to screen
        /// pixels, all recomputed for every frame.
        /// </summary>
        private float LVBratio;
        private float LVration;
        private float trueRatio;
        /// <summary>
        /// Top-left corner and size of the yellow framing rectangle in box pixels; capture passes
        /// left and top to TakePhoto.
        /// </summary>
        public int left;
        public int top;
        public int height;//实时显示窗宽高
        public int width;
        /// <summary>
        /// Last mouse position in a drag, so each move shifts the rectangle by the distance since
        /// the previous accepted move.
        /// </summary>
        public int m_left;
        public int m_top;//鼠标的left和top
        /// <summary>
        /// Set after the first frame, so the rectangle is placed once and afterwards only moved by
        /// dragging.
        /// </summary>
        private bool adjusted = false;//实时显示框标志
        private float previewZoom;
        /// <summary>
        /// Draws each live view frame straight onto the box through CreateGraphics, scaled to fit
        /// while keeping its aspect ratio, then draws the framing rectangle over it. Nothing is
        /// stored in the box's Image, so the drawing lasts only until the next frame or repaint,
        /// and the frame bitmap is disposed after each draw.
        /// </summary>
        private void SDK_LiveViewUpdated(System.IO.Stream img)
        {
            try
            {
                Evf_Bmp = new Bitmap(img);
                using (Graphics g = LiveViewPicBox.CreateGraphics())
                {
                    LVBratio = LVBw / (float)LVBh;
                    LVration = Evf_Bmp.Width / (float)Evf_Bmp.Height;
                    
                    // A frame whose ratio is wider than the box's is limited by width, otherwise
                    // by height. For a 640 by 480 box (1.333) and a 960 by 640 frame (1.5): w =
                    // 640, h = 426, trueRatio = 1.5. For a 1024 by 768 frame the two ratios are
                    // equal, so the height branch runs: w = 640, h = 480, trueRatio = 1.6.
                    if (LVBratio < LVration)
                    {
                        //picturebox的比例0.67与实时图的比例0.75
                        w = LVBw;
                        h = (int)(LVBw / LVration);
                        trueRatio = Evf_Bmp.Width / (float)w;
                    }
                    else
                    {
                        w = (int)(LVBh * LVration);
                        h = LVBh;
                        trueRatio = Evf_Bmp.Height / (float)h;
                    }
                    // On the first frame only, the rectangle is set 138 wide and 209 high at left
                    // 251 and centred vertically in the drawn frame: with h = 480, top = (480 -
                    // 209) / 2 = 135 after integer division.
                    if (adjusted == false)
                    {
                        previewZoom = trueRatio;
                        int hh = h;
                        left = 251;
                        adjusted = true;
                        top = (hh-209)/2;
                        height = 209;
                        width = 138;
                    }
                    g.DrawImage(Evf_Bmp, 0, 0, w, h);
                    g.DrawRectangle(new Pen(Color.Yellow,1), left, top, width, height);
                }
                Evf_Bmp.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 当数据传输量达到100%时，进度条回复为0
        /// </summary>
        /// <param name="Progress"></param>
        private void SDK_ProgressChanged(int Progress)
        {
            try
            {
                // A finished transfer puts the bar back to 0 instead of leaving it full, so the
                // value 100 is never shown.
                if (Progress == 100)
                {
                    Progress = 0;
                }
                // The bar is set through Invoke, so the update runs on the thread that owns the
                // form.
                this.Invoke(new Action(() =>
                {
                    MainProgressBar.Value = Progress;
                }));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// 当相机无法识别时，关闭Session，等待重连
        /// </summary>
        private void SDK_CameraHasShutdown(object sender, EventArgs e)
        {
            try
            {
                // Takes the same path as the disconnect button.
                CloseSession();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 当相机无法识别时，关闭session
        /// </summary>
        private void CloseSession()
        {
            // The SDK session is closed before the controls are reset. WBCoBox keeps its fixed
            // designer items, so only the three lists filled from the SDK are cleared.
            // RefreshCamera then relists the cameras with no session open, so the first one is
            // preselected for reconnecting.
            CameraHandler.CloseSession();
            AvCoBox.Items.Clear();
            TvCoBox.Items.Clear();
            ISOCoBox.Items.Clear();
            SettingsGroupBox.Enabled = false;
            bSession.Text = "连接相机";
            btnCapture.Enabled = false;
            bLiveView.Enabled = false;
            bLiveView.Text = "预览";
            RefreshCamera();
        }

        /// <summary>
        /// 关闭主窗体时执行
        /// </summary>
        private void TakePhotoEDSDK_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The camera handler is disposed as the form closes; an error is shown in a
                // message and the close still goes ahead.
                if (CameraHandler != null)
                    CameraHandler.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 按下刷新钮刷新设备列表
        /// </summary>
        private void bRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshCamera();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 连接相机
        /// </summary>
        private void bSession_Click(object sender, EventArgs e)
        {
            try
            {
                // One button does both jobs: it closes an open session and otherwise opens one for
                // the selected camera, and each path sets the button text to match.
                if (CameraHandler.CameraSessionOpen) CloseSession();
                else
                {
                    OpenSession();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 当相机连接时执行
        /// </summary>

        private void OpenSession()
        {
            // Nothing happens when no camera is selected, for example when the list is empty.
            if (cboDevices.SelectedIndex >= 0)
            {
                CameraHandler.OpenSession(CamList[cboDevices.SelectedIndex]);//根据列表的选中参数执行
                bSession.Text = "断开连接";
                bLiveView.Enabled = true;
                string CameraDescription = CameraHandler.MainCamera.Info.szDeviceDescription;

                // A camera that is not in manual exposure mode only gets a warning; the session
                // still opens and the lists are still loaded.
                if (CameraHandler.GetSetting((uint)EDSDKLib.PropertyID.AEMode) != (uint)EDSDKLib.AEMode.Manual)
                {
                    MessageBox.Show("相机不在手动模式. 部分功能不能使用!");
                }
                // The allowed values arrive as raw codes, and each is shown as its display string
                // in the same order as the list.
                AvList = CameraHandler.GetSettingsList((uint)EDSDKLib.PropertyID.Av);
                TvList = CameraHandler.GetSettingsList((uint)EDSDKLib.PropertyID.Tv);
                ISOList = CameraHandler.GetSettingsList((uint)EDSDKLib.PropertyID.ISO);
                foreach (int Av in AvList)
                {
                    AvCoBox.Items.Add(EDSDKLib.CameraValues.AV((uint)Av));
                }
                foreach (int Tv in TvList)
                {
                    TvCoBox.Items.Add(EDSDKLib.CameraValues.TV((uint)Tv));
                }
                foreach (int IS in ISOList)
                {
                    ISOCoBox.Items.Add(EDSDKLib.CameraValues.ISO((uint)IS));
                }
                // Each combo is set to the display string of the camera's current value; IndexOf
                // gives -1 when that string is not in the list, which leaves the combo empty. A
                // valid index raises SelectedIndexChanged, so the current value is written back to
                // the camera once.
                AvCoBox.SelectedIndex = (AvCoBox.Items.IndexOf(EDSDKLib.CameraValues.AV((uint)CameraHandler.GetSetting((uint)EDSDKLib.PropertyID.Av)))); ;
                TvCoBox.SelectedIndex = (TvCoBox.Items.IndexOf(EDSDKLib.CameraValues.TV((uint)CameraHandler.GetSetting((uint)EDSDKLib.PropertyID.Tv))));
                ISOCoBox.SelectedIndex = (ISOCoBox.Items.IndexOf(EDSDKLib.CameraValues.ISO((uint)CameraHandler.GetSetting((uint)EDSDKLib.PropertyID.ISO))));

                //白平衡还要考虑相机的白平衡初始化设置问题
                int WBIndex = (int)CameraHandler.GetSetting((uint)EDSDKLib.PropertyID.WhiteBalance);
                // The current white balance code is mapped onto the designer item order, Auto at 0
                // through Shade at 7. Any other code clears the selection, and the handler's
                // default branch then writes nothing.
                switch (WBIndex)
                {
                      case (int)EDSDKLib.WhiteBalance.Auto:
				                  WBCoBox.SelectedIndex = 0;
				                  break;
			                case (int)EDSDKLib.WhiteBalance.Daylight:
				                  WBCoBox.SelectedIndex = 1;
				                  break;
			                case (int)EDSDKLib.WhiteBalance.Cloudy:
				                  WBCoBox.SelectedIndex = 2;
				                  break;
			                case (int)EDSDKLib.WhiteBalance.Tungsten:
				                  WBCoBox.SelectedIndex = 3;
				                  break;
			                case (int)EDSDKLib.WhiteBalance.Fluorescent:
                              WBCoBox.SelectedIndex = 4;
				                  break;
			                case (int)EDSDKLib.WhiteBalance.Strobe:
				                  WBCoBox.SelectedIndex = 5;
				                  break;
			                case (int)EDSDKLib.WhiteBalance.WhitePaper:
				                  WBCoBox.SelectedIndex = 6;
				                  break;
                      case (int)EDSDKLib.WhiteBalance.Shade:
				                   WBCoBox.SelectedIndex = 7;
				             break;
			                default:
				                  WBCoBox.SelectedIndex = -1;
				                  break;
			          }
                CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.SaveTo, 2);
                
                CameraHandler.SetCapacity();
                // Enabled only after every list is filled, so no setting can be changed while they
                // load.
                SettingsGroupBox.Enabled = true;
                bLiveView.Enabled = true;

            }
        }

        /// <summary>
        /// 点击预览按钮时执行
        /// </summary>
        private void bLiveView_Click(object sender, EventArgs e)
        {
            try
            {
                // IsLiveViewOn decides which way the button acts, so the button text and the
                // capture state follow the handler's own state instead of a flag kept in this
                // form.
                if (!(CameraHandler.IsLiveViewOn))
                {
                    CameraHandler.StartLiveView();
                    bLiveView.Text = "关闭预览";
                    btnCapture.Enabled = true;  //实时显示视频开启后，才允许拍摄照片
                }
                else
                {
                    CameraHandler.StopLiveView(true);
                    bLiveView.Text = "预览";
                    btnCapture.Enabled = false;  //取消实时显示视频，不允许拍摄照片
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 调整对焦
        /// </summary>
        private void FocusNear3Button_Click(object sender, EventArgs e)
        {
            try
            {
                // Near steps pass 1, 2 or 3 straight to SetFocus. The focus buttons are hidden in
                // the designer, so these handlers run only if the buttons are made visible.
                CameraHandler.SetFocus(3);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FocusNear2Button_Click(object sender, EventArgs e)
        {
            try
            {
                CameraHandler.SetFocus(2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FocusNear1Button_Click(object sender, EventArgs e)
        {
            try
            {
                CameraHandler.SetFocus(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FocusFar1Button_Click(object sender, EventArgs e)
        {
            try
            {
                // Shift binds tighter than OR, so this is 1 | (1 << 15) = 32769, step 1 with bit
                // 15 set, which is what separates the far codes from the near ones here. Far 2 and
                // Far 3 give 32770 and 32771.
                uint FarCode = 1 | 1 << 15;//按位或操作
                CameraHandler.SetFocus(FarCode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FocusFar2Button_Click(object sender, EventArgs e)
        {
            try
            {
                // 2 | 32768 = 32770.
                uint FarCode = 2 | 1 << 15;
                CameraHandler.SetFocus(FarCode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FocusFar3Button_Click(object sender, EventArgs e)
        {
            try
            {
                // 3 | 32768 = 32771.
                uint FarCode = 3 | 1 << 15;
                CameraHandler.SetFocus(FarCode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 调整视角拍照
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {
            // mf.databasePath is used as a folder prefix ending in a separator; dropping its last
            // character gives the folder itself, so a prefix ending in exam\ checks the folder
            // exam. Capture is refused when that folder is missing.
            if (!Directory.Exists(mf.databasePath.Substring(0, mf.databasePath.Length-1)))
            {
                MessageBox.Show("请在数据库文件夹下创建与数据库同名字(不带后缀.mdb)的子文件夹");
                return;
            }
            // A person must be selected first, because BianHao from that row names the photo file.
            if (this.tShenFenZH.Text.Trim() == "")
            {
                MessageBox.Show("请先选择人员信息");
                return;
            }
            // A thumbnail means a photo is already loaded for this person, so the user must
            // confirm before it is replaced.
            if (this.pictureBox2.Image != null)
            {
                string strMessageBox = string.Format("{0}的照片已存在，真的要重新拍照吗？", this.tName.Text);
                if (MessageBox.Show(this, strMessageBox, "覆盖", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            }
            try
            {
                // TakePhoto gets the folder prefix and BianHao, the same pair ImageAcquired uses
                // to read back databasePath + BianHao + .JPG, plus the framing rectangle's corner
                // in box pixels. The thumbnail is refreshed later by ImageAcquired, not here.
                CameraHandler.TakePhoto(this.mf.databasePath, BianHao,left,top);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }/// <summary>
         /// 鼠标点击图片时
         /// </summary>
        private void LiveViewPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press records the drag anchor.
            if (e.Button == MouseButtons.Left)
            {
                m_left = e.X;
                m_top = e.Y;
            }
        }

        private void LiveViewPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Inside the rectangle (strict bounds) the cursor becomes a hand, and a left drag
            // moves the rectangle by the distance from the anchor.
            if (e.X > left && e.X < left + width && e.Y > top && e.Y < top + height)
            {
                Cursor = Cursors.Hand;
                if (e.Button == MouseButtons.Left)
                {
                    // Each axis moves only if the rectangle stays strictly inside the drawn frame
                    // (0 to w, 0 to h), and the anchor advances only with an accepted move.
                    // Example: left 251, anchor 300, mouse at 310 gives left 261, which is allowed
                    // since 261 + 138 = 399 < 640; a blocked move leaves both values unchanged.
                    if (left + e.X - m_left > 0 && left + e.X - m_left + width < w)
                    {
                        left = left + e.X - m_left;
                        m_left = e.X;

                    }
                    if (top + e.Y - m_top > 0 && top + e.Y - m_top + height < h)
                    {
                        top = top + e.Y - m_top;
                        m_top = e.Y;
                    }
                }
            }
            else
            {
                Cursor = Cursors.Default;
            }
            
        }

        /// <summary>
        /// Owner form, set in Load; its conn and databasePath serve every query and every photo
        /// path.
        /// </summary>
        private MainForm mf;

        private void TakePhotoEDSDK_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm owner; otherwise mf is null and the next line
            // throws.
            mf = this.Owner as MainForm;
            cmd.Connection = mf.conn;
            // The workplace picker is a form, so TopLevel is cleared before the panel can host it
            // as a child.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = mf.conn;
            MyMenu.Show();
            da.SelectCommand = cmd;
            // With the tables bound here, bConfirmWorkplace only has to refill them.
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";
            // An empty prefix makes the later LIKE filters '%', which matches every workplace
            // until one is confirmed.
            WorkplaceHeadCode = "";
                // 因为可以直接查找身份证或姓名，所以收缩数量
                cmd.CommandText = string.Format("select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,No1,No2,No3,No4,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and (XingMing='{0}' or ShenFenZH='{0}')",
                                          "");
                cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
                // This first fill matches only rows whose name or ID equals an empty string. It
                // still gives the grid its columns, which the header renames below look up by
                // name.
                infoTable.Clear();
                da.Fill(infoTable);
                dataGridView1.DataSource = infoTable;
                // A lookup by column name throws if the query leaves that column out.
                dataGridView1.Columns["XingMing"].HeaderText = "姓名";
                dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
                dataGridView1.Columns["XingBie"].HeaderText = "性别";
                dataGridView1.Columns["KaoHao"].HeaderText = "准考证号";
                dataGridView1.Columns["ZhaoPian"].HeaderText = "照片";
                dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
                dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
                dataGridView1.Columns["No1"].HeaderText = "省辖市";
                dataGridView1.Columns["No2"].HeaderText = "县区";
                dataGridView1.Columns["No3"].HeaderText = "主管部门";
                dataGridView1.Columns["No4"].HeaderText = "所属单位";
            // With sorting off, rows stay in the order set by the query's ORDER BY.
            for (int i = 0; i <= dataGridView1.Columns.Count - 1; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Fills the read-only detail fields and BianHao from the entered row. Values are read with
        /// ToString, so a database null shows as an empty string.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dr = dataGridView1.Rows[e.RowIndex];
            tName.Text = dr.Cells["XingMing"].Value.ToString();
            tSex.Text = dr.Cells["XingBie"].Value.ToString();
            tShenFenZH.Text = dr.Cells["ShenFenZH"].Value.ToString();
            // BianHao keeps the ID exactly as stored, untrimmed, while the thumbnail lookup below
            // trims it.
            BianHao = dr.Cells["ShenFenZH"].Value.ToString();
            tApplyGrade.Text = dr.Cells["GradeName"].Value.ToString();
            tApplyGongZhong.Text = dr.Cells["Gzmc"].Value.ToString();

            // The workplace shown is the most specific level that is not blank, checked in the
            // order No4, No3, No2, then No1; for example, a blank No4 with No3 set shows No3.
            if (dr.Cells["No4"].Value.ToString().Trim() != "")
            {
                tDanWei.Text = dr.Cells["No4"].Value.ToString().Trim();
            }
            else if (dr.Cells["No3"].Value.ToString().Trim() != "")
            {
                tDanWei.Text = dr.Cells["No3"].Value.ToString().Trim();
            }
            else if (dr.Cells["No2"].Value.ToString().Trim() != "")
            {
                tDanWei.Text = dr.Cells["No2"].Value.ToString().Trim();
            }
            else
            {
                tDanWei.Text = dr.Cells["No1"].Value.ToString().Trim();
            }
            try
            {
                // The photo is copied and the loaded image disposed so the file stays unlocked. A
                // missing file clears the thumbnail, which btnCapture then treats as no photo yet.
                Image im = Image.FromFile(String.Format("{0}{1}.JPG", this.mf.databasePath, dr.Cells["ShenFenZH"].Value.ToString().Trim()));
                Bitmap nbp = new Bitmap(im);
                this.pictureBox2.Image = nbp;
                im.Dispose();
            }
            catch (Exception)
            {
                this.pictureBox2.Image = null;
            }
        }

        /// <summary>
        /// Code prefix of the chosen workplace; every workplace filter matches Information.AllCode
        /// with LIKE prefix + '%'.
        /// </summary>
        private string WorkplaceHeadCode;
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // A PreCode of 41, for example, filters on AllCode LIKE '41%'. Both tables are cleared
            // first, because Fill would otherwise add to the rows already there.
            WorkplaceHeadCode = MyMenu.PreCode;
            gradeTable.Clear();
            worktypeTable.Clear();
            cmd.CommandText = "select distinct GradeCode,GradeName from Grade,Information where Grade.GradeCode=Information.BaoKaoJBCode and Information.AllCode like ? order by Grade.GradeCode";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@AllCode", WorkplaceHeadCode + "%");
            da.Fill(gradeTable);
            // A catch-all row is appended after the real grades only when at least one exists;
            // bConfirm recognises it by its text, not by GradeCode 0.
            if (gradeTable.Rows.Count > 0)
            {
                DataRow dr = gradeTable.NewRow();
                dr["GradeCode"] = 0;
                dr["GradeName"] = "所有级别";
                gradeTable.Rows.Add(dr);
            }
            cApplyGrade.DisplayMember = "GradeName";
            cmd.CommandText = "select distinct Xgz,Gzmc from GongZhong,Information where GongZhong.Xgz=Information.BaoKaoGZCode and Information.AllCode like ? order by GongZhong.Gzmc";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@AllCode", WorkplaceHeadCode + "%");
            da.Fill(worktypeTable);
            // The catch-all work type likewise gets Xgz '000', and bConfirm matches it by its
            // text.
            if (worktypeTable.Rows.Count > 0)
            {
                DataRow dr = worktypeTable.NewRow();
                dr["Xgz"] = "000";
                dr["Gzmc"] = "所有工种";
                worktypeTable.Rows.Add(dr);
            }
            cApplyWorktype.DisplayMember = "Gzmc";
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Both combos must show a value, which needs a confirmed workplace with at least one
            // grade and one work type.
            if (cApplyGrade.Text == "" || cApplyWorktype.Text == "")
                return;
            cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,No1,No2,No3,No4,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and Information.AllCode like ?";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@AllCode", WorkplaceHeadCode + "%");
            // The grade code is written into the SQL text as a byte, so no parameter is added and
            // the '?' markers stay AllCode first, then Xgz, in the order their values are added.
            // Convert.ToByte throws for a code above 255. The selected index is the row index in
            // gradeTable because the combo is bound to that table.
            if (cApplyGrade.Text != "所有级别")
            {
                byte GradeCode = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
                cmd.CommandText += string.Format(" and BaoKaoJBCode={0}", GradeCode);
            }
            if (cApplyWorktype.Text != "所有工种")
            {
                string XGZ = worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString();
                cmd.CommandText += " and BaoKaoGZCode=?";
                cmd.Parameters.AddWithValue("@Xgz", XGZ);
            }
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bLookfor_Click(object sender, EventArgs e)
        {
            // Empty input does nothing. The trimmed text is bound twice because each '?' takes its
            // own value in order, the name first and then the ID.
            if (tCondition.Text.Trim()=="")
                return;

            // 按姓名或身份证号查找
            cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,No1,No2,No3,No4,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and (XingMing=? or ShenFenZH=?)";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@XingMing", tCondition.Text.Trim());
            cmd.Parameters.AddWithValue("@ShenFenZH", tCondition.Text.Trim());
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
        }

        /// <summary>
        /// 读入身份证时执行
        /// </summary>
        private void bReadCard_Click(object sender, EventArgs e)
        {
            // The button stays disabled during the read, and each return re-enables it.
            bReadCard.Enabled = false;
            int ret;
            string cardid = "";
            string cardname = "";

            // If the reader cannot be opened, the click just ends with no message.
            ret = Card2.OpenCardReader(1001, 0);
            if (ret != (int)ERR_CODE.CR_OK)
            {
                bReadCard.Enabled = true;
                return;
            }

            int reader_num = 10;//10次方便确保身份证读到，但可能会导致重复数据
            // CR_OK ends the loop at once. CR_NOFPRINT counts as a read and retries after a 500 ms
            // pause until ten reads are used. Any other code shows the error, closes the reader
            // and returns. The first pass skips the pause because ret still holds the result of
            // opening the reader.
            while (true)
            {
                if (ret == (int)ERR_CODE.CR_NOFPRINT)
                    System.Threading.Thread.Sleep(500);
                Card2.PERSONINFOW personmsg = new Card2.PERSONINFOW();
                string appdir = ""; // 应用程序目录
                ret = Card2.GetPersonMsgW(ref personmsg, appdir);

                if (ret == (int)ERR_CODE.CR_OK || ret == (int)ERR_CODE.CR_NOFPRINT)
                {
                    cardname = personmsg.name;
                    cardid = personmsg.cardId;
                    // Each successful read overwrites the name, the ID and the search box, which
                    // gets the name and ID run together.
                    tCondition.Text = personmsg.name + personmsg.cardId;

                    reader_num--;
                    if (reader_num > 0 && ret == (int)ERR_CODE.CR_NOFPRINT)
                    {
                        continue;
                    }
                    break;
                }
                else
                {
                    MessageBox.Show("错误代码" + ret);
                    Card2.CloseCardReader();
                    bReadCard.Enabled = true;
                    return;
                }
            }

            // Ten CR_NOFPRINT reads in a row end here: reader_num goes from 10 to 0 and the loop
            // breaks with ret still CR_NOFPRINT, so the reader is closed and the user is asked to
            // click again, with no lookup.
            if (ret == (int)ERR_CODE.CR_NOFPRINT)
            {
                ret = Card2.CloseCardReader();
                MessageBox.Show("请再次点击读入身份证");
                bReadCard.Enabled = true;
                return;
            }
            ret = Card2.CloseCardReader();
            if (ret != (int)ERR_CODE.CR_OK)
            {
                MessageBox.Show("错误代码" + ret);
                bReadCard.Enabled = true;
                return;
            }
            // 因为允许直接查找身份证或姓名，所以收缩查找结果
            cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,No1,No2,No3,No4,ChuShengSJ,BiaoTi,KaoDian,ZhaoPian from Information,BelongFor,Grade,GongZhong where Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and ShenFenZH=?";
            cmd.Parameters.Clear();
            // The lookup is by card ID only; ?? turns a null ID into an empty string.
            cmd.Parameters.AddWithValue("@ShenFenZH", cardid ?? "");
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode,Gzmc,XingMing";
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            // No match clears the detail fields and the thumbnail. Otherwise only the first row's
            // name is compared with the card, and a mismatch just warns while the rows stay shown.
            if (infoTable.Rows.Count == 0)
            {
                tName.Text = "";
                tSex.Text = "";
                tShenFenZH.Text = "";
                tApplyGrade.Text = "";
                tApplyGongZhong.Text = "";
                tDanWei.Text = "";
                this.pictureBox2.Image = null;
                MessageBox.Show("数据库中无此人信息，请确认");
            }
            else if (infoTable.Rows[0]["XingMing"].ToString() != cardname)
                MessageBox.Show("身份证上姓名和数据库中姓名不一致，请确认");


            bReadCard.Enabled = true;
        }

        /// <summary>
        /// Works in two phases. First, inside one transaction on mf.conn, which must already be
        /// open, it sets ZhaoPian on each Information row to match whether databasePath + ID + .JPG
        /// exists, and any failed update rolls the whole pass back and ends the click. Then it
        /// lists everyone still flagged false and, if there are any, writes them to an Excel
        /// workbook the user chooses.
        /// </summary>
        private void bOutputInfo_Click(object sender, EventArgs e)
        {
            this.bOutputInfo.Enabled = false;
            cmd.CommandText = "select BianHao,ShenFenZH,ZhaoPian from Information";
            cmd.Parameters.Clear();
            DataTable Table1 = new DataTable();
            // All Information rows are read before any update, so the loop works from this
            // snapshot.
            da.Fill(Table1);
            OleDbTransaction myTrans = null;
            myTrans = mf.conn.BeginTransaction();
            // The shared command is tied to the transaction so the updates below join it.
            cmd.Transaction = myTrans; 
            foreach (DataRow dr in Table1.Rows)
            {
                // 存在而未标记
                if (File.Exists(mf.databasePath + dr["ShenFenZH"].ToString() + ".JPG") && !Convert.ToBoolean(dr["ZhaoPian"]))
                {
                    // A file exists for this ID but the flag is false. The name ends in .JPG, as
                    // the camera writes it and the rest of the code reads it.
                    cmd.CommandText = "update Information set ZhaoPian=True where ShenFenZH=?";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ShenFenZH", dr["ShenFenZH"].ToString());
               try
               {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    myTrans.Rollback();
                    MessageBox.Show(ex.Message);
                    this.bOutputInfo.Enabled = true;
                    return;
                }
                }
                //如有标记但不存在
                else if (!File.Exists(mf.databasePath + dr["ShenFenZH"].ToString() + ".JPG") && Convert.ToBoolean(dr["ZhaoPian"]))
                {
                    // Flag set but the file is gone: the flag is cleared so the person shows up in
                    // the no-photo list below.
                    cmd.CommandText = "update Information set ZhaoPian=false where ShenFenZH=?";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ShenFenZH", dr["ShenFenZH"].ToString());
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        myTrans.Rollback();
                        MessageBox.Show(ex.Message);
                        this.bOutputInfo.Enabled = true;
                        return;
                    }
                }
            }
            // Rows that already match need no update; only the mismatched ones are written before
            // this single commit.
            myTrans.Commit();
            // This list asks for more columns than the other queries, among them ZhengShuHao,
            // which the export below reads from the grid.
            cmd.CommandText = string.Format("select XingMing,XingBie,ShenFenZH,KaoHao,WenHuaCD,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ,BiaoTi,KaoDian,ZhaoPian,ZhengShuHao,GongZuoSJ from Information,BelongFor,GongZhong,Grade where Information.AllCode=BelongFor.AllCode and ZhaoPian=false and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode order by No1,No2,No3,No4,XingMing");
            cmd.Parameters.Clear();
            infoTable.Clear();
            da.Fill(infoTable);
            // Mono's grid does not add the columns the fill adds to the bound table (ZhengShuHao...), so it is bound anew.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = infoTable;
            // The search box shows how many people have no photo.
            tCondition.Text = infoTable.Rows.Count.ToString(); ;
            // With nobody to export, the click ends here.
            if (dataGridView1.Rows.Count == 0)
            {
                this.bOutputInfo.Enabled = true;
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel文件格式(*.xls)|*.xls";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.ValidateNames = true;
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection cn = new OleDbConnection();
                // The chosen .xls file is opened as a database through Jet with Excel 8.0
                // properties, and each sheet acts as a table.
                cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + saveFileDialog1.FileName + "; Extended Properties=Excel 8.0;";
                OleDbCommand insert = new OleDbCommand();
                insert.Connection = cn;
                // A new file gets an Information table with the export's eleven columns. An
                // existing file is opened as it is, so it must already have that table with those
                // column names, or the first insert fails.
                if (!File.Exists(saveFileDialog1.FileName))
                {
                    cn.Open();
                    insert.CommandText = string.Format("create table Information(姓名 varchar(10),性别 char(2),身份证号 char(18),申报级别 char(8),申报工种 varchar(50),准考证号 char(16),一 varchar(20),二 varchar(50),三 varchar(50),四 varchar(50),证书号 char(10))");
                    insert.ExecuteNonQuery();
                }
                else
                {
                    cn.Open();
                }
                bool f = true;
                // Rows come from the grid, which is bound to the no-photo list just filled. Values
                // are added in the same order as the column list because OleDb binds '?' by
                // position.
                foreach (DataGridViewRow dr in this.dataGridView1.Rows)
                {
                    insert.CommandText = "insert into Information(姓名,性别,身份证号,申报级别,申报工种,准考证号,一,二,三,四,证书号) values(?,?,?,?,?,?,?,?,?,?,?)";
                    insert.Parameters.Clear();
                    insert.Parameters.AddWithValue("@XingMing", Convert.ToString(dr.Cells["XingMing"].Value));
                    insert.Parameters.AddWithValue("@XingBie", Convert.ToString(dr.Cells["XingBie"].Value));
                    insert.Parameters.AddWithValue("@ShenFenZH", Convert.ToString(dr.Cells["ShenFenZH"].Value));
                    insert.Parameters.AddWithValue("@GradeName", Convert.ToString(dr.Cells["GradeName"].Value));
                    insert.Parameters.AddWithValue("@Gzmc", Convert.ToString(dr.Cells["Gzmc"].Value));
                    insert.Parameters.AddWithValue("@KaoHao", Convert.ToString(dr.Cells["KaoHao"].Value));
                    insert.Parameters.AddWithValue("@No1", Convert.ToString(dr.Cells["No1"].Value));
                    insert.Parameters.AddWithValue("@No2", Convert.ToString(dr.Cells["No2"].Value));
                    insert.Parameters.AddWithValue("@No3", Convert.ToString(dr.Cells["No3"].Value));
                    insert.Parameters.AddWithValue("@No4", Convert.ToString(dr.Cells["No4"].Value));
                    insert.Parameters.AddWithValue("@ZhengShuHao", Convert.ToString(dr.Cells["ZhengShuHao"].Value));
                    try
                    {
                        insert.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The first failed insert shows its message and stops the loop; rows
                        // already inserted stay, and the completion message is skipped.
                        f = false;
                        MessageBox.Show(ex.Message);
                        break;
                    }
                }
                if (f)
                    MessageBox.Show("导出基本信息完成");
                // The workbook connection is closed only on this path; the button is re-enabled
                // whether or not a file was chosen.
                cn.Close();
            }
            this.bOutputInfo.Enabled = true;
        }

        /// <summary>
        /// 调整所选项目下参数
        /// </summary>
        private void AvCoBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The display string the user picked is turned back into its raw code and written to
            // the camera. This also fires when OpenSession sets the starting selection.
            try
            {
                CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.Av, EDSDKLib.CameraValues.AV((string)AvCoBox.SelectedItem));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TvCoBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same round trip for shutter speed.
                CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.Tv, EDSDKLib.CameraValues.TV((string)TvCoBox.SelectedItem));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ISOCoBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same round trip for ISO.
                CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.ISO, EDSDKLib.CameraValues.ISO((string)ISOCoBox.SelectedItem));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void WBCoBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // The index-to-value order must match WBCoBox's designer items and the reverse
                // mapping in OpenSession; index -1 from a cleared selection reaches the default
                // and changes nothing.
                switch (WBCoBox.SelectedIndex)//注意case对应index
                {
                    case 0:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.Auto);
                        break;
                    case 1:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.Daylight);
                        break;
                    case 2:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.Cloudy);
                        break;
                    case 3:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.Tungsten);
                        break;
                    case 4:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.Fluorescent);
                        break;
                    case 5:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.Strobe);
                        break;
                    case 6:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.WhitePaper);
                        break;
                    case 7:
                        CameraHandler.SetSetting((uint)EDSDKLib.PropertyID.WhiteBalance, (uint)EDSDKLib.WhiteBalance.Shade);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
