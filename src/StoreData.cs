/*
 * Shows the Information table, read through the owner's database connection, in a grid and moves
 * its rows to and from a password-protected file. Export writes the table as XML, encodes it as
 * UTF-16 and encrypts it with AES keyed by the MD5 hash of the text box's text. It then stores a
 * four-byte length followed by the ciphertext, and import reverses each step into the same table.
 * The text box is filled with the row count on load, so that count is the password unless another
 * is typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Data.OleDb;

namespace gongkao2008
{
    public class StoreData : Form
    {
        public StoreData()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button bOutput;
        private System.Windows.Forms.Button bInput;

        private System.Data.OleDb.OleDbConnection conn;
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        private DataTable dt = new DataTable();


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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bOutput = new System.Windows.Forms.Button();
            this.bInput = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(793, 459);
            this.dataGridView1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.Location = new System.Drawing.Point(12, 465);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 26);
            this.textBox1.TabIndex = 1;
            // 
            // bOutput
            // 
            this.bOutput.Location = new System.Drawing.Point(118, 465);
            this.bOutput.Name = "bOutput";
            this.bOutput.Size = new System.Drawing.Size(75, 33);
            this.bOutput.TabIndex = 2;
            this.bOutput.Text = "导出";
            this.bOutput.UseVisualStyleBackColor = true;
            this.bOutput.Click += new System.EventHandler(this.bOutput_Click);
            // 
            // bInput
            // 
            this.bInput.Location = new System.Drawing.Point(199, 465);
            this.bInput.Name = "bInput";
            this.bInput.Size = new System.Drawing.Size(75, 33);
            this.bInput.TabIndex = 3;
            this.bInput.Text = "导入";
            this.bInput.UseVisualStyleBackColor = true;
            this.bInput.Click += new System.EventHandler(this.bInput_Click);
            // 
            // StoreData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 556);
            this.Controls.Add(this.bInput);
            this.Controls.Add(this.bOutput);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "StoreData";
            this.ShowInTaskbar = false;
            this.Text = "StoreData";
            this.Load += new System.EventHandler(this.StoreData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void StoreData_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm as its owner; otherwise f is null and reading
            // conn throws.
            MainForm f = this.Owner as MainForm;
            conn = f.conn;
            cmd.Connection = conn;
            cmd.CommandText = "select * from Information order by BianHao";

            da.SelectCommand = cmd;
            da.Fill(dt);
            dataGridView1.DataSource = dt;
            textBox1.Text = dt.Rows.Count.ToString();

            // Naming the table lets WriteXml write it, with each row as an info element that
            // ReadXml on import maps back into this table.
            dt.TableName = "info";
        }

        private void bOutput_Click(object sender, EventArgs e)
        {

            AesManaged aesm = new AesManaged();
            try
            {
                MD5 md = MD5.Create();
                // MD5 yields 16 bytes, so the key is AES-128; the same 16 bytes also serve as the
                // IV below, and import must derive both the same way from the same text.
                aesm.Key = md.ComputeHash(System.Text.Encoding.Default.GetBytes(textBox1.Text));//取密码md5构造密钥
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        
            TextWriter tw = new StringWriter();//字符串写入器，保存xml数据
            dt.WriteXml(tw);

            byte[] buf=System.Text.Encoding.Unicode.GetBytes(tw.ToString());
            tw.Close();

            // With the default PKCS7 padding the ciphertext is rounded up to whole 16-byte blocks,
            // e.g. 1000 bytes of text become 1008; the header stores this ciphertext size.
            byte[] buffer = aesm.CreateEncryptor(aesm.Key,aesm.Key).TransformFinalBlock(buf, 0, buf.Length);

                
            SaveFileDialog dia = new SaveFileDialog();
            if (dia.ShowDialog() != DialogResult.OK)
                return;
            Stream fs = new FileStream(dia.FileName, FileMode.OpenOrCreate, FileAccess.Write);
           
            // BitConverter uses the machine's byte order, so the header reads back correctly on a
            // machine with the same byte order.
            byte[] len=BitConverter.GetBytes(buffer.Length);
            fs.Write(len, 0, 4);
            fs.Write(buffer,0,buffer.Length);
       
            fs.Close();

            // Clearing the table after export also empties the bound grid.
            dt.Clear();
            MessageBox.Show("导出数据完毕" + buffer.Length.ToString());
        }

        private void bInput_Click(object sender, EventArgs e)
        {
            // Only rows are removed; the columns from the load stay, so ReadXml fills the file's
            // rows into them.
            dt.Clear();
            OpenFileDialog dia = new OpenFileDialog();
            if (dia.ShowDialog() != DialogResult.OK)
                return;
            Stream fs = new FileStream(dia.FileName, FileMode.Open, FileAccess.Read);

            byte[] buf = new byte[4];
            fs.Read(buf, 0, 4);
            int len = BitConverter.ToInt32(buf,0);
            // Rejects a header that is negative or longer than the rest of the file, e.g. a
            // 1004-byte file allows at most 1000.
            if (len < 0 || len > fs.Length - 4)
            {
                fs.Close();
                MessageBox.Show("数据文件损坏或密码错误！");
                return;
            }

            byte[] buffer = new byte[len];
            fs.Read(buffer, 0, len);
            fs.Close();

            AesManaged aesm = new AesManaged();

            MD5 md;
            try
            {
                md = MD5.Create();
                aesm.Key = md.ComputeHash(System.Text.Encoding.Default.GetBytes(textBox1.Text));//取密码md5构造密钥
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            
            // If decrypting or parsing throws, as a wrong password or a damaged file typically
            // causes, the user sees the same message either way.
            try
            {                
                byte[] bf = aesm.CreateDecryptor(aesm.Key, aesm.Key).TransformFinalBlock(buffer, 0, buffer.Length);
                TextReader tr = new StringReader(System.Text.Encoding.Unicode.GetString(bf));                
                // Mono's grid does not show all the rows read into its bound table, so it lets go of the table while they are read and is bound anew.
                dataGridView1.DataSource = null;
                dt.ReadXml(tr);
                dataGridView1.DataSource = dt;
            }
            catch (Exception)
            {
                MessageBox.Show("数据文件损坏或密码错误！");
                return;
            }
        }


    }
}
