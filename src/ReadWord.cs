/*
 * Lets the user pick a .doc file, reads its whole text through Word automation and splits that
 * text into rows of a two-column table. The grid shows the table and a text box beside it shows
 * the raw text. The button handler does it all in one pass: it starts Word, copies the text, quits
 * Word, then scans the text one character at a time. Each run of non-digits becomes a XingMing
 * value and the digits after it become the KaoHao value of the same row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace gongkao2008
{
  public class ReadWord : Form
  {
    private IContainer components;
    private Button bOpenFile;
    private TextBox textBox1;
    private DataGridView dataGridView1;
    private TextBox textBox2;

    public ReadWord()
    {
      InitializeComponent();
    }
    private void bOpenFile_Click(object sender, EventArgs e)
    {
      OpenFileDialog ofdFile = new OpenFileDialog();
      ofdFile.AddExtension = true;
      ofdFile.Filter = "doc files (*.doc)|*.doc";
      ofdFile.FilterIndex = 1;

      if (ofdFile.ShowDialog() != DialogResult.OK)
        return;

      // Word's COM methods take optional arguments by reference, so Missing.Value is passed in an
      // object variable for each one left unset.
      object objNull = Missing.Value;
      object objFileName = ofdFile.FileName;
      textBox1.Text = ofdFile.FileName;

      Microsoft.Office.Interop.Word._Application objWordApplication;
      Microsoft.Office.Interop.Word._Document objWordDocument;
      string sContent = "";

      // Documents.Add uses the chosen file as the template of a new document, so the file's text
      // becomes that document's content; any failure is shown and ends the handler.
      try
      {
        //创建Word对象	
        objWordApplication = new Microsoft.Office.Interop.Word.Application();

        //添加Word文档实例
        objWordDocument = objWordApplication.Documents.Add(ref objFileName,
        ref objNull,
        ref objNull,
        ref objNull);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return;
      }

      //get the content of Word Document
      try
      {
        // Trim drops leading and trailing whitespace, including the paragraph mark Word returns at
        // the end of the text.
        sContent = objWordDocument.Content.Text.Trim();
        textBox2.Text = sContent;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return;
      }

      //close the Word Application
      try
      {
        objWordApplication.Quit(ref objNull,
        ref objNull,
        ref objNull);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return;
      }
      
      //split the content into names and exam numbers for the grid
      DataTable nDataTable = new DataTable();
      DataColumn nDataColumn = new DataColumn();
      nDataColumn.DataType = System.Type.GetType("System.String");
      nDataColumn.ColumnName = "XingMing";
      nDataTable.Columns.Add(nDataColumn);

      nDataColumn = new DataColumn();
      nDataColumn.DataType = System.Type.GetType("System.String");
      nDataColumn.ColumnName = "KaoHao";
      nDataTable.Columns.Add(nDataColumn);

      // Each buffer stores at most 50 characters. Later characters are counted but not stored, and
      // a zero character marks the end when a buffer is read back.
      char[] chrXingMing = new char[50];
      char[] chrKaoHao = new char[50];

      int i=0;
      for ( i = 0; i < 50; i++ )
      {
        chrXingMing[i] = (char)(0);
        chrKaoHao[i] = (char)(0);
      }

      // nKaoHaoFlag is 0 while name characters are collected and 1 while digits are.
      int nXingMingTempIndex = 0, nKaoHaoTempIndex = 0;
      int nKaoHaoFlag = 0;
      string tempXingMing = "";
      string tempKaoHao = "";

      char thischar;
      foreach (char thechar in sContent)
      {
        thischar = (char)thechar;
        // Spaces and line breaks are skipped everywhere, so "AB 12\r\nCD 34" is scanned as
        // "AB12CD34".
        if (thischar == ' ')
          continue;
        if (thischar == '\r')
          continue;
        if (thischar == '\n')
          continue;
        if (thischar >= '0' && thischar <= '9')
        {

          // The first digit after a name writes a zero after the name and resets its index, so the
          // next name is written from position 0. A leading digit gives an empty name.
          if (nKaoHaoFlag == 0)
          {
            if (nXingMingTempIndex < 50)
              chrXingMing[nXingMingTempIndex] = (char)(0);  //结束符
            nXingMingTempIndex = 0;
            nKaoHaoFlag = 1;
          }
          if (nKaoHaoTempIndex < 50)
            chrKaoHao[nKaoHaoTempIndex] = thischar;
          nKaoHaoTempIndex ++;
        }
        else
        {
          // The first non-digit after digits ends a pair and adds it as a row before that
          // character starts the next name; in "AB12CD34" the row (AB, 12) is added when C is
          // read.
          if (nKaoHaoFlag == 1)
          {
            if (nKaoHaoTempIndex < 50)
              chrKaoHao[nKaoHaoTempIndex] = (char)(0);    //结束符
            nKaoHaoTempIndex = 0;

            tempXingMing = "";
            tempKaoHao = "";
            int j;
            for ( j = 0; j < 50; j++ )
            {
              if (chrXingMing[j] == 0)
              {
                break;
              }
              tempXingMing += chrXingMing[j];
            }
            for ( j = 0; j < 50; j++ )
            {
              if (chrKaoHao[j] == 0)
              {
                break;
              }
              tempKaoHao += chrKaoHao[j];
            }

            DataRow dr = nDataTable.NewRow();
            dr["XingMing"] = tempXingMing;
            dr["KaoHao"] = tempKaoHao;
            nDataTable.Rows.Add(dr);  //添加表格行
            nKaoHaoFlag = 0;
          }

          if (nXingMingTempIndex < 50)
            chrXingMing[nXingMingTempIndex] = thischar;
          nXingMingTempIndex ++;

        }

      }//foreach

      // If the text ended in digits, the number is ended here. Otherwise KaoHao is emptied, so
      // trailing text gives a row with an empty KaoHao and empty content gives a row with both
      // values empty.
      if (nKaoHaoFlag == 1)
      {
        if (nKaoHaoTempIndex < 50)
          chrKaoHao[nKaoHaoTempIndex] = (char)(0);    //结束符
      }
      else
      {
        if (nXingMingTempIndex < 50)
          chrXingMing[nXingMingTempIndex] = (char)(0);  //结束符
        chrKaoHao[0] = (char)(0);
      }

      tempXingMing = "";
      tempKaoHao = "";
      for ( int k = 0; k < 50; k++ )
      {
        if (chrXingMing[k] == 0)
        {
          break;
        }
        tempXingMing += chrXingMing[k];
      }
      for ( int k = 0; k < 50; k++ )
      {
        if (chrKaoHao[k] == 0)
        {
          break;
        }
        tempKaoHao += chrKaoHao[k];
      }

      // One last row is always added: (CD, 34) in the example above.
      DataRow lastdr = nDataTable.NewRow();
      lastdr["XingMing"] = tempXingMing;
      lastdr["KaoHao"] = tempKaoHao;
      nDataTable.Rows.Add(lastdr);  //添加表格行

      // Binding replaces any table shown from an earlier file.
      dataGridView1.DataSource = nDataTable;

    }//bOpenFile_Click

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.bOpenFile = new Button();
      this.textBox1 = new TextBox();
      this.dataGridView1 = new DataGridView();
      this.textBox2 = new TextBox();
      ((ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // bOpenFile
      // 
      this.bOpenFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.bOpenFile.Location = new Point(12, 12);
      this.bOpenFile.Name = "bOpenFile";
      this.bOpenFile.Size = new Size(97, 35);
      this.bOpenFile.TabIndex = 7;
      this.bOpenFile.Text = "打开文档";
      this.bOpenFile.UseVisualStyleBackColor = true;
      this.bOpenFile.Click += new EventHandler(this.bOpenFile_Click);
      // 
      // textBox1
      // 
      this.textBox1.Location = new Point(115, 18);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new Size(667, 26);
      this.textBox1.TabIndex = 8;
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Location = new Point(-1, 53);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowTemplate.Height = 23;
      this.dataGridView1.Size = new Size(452, 507);
      this.dataGridView1.TabIndex = 9;
      // 
      // textBox2
      // 
      this.textBox2.Location = new Point(457, 53);
      this.textBox2.Multiline = true;
      this.textBox2.Name = "textBox2";
      this.textBox2.Size = new Size(325, 493);
      this.textBox2.TabIndex = 10;
      // 
      // ReadWord
      // 
      this.AutoScaleDimensions = new SizeF(8F, 16F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(794, 558);
      this.Controls.Add(this.textBox2);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.bOpenFile);
      this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Margin = new Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ReadWord";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "读取word文档";
      ((ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }
}
