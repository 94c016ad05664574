using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace gongkao2008
{
    partial class InputResult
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
            this.label1 = new System.Windows.Forms.Label();
            this.cBiaoTi = new System.Windows.Forms.ComboBox();
            this.cKaoChang = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cKaoDian = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bBack = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bEdit = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "编排标题";
            // 
            // cBiaoTi
            // 
            this.cBiaoTi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBiaoTi.FormattingEnabled = true;
            this.cBiaoTi.Location = new System.Drawing.Point(90, 15);
            this.cBiaoTi.Name = "cBiaoTi";
            this.cBiaoTi.Size = new System.Drawing.Size(358, 24);
            this.cBiaoTi.TabIndex = 1;
            this.cBiaoTi.SelectedIndexChanged += new System.EventHandler(this.cBiaoTi_SelectedIndexChanged);
            this.cBiaoTi.DropDown += new System.EventHandler(this.cBiaoTi_DropDown);
            // 
            // cKaoChang
            // 
            this.cKaoChang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cKaoChang.FormattingEnabled = true;
            this.cKaoChang.Location = new System.Drawing.Point(617, 18);
            this.cKaoChang.Name = "cKaoChang";
            this.cKaoChang.Size = new System.Drawing.Size(65, 24);
            this.cKaoChang.TabIndex = 3;
            this.cKaoChang.SelectedIndexChanged += new System.EventHandler(this.cKaoChang_SelectedIndexChanged);
            this.cKaoChang.DropDown += new System.EventHandler(this.cKaoChang_DropDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(571, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "考场";
            // 
            // cKaoDian
            // 
            this.cKaoDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cKaoDian.FormattingEnabled = true;
            this.cKaoDian.Location = new System.Drawing.Point(500, 18);
            this.cKaoDian.Name = "cKaoDian";
            this.cKaoDian.Size = new System.Drawing.Size(65, 24);
            this.cKaoDian.TabIndex = 5;
            this.cKaoDian.SelectedIndexChanged += new System.EventHandler(this.cKaoDian_SelectedIndexChanged);
            this.cKaoDian.DropDown += new System.EventHandler(this.cKaoDian_DropDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(454, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "考点";
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(693, 521);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(89, 35);
            this.bBack.TabIndex = 6;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(598, 521);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(89, 35);
            this.bPrint.TabIndex = 7;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(503, 521);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(89, 35);
            this.bSave.TabIndex = 8;
            this.bSave.Text = "保存成绩";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 521);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(256, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "说明：缺考用“/”，替考用“**”";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(-1, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(795, 470);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dataGridView1_CellParsing);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(59, 540);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(216, 16);
            this.label5.TabIndex = 11;
            this.label5.Text = "违纪用“*”并在*后录入分数";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(298, 540);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "替考用“**”";
            this.label6.Visible = false;
            // 
            // bEdit
            // 
            this.bEdit.Location = new System.Drawing.Point(408, 521);
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(89, 35);
            this.bEdit.TabIndex = 13;
            this.bEdit.Text = "修改成绩";
            this.bEdit.UseVisualStyleBackColor = true;
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(349, 45);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(346, 470);
            this.dataGridView2.TabIndex = 15;
            this.dataGridView2.Visible = false;
            // 
            // InputResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 558);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.bEdit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.cKaoDian);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cKaoChang);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cBiaoTi);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "录入成绩";
            this.Load += new System.EventHandler(this.InputResult_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InputResult_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private ComboBox cBiaoTi;
        private ComboBox cKaoChang;
        private Label label2;
        private ComboBox cKaoDian;
        private Label label3;
        private Button bBack;
        private Button bPrint;
        private Button bSave;
        private Label label4;
        private DataGridView dataGridView1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Label label5;
        private Label label6;
        private Button bEdit;
        private DataGridView dataGridView2;
    }
}
