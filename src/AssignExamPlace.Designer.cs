namespace gongkao2008
{
	partial class AssignExamPlace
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

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.panel2 = new System.Windows.Forms.Panel();
			this.cApplyGongZhong = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cPeiXunDian = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bConfirm = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cApplyGrade = new System.Windows.Forms.ComboBox();
			this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.bAssign = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cExamplaceCode = new System.Windows.Forms.ComboBox();
			this.bDelete = new System.Windows.Forms.Button();
			this.bViewExamplace = new System.Windows.Forms.Button();
			this.bBack = new System.Windows.Forms.Button();
			this.cTitle = new System.Windows.Forms.ComboBox();
			this.tContidion = new System.Windows.Forms.TextBox();
			this.bLookFor = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.tRenShu = new System.Windows.Forms.TextBox();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
			this.panel2.Controls.Add(this.cApplyGongZhong);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.cPeiXunDian);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.bConfirm);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.cApplyGrade);
			this.panel2.Location = new System.Drawing.Point(0, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(803, 45);
			this.panel2.TabIndex = 40;
			// 
			// cApplyGongZhong
			// 
			this.cApplyGongZhong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cApplyGongZhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cApplyGongZhong.FormattingEnabled = true;
			this.cApplyGongZhong.Location = new System.Drawing.Point(502, 12);
			this.cApplyGongZhong.MaxDropDownItems = 16;
			this.cApplyGongZhong.Name = "cApplyGongZhong";
			this.cApplyGongZhong.Size = new System.Drawing.Size(214, 24);
			this.cApplyGongZhong.TabIndex = 15;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(424, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "申报工种";
			// 
			// cPeiXunDian
			// 
			this.cPeiXunDian.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cPeiXunDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cPeiXunDian.FormattingEnabled = true;
			this.cPeiXunDian.Location = new System.Drawing.Point(251, 12);
			this.cPeiXunDian.MaxDropDownItems = 16;
			this.cPeiXunDian.Name = "cPeiXunDian";
			this.cPeiXunDian.Size = new System.Drawing.Size(167, 24);
			this.cPeiXunDian.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(189, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "培训点";
			// 
			// bConfirm
			// 
			this.bConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bConfirm.Location = new System.Drawing.Point(722, 9);
			this.bConfirm.Name = "bConfirm";
			this.bConfirm.Size = new System.Drawing.Size(78, 30);
			this.bConfirm.TabIndex = 6;
			this.bConfirm.Text = "确定";
			this.bConfirm.UseVisualStyleBackColor = true;
			this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 10;
			this.label3.Text = "申报级别";
			// 
			// cApplyGrade
			// 
			this.cApplyGrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cApplyGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cApplyGrade.FormattingEnabled = true;
			this.cApplyGrade.Location = new System.Drawing.Point(90, 12);
			this.cApplyGrade.MaxDropDownItems = 16;
			this.cApplyGrade.Name = "cApplyGrade";
			this.cApplyGrade.Size = new System.Drawing.Size(93, 24);
			this.cApplyGrade.TabIndex = 11;
			this.cApplyGrade.SelectedIndexChanged += new System.EventHandler(this.cApplyGrade_SelectedIndexChanged);
			// 
			// GetWorkplacePanel
			// 
			this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 0);
			this.GetWorkplacePanel.Name = "GetWorkplacePanel";
			this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
			this.GetWorkplacePanel.TabIndex = 39;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(0, 144);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.Size = new System.Drawing.Size(806, 415);
			this.dataGridView1.TabIndex = 41;
			this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
			this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
			// 
			// bAssign
			// 
			this.bAssign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bAssign.Location = new System.Drawing.Point(424, 78);
			this.bAssign.Name = "bAssign";
			this.bAssign.Size = new System.Drawing.Size(78, 30);
			this.bAssign.TabIndex = 15;
			this.bAssign.Text = "分配";
			this.bAssign.UseVisualStyleBackColor = true;
			this.bAssign.Click += new System.EventHandler(this.bAssign_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 85);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 42;
			this.label2.Text = "编排标题";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(280, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 44;
			this.label4.Text = "考点代码";
			// 
			// cExamplaceCode
			// 
			this.cExamplaceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cExamplaceCode.FormattingEnabled = true;
			this.cExamplaceCode.Location = new System.Drawing.Point(358, 82);
			this.cExamplaceCode.MaxDropDownItems = 16;
			this.cExamplaceCode.Name = "cExamplaceCode";
			this.cExamplaceCode.Size = new System.Drawing.Size(60, 24);
			this.cExamplaceCode.TabIndex = 15;
			// 
			// bDelete
			// 
			this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bDelete.Location = new System.Drawing.Point(508, 78);
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(78, 30);
			this.bDelete.TabIndex = 45;
			this.bDelete.Text = "删除";
			this.bDelete.UseVisualStyleBackColor = true;
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// bViewExamplace
			// 
			this.bViewExamplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bViewExamplace.Location = new System.Drawing.Point(592, 78);
			this.bViewExamplace.Name = "bViewExamplace";
			this.bViewExamplace.Size = new System.Drawing.Size(124, 30);
			this.bViewExamplace.TabIndex = 46;
			this.bViewExamplace.Text = "查看考点分配";
			this.bViewExamplace.UseVisualStyleBackColor = true;
			this.bViewExamplace.Click += new System.EventHandler(this.bViewExamplace_Click);
			// 
			// bBack
			// 
			this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bBack.Location = new System.Drawing.Point(722, 78);
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size(78, 30);
			this.bBack.TabIndex = 47;
			this.bBack.Text = "返回";
			this.bBack.UseVisualStyleBackColor = true;
			this.bBack.Click += new System.EventHandler(this.bBack_Click);
			// 
			// cTitle
			// 
			this.cTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cTitle.FormattingEnabled = true;
			this.cTitle.Location = new System.Drawing.Point(90, 82);
			this.cTitle.MaxDropDownItems = 16;
			this.cTitle.Name = "cTitle";
			this.cTitle.Size = new System.Drawing.Size(184, 24);
			this.cTitle.TabIndex = 48;
			this.cTitle.SelectedIndexChanged += new System.EventHandler(this.cTitle_SelectedIndexChanged);
			// 
			// tContidion
			// 
			this.tContidion.Location = new System.Drawing.Point(12, 112);
			this.tContidion.Name = "tContidion";
			this.tContidion.Size = new System.Drawing.Size(262, 26);
			this.tContidion.TabIndex = 49;
			// 
			// bLookFor
			// 
			this.bLookFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bLookFor.Location = new System.Drawing.Point(280, 108);
			this.bLookFor.Name = "bLookFor";
			this.bLookFor.Size = new System.Drawing.Size(80, 30);
			this.bLookFor.TabIndex = 50;
			this.bLookFor.Text = "查找";
			this.bLookFor.UseVisualStyleBackColor = true;
			this.bLookFor.Click += new System.EventHandler(this.bLookFor_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(366, 115);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(264, 16);
			this.label6.TabIndex = 51;
			this.label6.Text = "*注:输入姓名或者身份证号直接查找";
			// 
			// tRenShu
			// 
			this.tRenShu.Location = new System.Drawing.Point(672, 112);
			this.tRenShu.Name = "tRenShu";
			this.tRenShu.ReadOnly = true;
			this.tRenShu.Size = new System.Drawing.Size(120, 26);
			this.tRenShu.TabIndex = 52;
			this.tRenShu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// AssignExamPlace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 558);
			this.Controls.Add(this.tRenShu);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.bLookFor);
			this.Controls.Add(this.tContidion);
			this.Controls.Add(this.cTitle);
			this.Controls.Add(this.bBack);
			this.Controls.Add(this.bViewExamplace);
			this.Controls.Add(this.bDelete);
			this.Controls.Add(this.cExamplaceCode);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.bAssign);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.GetWorkplacePanel);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AssignExamPlace";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "分配理论考试地点";
			this.Load += new System.EventHandler(this.AssignExamPlace_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button bConfirm;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cApplyGrade;
		public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button bAssign;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cExamplaceCode;
		private System.Windows.Forms.Button bDelete;
		private System.Windows.Forms.Button bViewExamplace;
		private System.Windows.Forms.Button bBack;
		private System.Windows.Forms.ComboBox cTitle;
		private System.Windows.Forms.ComboBox cApplyGongZhong;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cPeiXunDian;
		private System.Windows.Forms.TextBox tContidion;
		private System.Windows.Forms.Button bLookFor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tRenShu;
	}
}
