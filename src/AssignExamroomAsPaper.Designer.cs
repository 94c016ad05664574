namespace gongkao2008
{
    partial class AssignExamroomAsPaper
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.bDelete = new System.Windows.Forms.Button();
            this.bEditDatabase = new System.Windows.Forms.Button();
            this.bConfirm = new System.Windows.Forms.Button();
            this.rAdd = new System.Windows.Forms.RadioButton();
            this.rNew = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cExamplaceCode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cTitle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cGrade = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tPersonNum = new System.Windows.Forms.TextBox();
            this.bNext2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.bCombineKc = new System.Windows.Forms.Button();
            this.bRefresh = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.bBack = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.bMakeZkzh = new System.Windows.Forms.Button();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.rEdit = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(767, 392);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.rEdit);
            this.tabPage1.Controls.Add(this.bDelete);
            this.tabPage1.Controls.Add(this.bEditDatabase);
            this.tabPage1.Controls.Add(this.bConfirm);
            this.tabPage1.Controls.Add(this.rAdd);
            this.tabPage1.Controls.Add(this.rNew);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cExamplaceCode);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cTitle);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cGrade);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(759, 363);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "选择编排方式";
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(369, 228);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(90, 33);
            this.bDelete.TabIndex = 11;
            this.bDelete.Text = "清除";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bEditDatabase
            // 
            this.bEditDatabase.Location = new System.Drawing.Point(467, 228);
            this.bEditDatabase.Name = "bEditDatabase";
            this.bEditDatabase.Size = new System.Drawing.Size(109, 33);
            this.bEditDatabase.TabIndex = 10;
            this.bEditDatabase.Text = "维护数据库";
            this.bEditDatabase.UseVisualStyleBackColor = true;
            this.bEditDatabase.Visible = false;
            this.bEditDatabase.Click += new System.EventHandler(this.bEditDatabase_Click);
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(230, 228);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(90, 33);
            this.bConfirm.TabIndex = 9;
            this.bConfirm.Text = "下一步";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // rAdd
            // 
            this.rAdd.AutoSize = true;
            this.rAdd.Location = new System.Drawing.Point(401, 190);
            this.rAdd.Name = "rAdd";
            this.rAdd.Size = new System.Drawing.Size(58, 20);
            this.rAdd.TabIndex = 8;
            this.rAdd.TabStop = true;
            this.rAdd.Text = "续编";
            this.rAdd.UseVisualStyleBackColor = true;
            // 
            // rNew
            // 
            this.rNew.AutoSize = true;
            this.rNew.Location = new System.Drawing.Point(305, 190);
            this.rNew.Name = "rNew";
            this.rNew.Size = new System.Drawing.Size(90, 20);
            this.rNew.TabIndex = 7;
            this.rNew.TabStop = true;
            this.rNew.Text = "重新编排";
            this.rNew.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(227, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "编排方式";
            // 
            // cExamplaceCode
            // 
            this.cExamplaceCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cExamplaceCode.FormattingEnabled = true;
            this.cExamplaceCode.Location = new System.Drawing.Point(305, 145);
            this.cExamplaceCode.Name = "cExamplaceCode";
            this.cExamplaceCode.Size = new System.Drawing.Size(109, 24);
            this.cExamplaceCode.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(227, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "考点代码";
            // 
            // cTitle
            // 
            this.cTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cTitle.FormattingEnabled = true;
            this.cTitle.Location = new System.Drawing.Point(305, 103);
            this.cTitle.Name = "cTitle";
            this.cTitle.Size = new System.Drawing.Size(252, 24);
            this.cTitle.TabIndex = 3;
            this.cTitle.SelectedIndexChanged += new System.EventHandler(this.cTitle_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(227, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "编排标题";
            // 
            // cGrade
            // 
            this.cGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cGrade.FormattingEnabled = true;
            this.cGrade.Location = new System.Drawing.Point(305, 62);
            this.cGrade.Name = "cGrade";
            this.cGrade.Size = new System.Drawing.Size(109, 24);
            this.cGrade.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(227, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "申报级别";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.tPersonNum);
            this.tabPage2.Controls.Add(this.bNext2);
            this.tabPage2.Controls.Add(this.dataGridView1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(759, 363);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "参与编排人员";
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(174, 327);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 16);
            this.label6.TabIndex = 13;
            this.label6.Text = "人";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 327);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "参与编排人数";
            // 
            // tPersonNum
            // 
            this.tPersonNum.Location = new System.Drawing.Point(118, 324);
            this.tPersonNum.Name = "tPersonNum";
            this.tPersonNum.ReadOnly = true;
            this.tPersonNum.Size = new System.Drawing.Size(50, 26);
            this.tPersonNum.TabIndex = 11;
            // 
            // bNext2
            // 
            this.bNext2.Location = new System.Drawing.Point(318, 319);
            this.bNext2.Name = "bNext2";
            this.bNext2.Size = new System.Drawing.Size(90, 33);
            this.bNext2.TabIndex = 10;
            this.bNext2.Text = "下一步";
            this.bNext2.UseVisualStyleBackColor = true;
            this.bNext2.Click += new System.EventHandler(this.bNext2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(759, 313);
            this.dataGridView1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.bCombineKc);
            this.tabPage3.Controls.Add(this.bRefresh);
            this.tabPage3.Controls.Add(this.dataGridView2);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(759, 363);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "合并考场";
            this.tabPage3.Enter += new System.EventHandler(this.tabPage3_Enter);
            // 
            // bCombineKc
            // 
            this.bCombineKc.Location = new System.Drawing.Point(393, 319);
            this.bCombineKc.Name = "bCombineKc";
            this.bCombineKc.Size = new System.Drawing.Size(90, 33);
            this.bCombineKc.TabIndex = 12;
            this.bCombineKc.Text = "下一步";
            this.bCombineKc.UseVisualStyleBackColor = true;
            this.bCombineKc.Click += new System.EventHandler(this.bCombineKc_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Location = new System.Drawing.Point(276, 319);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(90, 33);
            this.bRefresh.TabIndex = 11;
            this.bRefresh.Text = "刷新";
            this.bRefresh.UseVisualStyleBackColor = true;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(0, 0);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(759, 313);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView2_DataBindingComplete);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.bBack);
            this.tabPage4.Controls.Add(this.bSave);
            this.tabPage4.Controls.Add(this.bMakeZkzh);
            this.tabPage4.Controls.Add(this.dataGridView3);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(759, 363);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "生成准考证号";
            this.tabPage4.Enter += new System.EventHandler(this.tabPage4_Enter);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(487, 319);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(90, 33);
            this.bBack.TabIndex = 15;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(351, 319);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(90, 33);
            this.bSave.TabIndex = 14;
            this.bSave.Text = "保存";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bMakeZkzh
            // 
            this.bMakeZkzh.Location = new System.Drawing.Point(182, 319);
            this.bMakeZkzh.Name = "bMakeZkzh";
            this.bMakeZkzh.Size = new System.Drawing.Size(123, 33);
            this.bMakeZkzh.TabIndex = 13;
            this.bMakeZkzh.Text = "生成准考证号";
            this.bMakeZkzh.UseVisualStyleBackColor = true;
            this.bMakeZkzh.Click += new System.EventHandler(this.bMakeZkzh_Click);
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Location = new System.Drawing.Point(0, 0);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowTemplate.Height = 23;
            this.dataGridView3.Size = new System.Drawing.Size(759, 313);
            this.dataGridView3.TabIndex = 1;
            // 
            // rEdit
            // 
            this.rEdit.AutoSize = true;
            this.rEdit.Location = new System.Drawing.Point(465, 190);
            this.rEdit.Name = "rEdit";
            this.rEdit.Size = new System.Drawing.Size(90, 20);
            this.rEdit.TabIndex = 12;
            this.rEdit.TabStop = true;
            this.rEdit.Text = "修改考场";
            this.rEdit.UseVisualStyleBackColor = true;
            // 
            // AssignExamroomAsPaper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 388);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AssignExamroomAsPaper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编排考场";
            this.Load += new System.EventHandler(this.AssignExamroomAsPaper_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cExamplaceCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cGrade;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rAdd;
        private System.Windows.Forms.RadioButton rNew;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.Button bNext2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tPersonNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button bCombineKc;
        private System.Windows.Forms.Button bRefresh;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bMakeZkzh;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bEditDatabase;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.RadioButton rEdit;
    }
}
