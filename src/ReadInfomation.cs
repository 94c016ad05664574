/*
 * Reads registration cards through the OmrS/OmrG delegates, checks each card's fixed-position
 * fields, stores accepted cards in the Information table and prints the current batch as a roster
 * of 30 rows per page. buttonRead_Click gets one card string per pass and runs three checks in
 * order: Check decodes the fields into the read-only text boxes and shared code fields, CheckInfo
 * applies the grade rules to those values, and CanApply looks the person up in InfoCanntApply.
 * Only a card that passes all three is inserted, inside a transaction. Check, FindGrade,
 * FindWorktype and CheckInfo pass results to each other through shared fields, so the order of
 * their calls matters. Every stored card is stamped with the same inputTime string,
 * buttonPrint_Click selects rows by that string, and buttonReset_Click starts a new batch by
 * renewing the stamp and zeroing the counter.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace gongkao2008
{
    public partial class ReadInfomation : Form
    {
        /// <summary>
        /// Only builds the designer controls. The database and lookup setup happens in
        /// ReadInfomation_Load, which needs the form to be shown with a MainForm owner.
        /// </summary>
        public ReadInfomation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reply buffer passed to OmrG. It is always 256 bytes long, so decoding it as ASCII always
        /// gives a 256-character string, and the fixed indexes Check reads (up to 83) stay inside
        /// it.
        /// </summary>
        byte[] buffer = new byte[256];
        /// <summary>
        /// Outgoing command bytes. Each command reassigns this field from an ASCII string just
        /// before it is passed to OmrS.
        /// </summary>
        byte[] cstr = new byte[256];
        /// <summary>
        /// Send and receive delegates for the reader. Code outside this class has to assign both
        /// before the read or speed button is used, because they are invoked with no null check.
        /// </summary>
        public SelectDukaqi.OmrST OmrS;
        public SelectDukaqi.OmrGT OmrG;
        /// <summary>
        /// One command object serves every query, insert and fill in this form, and da uses it as
        /// SelectCommand. Each method therefore resets CommandText and Parameters before use, and
        /// whatever they hold is what the next da.Fill runs.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// The grade and worktype lookup tables are filled once on load and scanned by FindGrade
        /// and FindWorktype. infoTable holds the rows being printed and is cleared at each print.
        /// </summary>
        DataTable gradeTable = new DataTable();
        DataTable worktypeTable = new DataTable();
        DataTable infoTable = new DataTable();
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Closes only this form. The connection belongs to MainForm and is not closed here.
            this.Close();
        }

        /// <summary>
        /// Cards stored since the form opened or since the last reset. Its value before the
        /// increment becomes the record's InputNo, so the first card of a batch gets 0, and
        /// read-order printing sorts on it.
        /// </summary>
        int AllCard = 0;

        /// <summary>
        /// Every insert in a batch uses this one stamp, formatted by GetTimeString, and printing
        /// filters on the same string. Changing it therefore separates earlier records from later
        /// ones.
        /// </summary>
        DateTime inputTime = DateTime.Now;      //报名信息录入时间，每次重设打印后应该重新设置

        /// <summary>
        /// Taken from the owner MainForm on load. This form begins transactions on it but does not
        /// open or close it.
        /// </summary>
        OleDbConnection conn;           //数据库链接对象
        OleDbDataReader dr;         //数据库只读数据流
        MainForm mf;    //父窗体--部级成绩录入窗体
        Random autoRand;  //随机数（用于生成流水号）
        /// <summary>
        /// buttonRead_Click shows a fixed message for code 3, wrongMessage for code 4, and the
        /// whole card string for any other value.
        /// </summary>
        int wrongCode;                  //检查导入时报错代码--1:core卡 2：记分出错（管理员要求不记分） 3：该人员不能报考 4：其它
        string wrongMessage;            //检查导入时报错信息
        /// <summary>
        /// Set when card position 23 holds '1'. In that case Check skips name decoding and
        /// buttonRead_Click asks the operator to type the name instead.
        /// </summary>
        bool f_nameover;                //core卡姓名是否读取完整
        bool f_name;                    //core卡姓名中是否含有非法代码
        /// <summary>
        /// Set by Check, then read by CheckInfo and by the insert. They keep the last card's values
        /// until the next Check overwrites them.
        /// </summary>
        string nowWorktypeCode;         //当前岗位工种代码
        byte nowGradeCode;              //当前技术等级代码
        string applyWorktypeCode;       //申报工种代码
        byte applyGradeCode;            //申报级别代码
        /// <summary>
        /// Output slots of FindWorktype and FindGrade. Each successful lookup overwrites them, so a
        /// caller must read them straight after its own call.
        /// </summary>
        string worktypeName;            //岗位工种名称
        string gradeName;               //工种等级名

        /// <summary>
        /// Also written by FindWorktype, from the JiShi column. Check looks up the applied worktype
        /// after the current one, so when CheckInfo reads this flag it belongs to the applied
        /// worktype.
        /// </summary>
        bool KaiKaoGongZhong;           //申报工种是否是开考工种
        /// <summary>
        /// Set from card positions 80 and 81, where '0' gives true and any other character false.
        /// They are stored as JiaoCaiJC and JiaoCaiZY and printed as √ or ×.
        /// </summary>
        bool jichu;                     //职业道德基础知识
        bool zhuanye;                  //职业道德专业知识

        /// <summary>
        /// Runs once when the form is shown. It must complete before any card is read, because
        /// Check and CheckInfo depend on mf, conn and both lookup tables.
        /// </summary>
        private void ReadInfomation_Load(object sender, EventArgs e)
        {
            // Shows 0 at first, since AllCard starts at 0.
            this.textBoxAllPage.Text = this.AllCard.ToString();

            // 'as' gives null for an owner that is not a MainForm, and the next line would then
            // throw, so the form must be opened with a MainForm owner.
            mf = this.Owner as MainForm;

            conn = mf.conn;
            cmd.Connection = conn;

            // Grades are loaded in code order. FindGrade stops at the first row whose code
            // matches.
            cmd.CommandText = "select GradeCode,GradeName from Grade order by GradeCode";
            // Binding da to the shared cmd here means every later da.Fill in this form runs
            // whatever CommandText cmd holds at that moment.
            da.SelectCommand = cmd;
            da.Fill(gradeTable);

            // FindWorktype matches on Xgz and reads Gzmc and JiShi from these rows.
            cmd.CommandText = "select Xgz,Gzmc,Type,JiShi from GongZhong order by Xgz";
            da.Fill(worktypeTable);

            // Seeded from the current millisecond. Each stored record takes one Next() value from
            // it as RandomNum.
            autoRand = new Random(DateTime.Now.Millisecond);
            // Makes read order the default sort. That is the final else branch in
            // buttonPrint_Click.
            rAsRead.Checked = true;
        }

        /// <summary>
        /// Paging state shared by buttonPrint_Click and printDocument1_PrintPage. PrintPage
        /// advances Ye, and after the last page it resets Ye to 1 and rowNum to 0, so a preview
        /// pass and a later real print each start again from page 1.
        /// </summary>
        int Ye;           //当前print页码
        int rowNum;         //当前的数据行数-1
        int allYe;          //当前读卡数对应的打印页码

        private void comboBoxConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns the speed spinner value into a speed command and sends it. The designer limits the
        /// spinner to 1 through 7, and any other value returns without sending. For example, a
        /// value of 3 sends the ASCII bytes of "SP 3/".
        /// </summary>
        private void BConfirmSpeed_Click(object sender, EventArgs e)
        {
            int speed = Convert.ToInt32(numericUpDownSpeed.Value);

            switch (speed)
            {
                case 1:
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("SP 1/");
                        break;
                    }
                case 2:
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("SP 2/");
                        break;
                    }
                case 3:
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("SP 3/");
                        break;
                    }
                case 4:
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("SP 4/");
                        break;
                    }
                case 5:
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("SP 5/");
                        break;
                    }
                case 6:
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("SP 6/");
                        break;
                    }
                case 7:
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("SP 7/");
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

            //发送调整速度命令
            OmrS(cstr);
        }

        /// <summary>
        /// Reads cards in a loop until the reader reply is not OK, a card is rejected, the insert
        /// fails, or single-card mode stops after one card. Each pass sends a prompt, expects a
        /// reply starting with "OK", sends the scan command, and treats the next reply as the card
        /// string. By the time the loop stops in any of these handled ways, the pause command has
        /// been sent.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // Cards stored during this click only, shown in the 已读卡 box. AllCard keeps the running
            // total across clicks.
            int i = 0;
            bool success = true;
            while (success)
            {
                //发送读卡命令
                cstr = System.Text.Encoding.ASCII.GetBytes("/ ");
                // This prompt goes out before every card. The scan command below is sent only if
                // the reply to it starts with "OK".
                OmrS(cstr);

                //检查读卡命令是否成功发送
                OmrG(buffer);
                // Only the first two characters are compared. Any other reply is shown in full in
                // a message box and ends the loop.
                if (System.Text.Encoding.ASCII.GetString(buffer).Substring(0, 2) == "OK")
                {
                    //发送开始读卡命令
                    cstr = System.Text.Encoding.ASCII.GetBytes("001                                                                                                                                                                                                                  /");
                    OmrS(cstr);

                    //检查扫描是否完成
                    OmrG(buffer);
                    // The whole 256-character reply is taken as the card. Check reads fields at
                    // fixed indexes from 1 to 83.
                    String s = System.Text.Encoding.ASCII.GetString(buffer);

                    // The && chain short-circuits, and its order matters: CheckInfo reads the text
                    // boxes Check has just filled, and CanApply reads the decoded name and ID. If
                    // Check throws internally, it returns false with wrongCode 4, so neither later
                    // check runs on a half-decoded card.
                    if (Check(s) && CheckInfo() && CanApply())
                    {
                        //core卡名称不完整
                        if (f_nameover)
                        {
                            //发送暂停扫描命令
                            cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                            // The reader is paused before the modal dialog opens, so no further
                            // card is scanned while the operator types.
                            OmrS(cstr);

                            //显示姓名检测窗口并等待返回正确姓名
                            ReadInformation_InputName inputNameWindow = new ReadInformation_InputName();
                            // ShowDialog blocks this loop until the name window closes. The
                            // trimmed TName text then replaces the name box.
                            inputNameWindow.ShowDialog(this);
                            textBoxName.Text = inputNameWindow.TName.Text.Trim();

                            //补录的姓名也要检查能否报考
                            if (!CanApply())
                            {
                                // This break stores nothing for the card and leaves the reader in
                                // the paused state set above.
                                MessageBox.Show("该人员不能报考");
                                break;
                            }
                        }

                        //考生类型
                        byte stuType;
                        // Maps the applied grade code to the ExamNoCode column: 1, 2 or 3 give 1,
                        // 4 gives 2 and 5 gives 3. Check accepts only 1 to 5, so on this path the
                        // default 0 is not reached.
                        switch (applyGradeCode)
                        {
                            case 1:
                            case 2:
                            case 3:
                                {
                                    stuType = 1;
                                    break;
                                }
                            case 4:
                                {
                                    stuType = 2;
                                    break;
                                }
                            case 5:
                                {
                                    stuType = 3;
                                    break;
                                }
                            default:
                                {
                                    stuType = 0;
                                    break;
                                }
                        }

                        //将信息存入数据库
                        OleDbTransaction trans = null;
                        // The transaction covers this one insert. cmd.Transaction must be set,
                        // because OleDb will not run a command on a connection with a pending
                        // local transaction unless the command is enlisted in it.
                        trans = conn.BeginTransaction();
                        cmd.Transaction = trans;

                        // OleDb parameters are positional with '?' markers and the '@' names are
                        // not used for matching. The AddWithValue calls must therefore stay in
                        // exactly the column order listed.
                        cmd.CommandText = "insert into Information (BianHao,XingMing,XingBie,WenHuaCD,ShenFenZH,ChuShengSJ,GongZuoSJ,GongZuoNX,ZhengShuGZCode,GongZuoNowNX,ZhengShuJBCode,ZhengShuSJ,BaoKaoJBCode,BaoKaoGZCode,JiaoCaiJC,JiaoCaiZY,DanWeiJB,WorkplaceType,RandomNum,Manager,InputTime,NianCi,ExamNoCode,InputNo,AllCode,isSpecial) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        cmd.Parameters.Clear();
                        // The key joins the ten unit-code characters with the ID text. An 18-digit
                        // ID gives a 28-character key and a 15-digit ID a 25-character key, and
                        // the same unit and ID always give the same key.
                        cmd.Parameters.AddWithValue("@BianHao", s.Substring(1, 10) + textBoxIDCard.Text);
                        cmd.Parameters.AddWithValue("@XingMing", textBoxName.Text);
                        cmd.Parameters.AddWithValue("@XingBie", textBoxSex.Text);
                        cmd.Parameters.AddWithValue("@WenHuaCD", textBoxGraduade.Text);
                        cmd.Parameters.AddWithValue("@ShenFenZH", textBoxIDCard.Text);
                        cmd.Parameters.AddWithValue("@ChuShengSJ", textBoxBirthday.Text);
                        cmd.Parameters.AddWithValue("@GongZuoSJ", textBoxJoinWorkTime.Text);
                        cmd.Parameters.AddWithValue("@GongZuoNX", textBoxWorkYear.Text);
                        cmd.Parameters.AddWithValue("@ZhengShuGZCode", nowWorktypeCode);
                        cmd.Parameters.AddWithValue("@GongZuoNowNX", textBoxNowWorkYear.Text);
                        cmd.Parameters.AddWithValue("@ZhengShuJBCode", nowGradeCode);
                        cmd.Parameters.AddWithValue("@ZhengShuSJ", textBoxNowGradeDate.Text);
                        cmd.Parameters.AddWithValue("@BaoKaoJBCode", applyGradeCode);
                        cmd.Parameters.AddWithValue("@BaoKaoGZCode", applyWorktypeCode);
                        cmd.Parameters.AddWithValue("@JiaoCaiJC", jichu);
                        cmd.Parameters.AddWithValue("@JiaoCaiZY", zhuanye);
                        cmd.Parameters.AddWithValue("@DanWeiJB", textBoxWorkplaceGrade.Text);
                        cmd.Parameters.AddWithValue("@WorkplaceType", textBoxWorkplaceType.Text);
                        // One random value per stored record, drawn from the generator seeded in
                        // ReadInfomation_Load.
                        cmd.Parameters.AddWithValue("@RandomNum", autoRand.Next());
                        cmd.Parameters.AddWithValue("@Manager", mf.manager);
                        // Uses the batch stamp, not the current time. Every card stored since the
                        // last reset carries the identical string that buttonPrint_Click later
                        // filters on.
                        cmd.Parameters.AddWithValue("@InputTime", GetTimeString(inputTime));
                        cmd.Parameters.AddWithValue("@NianCi", mf.year);
                        cmd.Parameters.AddWithValue("@ExamNoCode", stuType);
                        // Taken before AllCard is incremented below, so a batch numbers its cards
                        // 0, 1, 2 and so on.
                        cmd.Parameters.AddWithValue("@InputNo", AllCard);
                        cmd.Parameters.AddWithValue("@AllCode", s.Substring(1, 10));
                        cmd.Parameters.AddWithValue("@isSpecial", checkBoxIsSpecial.Checked);

                        try
                        {
                            // If the insert fails, for example on a duplicate key, the catch rolls
                            // back, shows a message and stops reading. The card is not counted.
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            //发送暂停扫描命令
                            cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                            OmrS(cstr);

                            // The rollback happens before the message, so nothing from this card
                            // stays in the database.
                            trans.Rollback();
                            MessageBox.Show("不能存入数据库，请确认该人信息是否已存在？");
                            break;
                        }
                        // The counters change only after the commit, so they match the rows
                        // actually stored.
                        trans.Commit();

                        AllCard++;
                        this.textBoxAllPage.Text = this.AllCard.ToString();

                        i++;
                        this.textBoxReadPage.Text = i.ToString();

                        // Repaints the counters immediately. This loop runs on the UI thread, and
                        // no paint messages are handled until the click handler returns.
                        this.Update();

                        //只读一页
                        if (checkBoxIsOnePage.Checked)
                        {
                            //发送暂停扫描命令
                            cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                            OmrS(cstr);

                            // With 单张 checked, the loop ends after one card has been stored.
                            success = false;
                        }
                    }
                    else
                    {
                        //发送暂停扫描命令
                        cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                        OmrS(cstr);

                        success = false;

                        // wrongCode was set by whichever check failed. Code 1 (a bad card field)
                        // and code 2 (a rule check threw) fall to the default, which shows the
                        // whole card string.
                        switch (wrongCode)
                        {
                            case 3:
                                {
                                    MessageBox.Show("该人员不能报考");
                                    break;
                                }
                            case 4:
                                {
                                    MessageBox.Show(wrongMessage);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show(s);
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    //发送暂停扫描命令
                    cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                    OmrS(cstr);

                    success = false;
                    // Shows the full 256-byte reply decoded as ASCII.
                    MessageBox.Show(System.Text.Encoding.ASCII.GetString(buffer));
                }

            }
        }

        /// <summary>
        /// Builds year-month-day hour:minute:second text, zero-padding every part after the year to
        /// two digits. For example, month 3, day 5 and 9:07:02 give "-03-05 09:07:02" after the
        /// year. The exact text matters, because it is stored as InputTime and printing matches it
        /// as a string.
        /// </summary>
        private string GetTimeString(DateTime now)
        {
            string output = string.Empty;

            output += now.Year.ToString();
            output += '-';
            // A value below 10 gets a leading "0", so month 3 becomes "03". Values of 10 and above
            // are used as they are.
            if (now.Month < 10) output += "0" + now.Month.ToString();
            else output += now.Month.ToString();
            output += '-';
            if (now.Day < 10) output += "0" + now.Day.ToString();
            else output += now.Day.ToString();
            output += ' ';
            if (now.Hour < 10) output += "0" + now.Hour.ToString();
            else output += now.Hour.ToString();
            output += ':';
            if (now.Minute < 10) output += "0" + now.Minute.ToString();
            else output += now.Minute.ToString();
            output += ':';
            if (now.Second < 10) output += "0" + now.Second.ToString();
            else output += now.Second.ToString();

            return output;
        }

        /// <summary>
        /// Decodes one card string into the text boxes and shared code fields, painting each bad
        /// field red and each good one SystemColors.Control. It carries on after a bad field so
        /// every error shows at once. It returns false with wrongCode 1 if any field failed, or
        /// false with wrongCode 4 and the exception message if anything throws. Inside this method
        /// the parameter hides the byte-array field of the same name.
        /// </summary>
        private bool Check(string buffer)
        {
            bool result = true;         //检查结果：正确/错误
            int code;                   //当前错误码

            #region 检查代码

            // Any exception in here, such as a database error or a Convert call on text that is
            // not a number, jumps to the catch and skips every field after it.
            try
            {
                ///core卡前十位代码（单位设置）
                string belongFor = buffer.Substring(1, 10);
                //搜索单位代码
                cmd.CommandText = "select No1,No2,No3,No4 from BelongFor where AllCode=?";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@AllCode", belongFor);
                // The reader must be closed before cmd is reused. dr.Close() below does that when
                // no exception occurs.
                dr = cmd.ExecuteReader();
                // Only the first matching BelongFor row is used. It supplies the four unit names
                // shown across the top row.
                if (dr.Read())
                {
                    textBoxNo1.Text = dr[0].ToString();
                    textBoxNo2.Text = dr[1].ToString();
                    textBoxNo3.Text = dr[2].ToString();
                    textBoxNo4.Text = dr[3].ToString();
                    textBoxNo1.BackColor = SystemColors.Control;
                }
                else
                {
                    result = false;
                    textBoxNo1.Text = "单位代码错误";
                    textBoxNo1.BackColor = Color.Red;
                }
                dr.Close();

                ///core卡第11-23位代码（姓名）
                #region 姓名检测
                if (buffer[23] == '1')
                {
                    // With '1' at index 23 the name is not decoded here, and f_name is left as it
                    // was.
                    f_nameover = true;
                }
                else
                {
                    f_nameover = false;
                    f_name = false;
                    // Scans name positions 11 to 22 for the first '.' or '>'. Stopping at 19 means
                    // only two characters were filled, which is accepted if positions 19 to 22 are
                    // all '.'. A marker anywhere else flags the name. If there is no marker, code
                    // ends at 23 and three characters are decoded.
                    code = 11;
                    for (; code < 23; code++)
                        if (buffer[code] == '.' || buffer[code] == '>')
                        {
                            if (code == 19)
                            {
                                for (int i = code; i < 23; i++)
                                {
                                    // Any character other than '.' in positions 19 to 22 flags the
                                    // name, even though the first two characters are complete.
                                    if (buffer[i] != '.') f_name = true;
                                }
                                break;
                            }
                            else
                            {
                                f_name = true;
                                break;
                            }
                        }
                    // Each character takes two two-digit numbers: the first must lie in 16 to 87
                    // and the second in 1 to 94, or f_name is set. A '.' in a digit position
                    // counts as '.' - '0' = -2, so ".." gives -22 and is flagged.
                    if (((buffer[11] - '0') * 10 + (buffer[12] - '0')) > 87 || ((buffer[11] - '0') * 10 + (buffer[12] - '0')) < 16) f_name = true;
                    if (((buffer[13] - '0') * 10 + (buffer[14] - '0')) > 94 || ((buffer[13] - '0') * 10 + (buffer[14] - '0')) < 1) f_name = true;
                    if (((buffer[15] - '0') * 10 + (buffer[16] - '0')) > 87 || ((buffer[15] - '0') * 10 + (buffer[16] - '0')) < 16) f_name = true;
                    if (((buffer[17] - '0') * 10 + (buffer[18] - '0')) > 94 || ((buffer[17] - '0') * 10 + (buffer[18] - '0')) < 1) f_name = true;
                    // Bytes 4 and 5 stay 0 unless a third character is decoded below.
                    byte[] xm = new byte[6];
                    // Each pair plus 160 becomes one byte, and every two bytes form one GB2312
                    // character (line 418). A pair of 16 becomes byte 176.
                    xm[0] = Convert.ToByte(((buffer[11] - '0') * 10 + (buffer[12] - '0') + 160));
                    // A pair far out of range makes the sum fall outside 0 to 255, and
                    // Convert.ToByte then throws. For example, ">>" gives 14 * 10 + 14 + 160 =
                    // 314. The catch turns that into wrongCode 4.
                    xm[1] = Convert.ToByte(((buffer[13] - '0') * 10 + (buffer[14] - '0') + 160));
                    xm[2] = Convert.ToByte(((buffer[15] - '0') * 10 + (buffer[16] - '0') + 160));
                    xm[3] = Convert.ToByte(((buffer[17] - '0') * 10 + (buffer[18] - '0') + 160));
                    // code is 19 for a two-character name and 23 when no end marker was found. For
                    // any other stopping point the last two bytes stay 0.
                    if (code == 19)
                    {
                        xm[4] = 0;
                        xm[5] = 0;
                    }
                    else if (code == 23)
                    {
                        //姓名长度大于等于3，最后两个汉字读取
                        if (((buffer[19] - '0') * 10 + (buffer[20] - '0')) > 87 || ((buffer[19] - '0') * 10 + (buffer[20] - '0')) < 16) f_name = true;
                        if (((buffer[21] - '0') * 10 + (buffer[22] - '0')) > 94 || ((buffer[21] - '0') * 10 + (buffer[22] - '0')) < 1) f_name = true;
                        xm[4] = Convert.ToByte(((buffer[19] - '0') * 10 + (buffer[20] - '0') + 160));
                        xm[5] = Convert.ToByte(((buffer[21] - '0') * 10 + (buffer[22] - '0') + 160));
                    }
                    textBoxName.Text = System.Text.Encoding.GetEncoding("GB2312").GetString(xm);
                    if (f_name)
                    {
                        textBoxName.BackColor = Color.Red;
                        result = false;
                    }
                    else
                        textBoxName.BackColor = SystemColors.Control;

                }
                #endregion

                ///core卡第24位代码（性别）
                textBoxSex.BackColor = SystemColors.Control;
                // Only '1' and '2' are valid. Anything else shows "*" and fails the card.
                switch (buffer[24])
                {
                    case '1':
                        textBoxSex.Text = "男";
                        break;
                    case '2':
                        textBoxSex.Text = "女";
                        break;
                    default:
                        result = false;
                        textBoxSex.Text = "*";
                        textBoxSex.BackColor = Color.Red;
                        break;
                }

                ///core卡第25位代码（文化程度）
                textBoxGraduade.BackColor = SystemColors.Control;
                // The digits '0' to '7' map to eight education levels. CheckInfo compares these
                // exact strings, so the two places must stay in step.
                switch (buffer[25])
                {
                    case '0':
                        textBoxGraduade.Text = "小学以下";
                        break;
                    case '1':
                        textBoxGraduade.Text = "小学";
                        break;
                    case '2':
                        textBoxGraduade.Text = "初中";
                        break;
                    case '3':
                        textBoxGraduade.Text = "高中";
                        break;
                    case '4':
                        textBoxGraduade.Text = "中专";
                        break;
                    case '5':
                        textBoxGraduade.Text = "大专";
                        break;
                    case '6':
                        textBoxGraduade.Text = "大学本科";
                        break;
                    case '7':
                        textBoxGraduade.Text = "本科以上";
                        break;
                    default:
                        result = false;
                        textBoxGraduade.Text = "错误";
                        textBoxGraduade.BackColor = Color.Red;
                        break;
                }

                ///core卡第26-44位代码（身份证号）
                #region 检查身份证位数
                textBoxIDCard.BackColor = SystemColors.Control;
                // Uses the same end-marker scan as the name. A marker first found at 41 means a
                // 15-character ID, valid only if positions 41 to 43 are all '.'. A marker earlier
                // flags the ID. No marker leaves code at 44 and gives an 18-character ID.
                code = 26;
                for (; code < 44; code++)
                    if (buffer[code] == '.' || buffer[code] == '>')
                    {
                        if (code == 41)
                        {
                            for (int i = code; i < 44; i++)
                            {
                                if (buffer[i] != '.')
                                {
                                    textBoxIDCard.BackColor = Color.Red;
                                    result = false;
                                }
                            }
                            break;
                        }
                        else
                        {
                            textBoxIDCard.BackColor = Color.Red;
                            result = false;
                            break;
                        }
                    }
                // For example, a 15-digit ID followed by "..." stops the scan at 41 and shows
                // Substring(26, 15). Any other stopping point shows all 18 positions.
                if (code == 41)
                    textBoxIDCard.Text = buffer.Substring(26, 15);
                else
                    textBoxIDCard.Text = buffer.Substring(26, 18);
                #endregion

                ///core卡第44-50位代码（出生日期）
                #region 检查出生日期
                textBoxBirthday.BackColor = SystemColors.Control;
                // Positions 44 to 49 hold the year and month, and any marker there flags the date.
                // Position 50 decides whether a day is shown: '.' gives "YYYY.MM", otherwise
                // positions 50 and 51 are added as ".DD".
                code = 44;
                for (; code < 50; ++code)
                    if (buffer[code] == '.' || buffer[code] == '>')
                    {
                        textBoxBirthday.BackColor = Color.Red;
                        result = false;
                    }
                if (buffer[50] == '.')
                    textBoxBirthday.Text = buffer.Substring(44, 4) + '.' + buffer.Substring(48, 2);
                else
                {
                    textBoxBirthday.Text = buffer.Substring(44, 4) + '.' + buffer.Substring(48, 2) + '.' + buffer.Substring(50, 2);
                }
                // The card year is compared with the number in mf.year's first four characters
                // minus 60. A year 61 below it is flagged and one 60 below passes.
                if ((buffer[44] - '0') * 1000 + (buffer[45] - '0') * 100 + (buffer[46] - '0') * 10 + (buffer[47] - '0') < (mf.year[0] - '0') * 1000 + (mf.year[1] - '0') * 100 + (mf.year[2] - '0') * 10 + (mf.year[3] - '0') - 60)
                {
                    textBoxBirthday.BackColor = Color.Red;
                    result = false;
                }

                #endregion

                ///core卡第52-58位代码（参加工作时间）
                #region 检查参加工作时间
                textBoxJoinWorkTime.BackColor = SystemColors.Control;
                // Same layout as the birth date, shifted to positions 52 to 59, with position 58
                // deciding whether a day is shown.
                code = 52;
                for (; code < 58; ++code)
                    if (buffer[code] == '.' || buffer[code] == '>')
                    {
                        textBoxJoinWorkTime.BackColor = Color.Red;
                        result = false;
                    }
                if (buffer[58] == '.')
                    textBoxJoinWorkTime.Text = buffer.Substring(52, 4) + '.' + buffer.Substring(56, 2);
                else
                {
                    textBoxJoinWorkTime.Text = buffer.Substring(52, 4) + '.' + buffer.Substring(56, 2) + '.' + buffer.Substring(58, 2);
                }
                // Same 60-year lower bound as the birth year.
                if ((buffer[52] - '0') * 1000 + (buffer[53] - '0') * 100 + (buffer[54] - '0') * 10 + (buffer[55] - '0') < (mf.year[0] - '0') * 1000 + (mf.year[1] - '0') * 100 + (mf.year[2] - '0') * 10 + (mf.year[3] - '0') - 60)
                {
                    textBoxJoinWorkTime.BackColor = Color.Red;
                    result = false;
                }
                #endregion

                ///core卡第60-61位代码（工作年限）

                #region 检查工作年限
                if (buffer[60] == '.' || buffer[61] == '.' || buffer[60] == '>' || buffer[61] == '>')
                {
                    textBoxWorkYear.BackColor = Color.Red;
                    result = false;
                    textBoxWorkYear.Text = "**";
                }
                else
                {
                    // The two digits at 60 and 61 may exceed the years from the join year to
                    // mf.year by at most one. For example, joining 10 years earlier allows up to
                    // 11. A join date built from non-digits makes Convert.ToInt32 throw, and the
                    // catch ends the check.
                    textBoxWorkYear.Text = buffer.Substring(60, 2);
                    if (Convert.ToInt32(textBoxWorkYear.Text) > Convert.ToInt32(mf.year) - Convert.ToInt32(textBoxJoinWorkTime.Text.Substring(0, 4)) + 1)
                    {
                        textBoxWorkYear.BackColor = Color.Red;
                        result = false;
                    }
                    else
                    {
                        textBoxWorkYear.BackColor = SystemColors.Control;
                        // Strips one leading zero for display, so "05" becomes "5". CheckInfo
                        // parses this box and the insert stores this text.
                        if (textBoxWorkYear.Text[0] == '0') textBoxWorkYear.Text = textBoxWorkYear.Text.Substring(1, 1);
                    }
                }
                #endregion

                ///core卡第62-64位代码（现工种代码）
                #region 查找岗位工种
                nowWorktypeCode = buffer.Substring(62, 3);
                // On failure the raw three-character code stays visible in red. A successful
                // lookup also sets KaiKaoGongZhong, which the applied-worktype lookup overwrites
                // later.
                if (!FindWorktype(nowWorktypeCode))
                {
                    textBoxNowWorktype.Text = nowWorktypeCode;
                    textBoxNowWorktype.BackColor = Color.Red;
                    result = false;
                }
                else
                {
                    textBoxNowWorktype.Text = worktypeName;
                    textBoxNowWorktype.BackColor = SystemColors.Control;
                }
                #endregion

                ///core卡第65-66位代码（现技术等级年限）
                #region 检查岗位工种年限
                if (buffer[65] == '.' || buffer[66] == '.' || buffer[65] == '>' || buffer[66] == '>')
                {
                    textBoxNowWorkYear.BackColor = Color.Red;
                    result = false;
                    textBoxNowWorkYear.Text = "*";
                }
                else
                {
                    textBoxNowWorkYear.Text = buffer.Substring(65, 2);
                    // Compared with the number in textBoxWorkYear. If that box holds "**" from a
                    // bad year field, Convert.ToInt32 throws and the catch ends Check with
                    // wrongCode 4.
                    if (Convert.ToInt32(textBoxNowWorkYear.Text) > Convert.ToInt32(textBoxWorkYear.Text))
                    {
                        textBoxNowWorkYear.BackColor = Color.Red;
                        result = false;
                    }
                    else
                    {
                        textBoxNowWorkYear.BackColor = SystemColors.Control;

                        // Same one-zero stripping as the total years, so "03" is shown and stored
                        // as "3".
                        if (textBoxNowWorkYear.Text[0] == '0') textBoxNowWorkYear.Text = textBoxNowWorkYear.Text.Substring(1, 1);
                    }
                }
                #endregion

                ///core卡第67位代码（现技术等级）
                #region 查找现技术等级
                switch (buffer[67])
                {
                    // The current grade accepts digits 0 to 4 and must also exist in the Grade
                    // table. nowGradeCode is assigned even when the lookup fails.
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                        nowGradeCode = Convert.ToByte(buffer[67] - '0');
                        if (!FindGrade(nowGradeCode))
                        {
                            result = false;
                            textBoxNowGrade.Text = buffer[67].ToString();
                            textBoxNowGrade.BackColor = Color.Red;
                        }
                        else
                        {
                            textBoxNowGrade.Text = gradeName;
                            textBoxNowGrade.BackColor = SystemColors.Control;
                        }
                        break;
                    default:
                        result = false;
                        textBoxNowGrade.Text = "*";
                        textBoxNowGrade.BackColor = Color.Red;
                        break;
                }
                #endregion

                ///core卡第68-76位代码（现技术等级取得日期）
                #region 检查技术等级日期
                textBoxNowGradeDate.BackColor = SystemColors.Control;

                //现技术等级代码为0（未定级）时，取得日期应为空
                if (buffer[67] == '0')
                {
                    // Grade 0 has no date, so positions 68 to 75 are ignored and the box is left
                    // empty. CheckInfo then keeps its date year at 0.
                    textBoxNowGradeDate.Text = "";
                }
                else
                {
                    // Any marker in positions 68 to 75 flags the date. The date is always shown as
                    // "YYYY.MM.DD" from those positions.
                    code = 68;
                    for (; code < 76; ++code)
                        if (buffer[code] == '.' || buffer[code] == '>')
                        {
                            result = false;
                            textBoxNowGradeDate.BackColor = Color.Red;
                        }
                    textBoxNowGradeDate.Text = buffer.Substring(68, 4) + '.' + buffer.Substring(72, 2) + '.' + buffer.Substring(74, 2);
                }
                #endregion

                ///core卡第76位代码（申报级别）
                #region 查找申报级别
                switch (buffer[76])
                {
                    // The applied grade accepts 1 to 5, a range one step higher than the current
                    // grade's. The code drives CheckInfo's switch and the stuType mapping.
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                        applyGradeCode = Convert.ToByte(buffer[76] - '0');
                        if (!FindGrade(applyGradeCode))
                        {
                            result = false;
                            textBoxApplyGrade.Text = buffer[76].ToString();
                            textBoxApplyGrade.BackColor = Color.Red;
                        }
                        else
                        {
                            textBoxApplyGrade.Text = gradeName;
                            textBoxApplyGrade.BackColor = SystemColors.Control;
                        }
                        break;
                    default:
                        result = false;
                        textBoxApplyGrade.Text = "*";
                        textBoxApplyGrade.BackColor = Color.Red;
                        break;
                }
                #endregion

                ///core卡第77-79位代码（申报工种代码）
                #region 查找申报工种
                applyWorktypeCode = buffer.Substring(77, 3);
                // This lookup runs after the current-worktype lookup, so worktypeName and
                // KaiKaoGongZhong end up describing the applied worktype.
                if (FindWorktype(applyWorktypeCode))
                {
                    textBoxApplyWorktype.Text = worktypeName;
                    textBoxApplyWorktype.BackColor = SystemColors.Control;
                }
                else
                {
                    textBoxApplyWorktype.Text = applyWorktypeCode;
                    textBoxApplyWorktype.BackColor = Color.Red;
                    result = false;
                }
                #endregion

                ///core卡第80位代码（职业道德机础知识）
                #region 读取职业道德机础知识
                switch (buffer[80])
                {
                    // '0' means true, and every other character, including a blank, means false.
                    // Both of these boxes are hidden in the designer, so the values only show up
                    // in the database and on the printout.
                    case '0':
                        textBoxJiChu.Text = "是";
                        textBoxJiChu.BackColor = SystemColors.Control;
                        jichu = true;
                        break;
                    case '1':
                        textBoxJiChu.Text = "否";
                        textBoxJiChu.BackColor = SystemColors.Control;
                        jichu = false;
                        break;
                    default:
                        textBoxJiChu.Text = "否";
                        textBoxJiChu.BackColor = SystemColors.Control;
                        jichu = false;
                        break;
                }
                #endregion

                ///core卡第81位代码（职业道德专业知识）
                #region 读取职业道德专业知识
                switch (buffer[81])
                {
                    case '0':
                        textBoxZhuanYe.Text = "是";
                        textBoxZhuanYe.BackColor = SystemColors.Control;
                        zhuanye = true;
                        break;
                    case '1':
                        textBoxZhuanYe.Text = "否";
                        textBoxZhuanYe.BackColor = SystemColors.Control;
                        zhuanye = false;
                        break;
                    default:
                        textBoxZhuanYe.Text = "否";
                        textBoxZhuanYe.BackColor = SystemColors.Control;
                        zhuanye = false;
                        break;
                }
                #endregion

                ///core卡第82位代码（隶属单位级别）
                textBoxWorkplaceGrade.BackColor = SystemColors.Control;
                // '0' to '4' map to five unit levels, stored as text in DanWeiJB. Any other
                // character fails the card.
                switch (buffer[82])
                {
                    case '0':
                        textBoxWorkplaceGrade.Text = "中央";
                        break;
                    case '1':
                        textBoxWorkplaceGrade.Text = "省直";
                        break;
                    case '2':
                        textBoxWorkplaceGrade.Text = "省辖市";
                        break;
                    case '3':
                        textBoxWorkplaceGrade.Text = "县（区）";
                        break;
                    case '4':
                        textBoxWorkplaceGrade.Text = "乡镇";
                        break;
                    default:
                        textBoxWorkplaceGrade.Text = "*";
                        textBoxWorkplaceGrade.BackColor = Color.Red;
                        result = false;
                        break;
                }

                ///core卡第83位代码（隶属单位性质）
                textBoxWorkplaceType.BackColor = SystemColors.Control;
                // Only '1' and '2' are accepted. The text is stored in WorkplaceType.
                switch (buffer[83])
                {
                    case '1':
                        textBoxWorkplaceType.Text = "行政";
                        break;
                    case '2':
                        textBoxWorkplaceType.Text = "事业";
                        break;
                    default:
                        textBoxWorkplaceType.Text = "*";
                        textBoxWorkplaceType.BackColor = Color.Red;
                        result = false;
                        break;
                }
            }

            catch (Exception e)
            {
                // An exception overrides any earlier field error with code 4, so the operator sees
                // the exception message rather than the raw card.
                wrongCode = 4;
                wrongMessage = e.Message;
                return false;
            }

            #endregion


            if (result == false)
            {
                wrongCode = 1;
            }
            return result;
        }
        /// <summary>
        /// Applies the grade rules to the values Check has just shown, so it must run after a
        /// successful Check. It returns true at once for special promotion and false at once for
        /// the age limits. Otherwise the result comes from the case for the applied grade. Reaching
        /// the end with false sets wrongCode 3, and any parse failure is caught and returns false
        /// with wrongCode 2.
        /// </summary>
        private bool CheckInfo()
        {
            #region 自动记分过程，如果管理员手动记分，则不去判断
            try
            {
                if (checkBoxIsSpecial.Checked)
                {
                    // Special promotion skips every rule here, including age. Check's field
                    // validation still applies, because it ran first.
                    return true;
                }

                bool result = false;
                int systemYear = 0;        //当前年份
                int nowWorkYear = 0;
                int applyGradeYear = 0;    //现技术等级年份
                int workYear = 0;          //工作年限
                int birthYear = 0;         //出生年限

                // mf.year and the displayed texts are parsed here, so any text that is not a
                // number goes to the catch. Age is the difference of years only.
                systemYear = int.Parse(mf.year);
                nowWorkYear = int.Parse(textBoxNowWorkYear.Text);
                birthYear = int.Parse(textBoxBirthday.Text.Substring(0, 4));

                //年龄判断
                if (textBoxSex.Text == "男" && (systemYear - birthYear > 60))
                    return false;
                // Women are rejected from a difference of 51 years and men from 61. For example, a
                // man born 61 years before mf.year fails, while one born 60 years before passes.
                if (textBoxSex.Text == "女" && (systemYear - birthYear > 50))
                    return false;

                //考生状况判断
                switch (applyGradeCode)
                {
                    case 1:
                        {
                            workYear = int.Parse(this.textBoxWorkYear.Text);
                            if (nowWorkYear < 11) result = true;
                            if (systemYear - workYear < 15 && nowWorkYear < 5) result = true;
                            result = true;
                            break;
                        }
                    // Grade 2 becomes true if the current grade is 1 and was obtained more than 4
                    // years before, or if more than 9 years have been worked. When the applied and
                    // current worktype names differ, equal grade names make it true and different
                    // ones return false at once. For example, grade 1 obtained 5 years before
                    // gives 5 > 4, which passes.
                    case 2:
                        {
                            if (this.textBoxNowGradeDate.Text != "")
                            {
                                applyGradeYear = int.Parse(textBoxNowGradeDate.Text.Substring(0, 4));
                            }
                            workYear = int.Parse(this.textBoxWorkYear.Text);

                            if (nowGradeCode == 1 && textBoxNowGradeDate.Text != "" && (systemYear - applyGradeYear > 4)) result = true;
                            if (this.textBoxApplyWorktype.Text != this.textBoxNowWorktype.Text)
                            {
                                if (this.textBoxApplyGrade.Text == this.textBoxNowGrade.Text)
                                {
                                    result = true;
                                }
                                else
                                {
                                    result = false;
                                    return result;
                                }
                            }
                            if (workYear > 9) result = true;
                            break;
                        }
                    // Grade 3 follows the grade 2 pattern, with current grade 2 and more than 17
                    // years worked.
                    case 3:
                        {
                            if (this.textBoxNowGradeDate.Text != "")
                            {
                                applyGradeYear = int.Parse(textBoxNowGradeDate.Text.Substring(0, 4));
                            }
                            workYear = int.Parse(this.textBoxWorkYear.Text);
                            if (nowGradeCode == 2 && textBoxNowGradeDate.Text != "" && (systemYear - applyGradeYear > 4)) result = true;
                            if (this.textBoxApplyWorktype.Text != this.textBoxNowWorktype.Text)
                            {
                                if (this.textBoxApplyGrade.Text == this.textBoxNowGrade.Text)
                                {
                                    result = true;
                                }
                                else
                                {
                                    result = false;
                                    return result;
                                }
                            }
                            if (workYear > 17) result = true;
                            break;
                        }
                    // Grade 4 starts true, and each failed condition turns it false. The current
                    // grade must be 3 and held at least 5 years, and schooling must be above 小学.
                    // With 初中, the age difference must be at least 50 for men or 45 for women. The
                    // applied worktype's JiShi flag must be set, and if the worktype names differ
                    // the grade names must match. For example, grade 3 obtained 4 years before
                    // gives 4 < 5 and fails.
                    case 4:
                        {
                            result = true;
                            if (this.textBoxNowGradeDate.Text != "")
                            {
                                applyGradeYear = int.Parse(textBoxNowGradeDate.Text.Substring(0, 4));
                            }
                            // With an empty date applyGradeYear stays 0 and the year test passes,
                            // but a current grade other than 3 still fails.
                            if (nowGradeCode != 3 || systemYear - applyGradeYear < 5) { result = false; }
                            if (this.textBoxGraduade.Text == "小学以下" || this.textBoxGraduade.Text == "小学") { result = false; }
                            else if (this.textBoxGraduade.Text == "初中")
                            {
                                if (this.textBoxSex.Text == "男" && (systemYear - birthYear) < 50)
                                    result = false;
                                if (this.textBoxSex.Text == "女" && (systemYear - birthYear) < 45)
                                    result = false;
                            }
                            if (!KaiKaoGongZhong) { result = false; }
                            if (this.textBoxApplyWorktype.Text != this.textBoxNowWorktype.Text && this.textBoxApplyGrade.Text != textBoxNowGrade.Text) result = false;

                            break;
                        }
                    case 5:
                        {
                            // Grade 5 needs current grade 4 held at least five years.
                            if (this.textBoxNowGradeDate.Text != "")
                            {
                                applyGradeYear = int.Parse(textBoxNowGradeDate.Text.Substring(0, 4));
                            }
                            // With nowGradeCode 4 the card's grade digit was '4', so Check has
                            // read a date and applyGradeYear is taken from it.
                            if (nowGradeCode != 4 || systemYear - applyGradeYear < 5) { result = false; }
                            else
                            {
                                result = true;
                            }
                            break;
                        }
                    default:
                        {
                            result = false;
                            break;
                        }
                }

                if (result == false)
                {
                    wrongCode = 3;
                }
                return result;
            }
            catch (Exception)
            {
                wrongCode = 2;
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Rejects a card whose name and ID appear together in InfoCanntApply. It runs through da,
        /// which uses cmd, so it replaces cmd's text and parameters. buttonRead_Click calls it
        /// again after a name is typed by hand, because on the first call the name box had not been
        /// set from the card.
        /// </summary>
        private bool CanApply()
        {
            //搜索人员信息
            cmd.CommandText = "select * from InfoCanntApply where XingMing=? and ShenFenZH=?";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@XingMing", textBoxName.Text);
            cmd.Parameters.AddWithValue("@ShenFenZH", textBoxIDCard.Text);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // Any matching row, however many, rejects the card with wrongCode 3.
            if (dt.Rows.Count > 0) 
            {
                wrongCode = 3;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Scans gradeTable in order. On a match it writes the name to gradeName and returns true.
        /// With no match it returns false and gradeName keeps its previous value.
        /// </summary>
        private bool FindGrade(byte code)
        {
            foreach(DataRow dr in gradeTable.Rows)
            {
                if (Convert.ToByte(dr[0]) == code)
                {
                    gradeName = dr[1].ToString();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares codes as strings, so the three card characters must equal Xgz's text exactly,
        /// including any leading zeros.
        /// </summary>
        private bool FindWorktype(string code)
        {
            foreach (DataRow dr in worktypeTable.Rows)
            {
                if (dr["Xgz"].ToString() == code)
                {
                    worktypeName = dr["Gzmc"].ToString();
                    // Convert.ToBoolean throws on a DBNull JiShi. Inside Check that exception
                    // becomes wrongCode 4.
                    KaiKaoGongZhong = Convert.ToBoolean(dr["JiShi"]);
                    return true;
                }
            }
            return false;
        }

        private void ReadInfomation_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void numericUpDownSpeed_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads this batch's records joined with both grade names, both worktype names and the
        /// unit row, then sorts them by the chosen option and works out the page count. It then
        /// opens the preview window, with this form and its owner hidden.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            #region 打印，需要先搜索数据库，将数据存入过渡表格中
            //搜索当前符合条件的数据
            infoTable.Clear();
            // Grade and GongZhong each appear twice under different aliases, one for the current
            // code and one for the applied code. Because these are inner joins, a record with no
            // match in any lookup or in BelongFor is left out of the printout.
            cmd.CommandText = "select * from Information i1,Grade g1,Grade g2,GongZhong w1,GongZhong w2,BelongFor where i1.InputTime=? and i1.ZhengShuJBCode=g1.GradeCode and i1.BaoKaoJBCode=g2.GradeCode and i1.AllCode=BelongFor.AllCode and i1.ZhengShuGZCode=w1.Xgz and i1.BaoKaoGZCode=w2.Xgz";
            cmd.Parameters.Clear();
            // Matches rows on the batch stamp string, so only records stored since the form opened
            // or since the last reset are printed.
            cmd.Parameters.AddWithValue("@InputTime", GetTimeString(inputTime));
            // 按单位 sorts by unit code, applied grade, applied worktype and name. 按级别 sorts by
            // applied grade, applied worktype, unit and name. Otherwise records appear in read
            // order by InputNo.
            if (this.rAsDanWei.Checked)
                cmd.CommandText += " order by i1.AllCode,i1.BaoKaoJBCode,i1.BaoKaoGZCode,i1.XingMing";
            else
                if (this.rAsGrade.Checked)
                    cmd.CommandText += " order by i1.BaoKaoJBCode,i1.BaoKaoGZCode,i1.AllCode,i1.XingMing";
                else cmd.CommandText += " order by i1.InputNo";
            // infoTable was cleared above, so the rows from the previous print do not remain.
            da.Fill(infoTable);

            // Reset before previewing, so rendering starts at page 1 and row 0.
            Ye = 1;
            rowNum = 0;

            //输入打印内容（临时存储在数据集中了），此时并未和printDocument1产生联系
            PrintPreviewControl printPreControl = new PrintPreviewControl();
            printPreControl.Document = printDocument1;
            printPreControl.Zoom = 0.1;
            printPreControl.Name = "PrintPreview";
            printPreControl.Location = new Point(0, 40);
            printPreControl.StartPage = 0;
            // Thirty rows per page, rounded up. For example, 61 rows give 60 / 30 + 1 = 3 pages
            // and 30 rows give 1. An empty result also gives 1, since -1 / 30 truncates to 0.
            allYe = (infoTable.Rows.Count - 1) / 30 + 1;
            //这里文档的最小打印页数和最大打印页数是由打印机决定，所以需要手动设置
            printPreControl.Document.PrinterSettings.MinimumPage = 1;
            // Limits the page range offered for printing to the pages this data fills, and selects
            // all of them by default.
            printPreControl.Document.PrinterSettings.MaximumPage = allYe;
            printPreControl.Document.PrinterSettings.FromPage = 1;
            printPreControl.Document.PrinterSettings.ToPage = allYe;
            
            //预览打印
            try
            {
                PrintPreview prePrint = new PrintPreview();
                printPreControl.Size = prePrint.PreferredSize;       //预览窗口调整到最佳的大小
                printPreControl.AutoZoom = true;
                prePrint.Controls.Add(printPreControl);
                // Both this form and its owner are hidden while the modal preview is open.
                this.Hide();
                this.Owner.Hide();
                prePrint.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, both windows are shown again and the
                // print controller is told printing has ended.
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1,new System.Drawing.Printing.PrintEventArgs());
            }
            #endregion
        }

        /// <summary>
        /// Draws one page of up to 30 rows, and is called again for as long as HasMorePages is
        /// true. Ye selects the page, and the first row is (Ye - 1) * 30, so page 2 starts at row
        /// 30. The column widths in millimetres advance fillRect through Offset, and they must
        /// match the vertical lines drawn at the end.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;           //将触发事件的类作为打印类（当然，仍可以使用printDocument1）
            // Moves Ye forward to FromPage when a page range was chosen. If Ye is already past
            // ToPage, nothing is drawn and the paging state is reset.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily fmily = new FontFamily("宋体");
            FontFamily fmily2 = new FontFamily("黑体");

            //打印字体--标题、页眉、内容
            Font titleFont = new Font(fmily, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font headerFont = new Font(fmily2, 3.5F, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font colLabelFont = new Font(fmily, 3.5F, FontStyle.Regular, GraphicsUnit.Millimeter);

            //画线用的笔
            Pen blackPen = new Pen(Color.Black, 0.1F);

            //矩形区域（打印内容大小做变换时用到）
            Rectangle fillRect;

            //获取左上角坐标，将其转换为mm单位
            Rectangle marginBounds = e.MarginBounds;
            // MarginBounds comes in hundredths of an inch. The value divided by 10 is the origin
            // used below once PageUnit is set to millimetres.
            int x = marginBounds.Left/10;
            int y = e.MarginBounds.Top/10;

            //设置单位
            g.PageUnit = GraphicsUnit.Millimeter;

            //记录当前x坐标及y坐标
            int cx = x;
            int cy = y;

            //初始化打印字符的位置属性
            fillRect = new Rectangle(cx, cy, 390, 7);
            StringFormat fmt1 = new StringFormat();
            fmt1.Alignment = StringAlignment.Center;
            fmt1.LineAlignment = StringAlignment.Center;

            //打印标题
            g.DrawString(string.Format("河南省{0}年机关事业单位工勤技能岗位等级考核申报名册表", mf.year), titleFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            // The header line sits 10 mm below the title and is 5 mm tall. 报名单位 is left-aligned
            // and the print date right-aligned in the same rectangle.
            fillRect.Height = 5;
            fillRect.Offset(0, 10);
            fmt1.Alignment = StringAlignment.Near;

            //打印报名单位字样
            g.DrawString(string.Format("报名单位（盖章）"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fmt1.Alignment = StringAlignment.Far;
            // DateTime.Now here is the time the page is drawn, not the batch stamp.
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            
            fmt1.Alignment = StringAlignment.Center;
            //记录列字体位置
            cy = cy + 16;
            //画出表头
            g.DrawLine(blackPen, cx, cy, cx + 390, cy);
            
            //本页当前行号
            int i = 1;

            //行高
            int rowSpanSize = 8;
            // Column headers start 6 mm below the top rule. Each two-line header uses a 6 mm box:
            // it draws the first line, moves down 4 mm for the second, then moves back up 4 mm
            // before the next column.
            fillRect.Height = 10;
            fillRect.Offset(0, 6);
            fillRect.Width = 15;
            
            //打印列标签
            g.DrawString(string.Format("序号"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(15, 0);            
            g.DrawString(string.Format("姓名"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(15, 0);
            fillRect.Width = 10;
            g.DrawString(string.Format("性别"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);            

            fillRect.Offset(10, 0);
            fillRect.Width = 40;
            g.DrawString(string.Format("身份证号"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);            

            fillRect.Offset(40, 0);
            fillRect.Width = 20;
            g.DrawString(string.Format("出生年月"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);            

            fillRect.Offset(20, 0);
            g.DrawString(string.Format("文化程度"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            
            fillRect.Height = 6;
            fillRect.Offset(20, 0);
            g.DrawString(string.Format("参加工"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(0, 4);
            g.DrawString(string.Format("作时间"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(20, -4);
            fillRect.Width = 10;
            g.DrawString(string.Format("工作"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(0, 4);
            g.DrawString(string.Format("年限"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            
            fillRect.Height = 10;
            fillRect.Width = 40;
            fillRect.Offset(10, -4);
            g.DrawString(string.Format("现岗位工种"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(40, 0);
            fillRect.Height = 6;
            fillRect.Width = 15;
            g.DrawString(string.Format("现工种"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(0, 4);
            g.DrawString(string.Format("年限"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(15, -4);
            fillRect.Width = 20;
            g.DrawString(string.Format("现技术"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(0, 4);
            g.DrawString(string.Format("等级"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(20, -4);
            fillRect.Width = 20;
            g.DrawString(string.Format("现技术等级"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(0, 4);
            g.DrawString(string.Format("取得时间"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(20, -4);
            fillRect.Width = 40;
            fillRect.Height = 10;
            g.DrawString(string.Format("申报工种"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(40, 0);
            fillRect.Width = 20;
            fillRect.Height = 6;
            g.DrawString(string.Format("申报技"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(0, 4);
            g.DrawString(string.Format("术等级"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(20, -4);
            fillRect.Width = 40;
            fillRect.Height = 10;
            g.DrawString(string.Format("工作单位"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            fillRect.Offset(40, 0);
            fillRect.Width = 10;
            g.DrawString(string.Format("职业道德"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(10, 0);
            g.DrawString(string.Format("工勤技能岗位职业能力测试"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            fillRect.Offset(10, 0);
            fillRect.Width = 25;
            g.DrawString(string.Format("单位代码"), headerFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

            string grade = "";

            //列标签下的横线
            g.DrawLine(blackPen, cx, cy + 10, cx + 390, cy + 10);
            
            // The column widths from 序号 through 工勤技能岗位职业能力测试 add up to 365, so -365 returns to the
            // left edge. The 10 mm move down reaches the first data row.
            fillRect.Offset(-365, 10);

            //打印实际内容
            rowNum = (Ye - 1) * 30;
            string addr = string.Empty;
            
            // i counts this page's rows from 1. The loop stops after 30 rows or at the end of
            // infoTable.
            while (i < 31 && rowNum < infoTable.Rows.Count)
            {
                fillRect.Width = 15;
                fillRect.Height = 8;
                // The serial number is the overall row index plus one, so numbering carries on
                // across pages: the first row of page 2 is 31.
                g.DrawString(string.Format((rowNum + 1).ToString()), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
                fillRect.Offset(15, 0);
                g.DrawString(infoTable.Rows[rowNum]["XingMing"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Offset(15, 0);
                fillRect.Width = 10;
                g.DrawString(infoTable.Rows[rowNum]["XingBie"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 40;
                fillRect.Offset(10, 0);
                g.DrawString(infoTable.Rows[rowNum]["ShenFenZH"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 20;
                fillRect.Offset(40, 0);
                g.DrawString(infoTable.Rows[rowNum]["ChuShengSJ"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Offset(20, 0);
                g.DrawString(infoTable.Rows[rowNum]["WenHuaCD"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Offset(20, 0);
                g.DrawString(infoTable.Rows[rowNum]["GongZuoSJ"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 10;
                fillRect.Offset(20, 0);
                g.DrawString(infoTable.Rows[rowNum]["GongZuoNX"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 40;
                fillRect.Offset(10, 0);
                // The alias-qualified names pick the current lookup (w1, g1) or the applied lookup
                // (w2, g2) from the joined result.
                g.DrawString(infoTable.Rows[rowNum]["w1.Gzmc"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 15;
                fillRect.Offset(40, 0);
                g.DrawString(infoTable.Rows[rowNum]["GongZuoNowNX"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Offset(15, 0);
                fillRect.Width = 20;
                // Adds a bracketed label to each of the five numbered grade names, and prints 未定级
                // as it is.
                switch (infoTable.Rows[rowNum]["g1.GradeName"].ToString().Trim())
                {
                    case "未定级":
                        grade = "未定级";
                        break;
                    case "一级":
                        grade = infoTable.Rows[rowNum]["g1.GradeName"].ToString().Trim() + "(高级技师)";
                        break;
                    case "二级":
                        grade = infoTable.Rows[rowNum]["g1.GradeName"].ToString().Trim() + "(技师)";
                        break;
                    case "三级":
                        grade = infoTable.Rows[rowNum]["g1.GradeName"].ToString().Trim() + "(高级)";
                        break;
                    case "四级":
                        grade = infoTable.Rows[rowNum]["g1.GradeName"].ToString().Trim() + "(中级)";
                        break;
                    case "五级":
                        grade = infoTable.Rows[rowNum]["g1.GradeName"].ToString().Trim() + "(初级)";
                        break;
                    default:
                        break;
                }
                g.DrawString(grade, colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
                
                fillRect.Width = 20;
                fillRect.Offset(20, 0);
                g.DrawString(infoTable.Rows[rowNum]["ZhengShuSJ"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 40;
                fillRect.Offset(20, 0);
                g.DrawString(infoTable.Rows[rowNum]["w2.Gzmc"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 20;
                fillRect.Offset(40, 0);
                switch (infoTable.Rows[rowNum]["g2.GradeName"].ToString().Trim())
                {
                    case "未定级":
                        grade = "未定级";
                        break;
                    case "一级":
                        grade = infoTable.Rows[rowNum]["g2.GradeName"].ToString().Trim() + "(高级技师)";
                        break;
                    case "二级":
                        grade = infoTable.Rows[rowNum]["g2.GradeName"].ToString().Trim() + "(技师)";
                        break;
                    case "三级":
                        grade = infoTable.Rows[rowNum]["g2.GradeName"].ToString().Trim() + "(高级)";
                        break;
                    case "四级":
                        grade = infoTable.Rows[rowNum]["g2.GradeName"].ToString().Trim() + "(中级)";
                        break;
                    case "五级":
                        grade = infoTable.Rows[rowNum]["g2.GradeName"].ToString().Trim() + "(初级)";
                        break;
                    default:
                        break;
                }
                g.DrawString(grade, colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                // Shows the most specific unit name whose code is not all zeros, trying No4, then
                // No3, No2 and No1, and otherwise an empty string. The zero patterns are two
                // characters long for levels 1 and 4 and three for levels 2 and 3.
                if (infoTable.Rows[rowNum]["No4Code"].ToString().Trim() != "00")
                {
                    addr = infoTable.Rows[rowNum]["No4"].ToString().Trim();

                }
                else
                    if (infoTable.Rows[rowNum]["No3Code"].ToString().Trim() != "000")
                    {
                        addr = infoTable.Rows[rowNum]["No3"].ToString().Trim();
                    }
                    else
                        if (infoTable.Rows[rowNum]["No2Code"].ToString().Trim() != "000")
                        {
                            addr = infoTable.Rows[rowNum]["No2"].ToString().Trim();
                        }
                        else
                            if (infoTable.Rows[rowNum]["No1Code"].ToString().Trim() != "00")
                            {
                                addr = infoTable.Rows[rowNum]["No1"].ToString().Trim();
                            }
                            else
                                addr = "";

                fillRect.Width = 40;
                fillRect.Offset(20, 0);
                g.DrawString(addr, colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                fillRect.Width = 10;
                fillRect.Offset(40, 0);
                // The stored flag becomes √ when true and × when false, the same in both columns.
                if (Convert.ToBoolean(infoTable.Rows[rowNum]["JiaoCaiJC"]) == true)
                {
                    g.DrawString(string.Format("√"), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
                }
                else
                {
                    g.DrawString(string.Format("×"), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
                }

                fillRect.Offset(10, 0);
                if (Convert.ToBoolean(infoTable.Rows[rowNum]["JiaoCaiZY"]) == true)
                {
                    g.DrawString(string.Format("√"), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
                }
                else
                {
                    g.DrawString(string.Format("×"), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
                }

                fillRect.Width = 25;
                fillRect.Offset(10, 0);
                g.DrawString(infoTable.Rows[rowNum]["i1.AllCode"].ToString().Trim(), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);

                // Draws the rule under row i: 10 mm below the header rule plus i rows of 8 mm
                // each.
                g.DrawLine(blackPen, cx, cy + 10 + i * rowSpanSize, cx + 390, cy + 10 + i * rowSpanSize);

                fillRect.Offset(-365, rowSpanSize);

                rowNum = rowNum + 1;
                i = i + 1;
            }
            // i ends one past the last row drawn, so this makes it the row count for the page. The
            // vertical lines below sit at the running column edges 0, 15, 30 … 365 and 390 mm, and
            // run from the top rule to the last row's rule.
            i = i - 1;
            //画分割线
            g.DrawLine(blackPen, cx, cy, cx, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 15, cy, cx + 15, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 30, cy, cx + 30, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 40, cy, cx + 40, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 80, cy, cx + 80, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 100, cy, cx + 100, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 120, cy, cx + 120, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 140, cy, cx + 140, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 150, cy, cx + 150, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 190, cy, cx + 190, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 205, cy, cx + 205, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 225, cy, cx + 225, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 245, cy, cx + 245, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 285, cy, cx + 285, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 305, cy, cx + 305, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 345, cy, cx + 345, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 355, cy, cx + 355, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 365, cy, cx + 365, cy + 10 + i * rowSpanSize);
            g.DrawLine(blackPen, cx + 390, cy, cx + 390, cy + 10 + i * rowSpanSize);
            
            // The footer rectangle then moves past the unused rows, so the page number sits at the
            // same height on every page. For example, 12 rows add (30 - 12) * 8 = 144 mm.
            fillRect.Width = 390;
            fillRect.Height = 16;
            //创建一个最底下打印页码的矩行区域
            fillRect.Offset(0, (30 - i) * rowSpanSize);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), colLabelFont, new SolidBrush(Color.Black), (RectangleF)fillRect, fmt1);
            
            // Ye now points at the next page, which decides whether another PrintPage call
            // follows.
            Ye = Ye + 1;

            //是否还有下一页
            if (Ye<=pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                // Resetting after the last page lets the same document be drawn again, as happens
                // when a preview is followed by a real print.
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        /// <summary>
        /// Starts a new batch. It zeroes the count, so InputNo starts again at 0, and it renews
        /// inputTime, so later prints skip records stored before the reset. Records already stored
        /// stay in the database.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            AllCard = 0;
            this.textBoxAllPage.Text = this.AllCard.ToString();

            // The new stamp is taken at reset time, and it applies to every card read after this
            // point.
            this.inputTime = DateTime.Now;
        }

        private void buttonReset_MouseEnter(object sender, EventArgs e)
        {
            // Sets the tooltip each time the pointer enters. Calling SetToolTip again just
            // replaces the same text.
            this.toolTip1.SetToolTip(this.buttonReset, "重设打印后，再次打印时只打印重设打印后读入的报名信息");
        }
    }
}
