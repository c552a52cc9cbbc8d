/*
 * A SQL Server desktop tool that connects with Windows or SQL login, lists databases and their
 * tables and views, shows a table's column metadata in the grid, drafts select, insert, update and
 * delete statements in the rich text editor, runs whatever SQL the editor holds, and fills a table
 * with random rows by bulk copy. Server names come from a text file at load, and each server that
 * lists its databases successfully is appended to that file. Choosing a database stores a
 * connection string in the shared static SqlHelper.ConnString, and every later query, draft, run
 * and bulk copy goes through it. Choosing a table puts its column metadata in the grid, and data
 * generation later reads that grid back as the table's field list, so the order is server, then
 * database, then table, then data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DevExpress.XtraEditors;
using PrileTra;

namespace AutoData
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The wait cursor covers InitForm, which reads the server-name file from disk.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            InitForm();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitForm()
        {
            //默认Windows验证
            this.rgMode.SelectedIndex = 0;
            // User name and password apply only to SQL login (index 1);
            // rgMode_SelectedIndexChanged enables or clears them when the mode changes later.
            this.txtPassword.Enabled = false;
            this.txtUserName.Enabled = false;

            // ReadTxtFile always assigns a list before it can fail, so the null test matters only
            // in theory; the count test leaves cboServer empty on a first run with a new empty
            // file, and the user then types a server name.
            ArrayList arrFile = null;
            ReadTxtFile(out arrFile);

            if (arrFile != null && arrFile.Count > 0)
                Common.SetComboList(this.cboServer, null, arrFile, null, "", false, true);
        }

        /// <summary>
        /// Reads one server name per line and skips lines that are exactly empty, so a line of
        /// spaces is kept. A missing folder or file is created first, so a first run yields an
        /// empty list. On an error the message is shown and the list keeps the lines read before
        /// the failure.
        /// </summary>
        private void ReadTxtFile(out ArrayList arrFile)
        {
            arrFile = new ArrayList();
            try
            {

                // Removes "bin\Debug" from the startup path so a debug build shares the Data
                // folder at the project root; for example "C:\proj\bin\Debug" becomes "C:\proj\"
                // and then "C:\proj\/Data", a mixed separator that Windows accepts.
                string sFileFullName = Application.StartupPath.Replace(@"bin\Debug", "") + @"/Data";
                if (!Directory.Exists(sFileFullName))
                {
                    Directory.CreateDirectory(sFileFullName);
                }
                sFileFullName += @"/ServerName.txt";
                if (!File.Exists(sFileFullName))
                {
                    // File.Create returns an open stream, which is closed at once so the
                    // FileStream below can open the same file for reading.
                    FileStream fsCreate = File.Create(sFileFullName);
                    fsCreate.Close();
                }
                FileStream fs = new FileStream(sFileFullName, FileMode.Open, FileAccess.Read);
                // AddServerNameToTxt reads and writes with the same Encoding.Default, so names
                // written there read back the same way here.
                StreamReader sr = new StreamReader(fs, Encoding.Default);
                String line = sr.ReadLine();
                while (line != null)
                {
                    if (line != "")
                    {
                        arrFile.Add(line);
                    }
                    line = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
                fs.Dispose();

            }
            catch (Exception ex)
            {
                Common.DisplayMsg(this.Text, ex.Message.ToString());
            }


        }


        /// <summary>
        /// Requires a server name, plus user name and password under SQL login, then lists the
        /// server's databases. On success it fills cboDBName, records the server name in the file
        /// and shows the database count; on failure it clears both database and table lists and
        /// moves focus to the user name.
        /// </summary>
        private void CheckLogin()
        {
            bool bOK = Common.CheckEssentialInput(cboServer, "服务器名称", this.Text);
            if (!bOK) return;


            if (this.rgMode.SelectedIndex == 1)
            {
                bOK = Common.CheckEssentialInput(txtUserName, "登录名", this.Text);
                if (!bOK) return;
                bOK = Common.CheckEssentialInput(txtPassword, "密码", this.Text);
                if (!bOK) return;
            }

            // GetAllDataBase runs twice on success, once as the test and once to fill the list, so
            // two connections are made; on failure it has already shown its own message.
            if (GetAllDataBase() != null)
            {
                Common.SetComboList(this.cboDBName, null, GetAllDataBase(), null, "", false, false);
                // The server name is saved only after its databases were listed, using the same
                // path rule as ReadTxtFile.
                AddServerNameToTxt(Application.StartupPath.Replace(@"bin\Debug", "") + "/Data/ServerName.txt", this.cboServer.Text); ;
                this.lblDBCount.Text = cboDBName.Properties.Items.Count.ToString();

            }
            else
            {
                // Clearing both lists keeps tables of the previous server from staying selectable
                // after a failed login.
                cboDBName.Properties.Items.Clear();
                cboTableName.Properties.Items.Clear();

                this.cboDBName.Text = string.Empty;
                this.cboTableName.Text = string.Empty;
                this.txtUserName.Focus();
            }

        }



        /// <summary>
        /// Reads all non-empty lines and appends sNewItem only when it is not already there.
        /// ArrayList.Contains compares strings exactly and with case, so after "srv1" a later
        /// "SRV1" is added as a second line. Any error, such as a missing file for FileMode.Open,
        /// is shown in a message box.
        /// </summary>
        private void AddServerNameToTxt(string sFileFullName, string sNewItem)
        {
            ArrayList arrFile = new ArrayList();
            try
            {
                FileStream fs = new FileStream(sFileFullName, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, Encoding.Default);
                String line = sr.ReadLine();
                while (line != null)
                {
                    if (line != "")
                    {
                        arrFile.Add(line);
                    }
                    line = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
                fs.Dispose();

                // Append mode leaves the existing lines untouched and adds the new name at the
                // end.
                FileStream fs2 = new FileStream(sFileFullName, FileMode.Append, FileAccess.Write);
                StreamWriter sw2 = new StreamWriter(fs2, Encoding.Default);
                // With an empty file both branches write the name; the duplicate test matters only
                // when names exist.
                if (arrFile != null && arrFile.Count > 0)
                {
                    if (!arrFile.Contains(sNewItem)) sw2.WriteLine(sNewItem);
                }
                else
                {
                    sw2.WriteLine(sNewItem);
                }
                sw2.Close(); sw2.Dispose();
                fs2.Dispose();
            }
            catch (Exception ex)
            {
                Common.DisplayMsg(this.Text, ex.Message.ToString());
            }



        }


        /// <summary>
        /// Connects to the master database of the server typed in cboServer and returns all
        /// database names sorted by name. An empty server still returns an empty list rather than
        /// null. Any failure shows the message, with each full-width stop turned into a line break,
        /// and returns null, which CheckLogin treats as a failed login.
        /// </summary>
        private ArrayList GetAllDataBase()
        {
            ArrayList arrItem = null;
            try
            {
                arrItem = new ArrayList();
                SqlConnection myConn = null;

                // Index 1 of rgMode is SQL login; user name and password are trimmed before they
                // go into the connection string.
                if (this.rgMode.SelectedIndex == 1)//SQLSERVER验证
                {
                    myConn = new SqlConnection(string.Format("Data Source={0};Initial Catalog=master;User ID={1};PWD={2}",
                                                                 this.cboServer.Text,
                                                                 this.txtUserName.Text.Trim(), this.txtPassword.Text.Trim()));
                }
                else
                {
                    // Integrated Security=SSPI logs in as the Windows account that runs the
                    // program.
                    myConn = new SqlConnection(string.Format("Initial Catalog=master;Data Source={0};Integrated Security=SSPI",
                      this.cboServer.Text));//SSPI表示使用Windows验证

                }



                DataTable dtTemp = new DataTable();
                // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again afterwards.
                SqlDataAdapter myAdapter = new SqlDataAdapter("select name from master..sysdatabases order by name", myConn);
                lock (myAdapter)
                {
                    myAdapter.Fill(dtTemp);
                }
                foreach (DataRow dr in dtTemp.Rows)
                {
                    arrItem.Add(dr["name"]);
                }
            }
            catch (Exception ex)
            {
                Common.DisplayMsg(this.Text, ex.Message.Replace("。", "\r\n"));
                arrItem = null;
            }
            return arrItem;

        }



        /// <summary>
        /// Each click on the database list logs in again, so the list follows the server and
        /// credentials as they are now.
        /// </summary>
        private void cboDBName_MouseClick(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CheckLogin();
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Sets the shared SqlHelper.ConnString for the chosen database; every later call through
        /// SqlHelper, and the bulk copy, uses it. It then empties the table list, the table text
        /// and the grid and loads the tables and views of the new database.
        /// </summary>
        private void cboDBName_SelectedValueChanged(object sender, EventArgs e)
        {

            bool bOK = Common.CheckEssentialInput(cboDBName, "数据库名", this.Text);
            if (!bOK) return;

            this.Cursor = Cursors.WaitCursor;
            if (rgMode.SelectedIndex == 1)
            {
                // Keywords password, uid, database and server are SqlClient aliases of the names
                // used in GetAllDataBase.
                SqlHelper.ConnString = string.Format(
                                                  "password={0};uid={1};database={2};server={3}", this.txtPassword.Text, this.txtUserName.Text.Trim(), this.cboDBName.Text.Trim(), this.cboServer.Text);
            }
            else
            {
                SqlHelper.ConnString = string.Format("Initial Catalog={0};Data Source={1};Integrated Security=SSPI", this.cboDBName.Text.Trim(), this.cboServer.Text.Trim());
            }

            this.cboTableName.Properties.Items.Clear();
            this.cboTableName.Text = "";
            this.grdMain.DataSource = null;
            // The database name is bracket-quoted with any "]" doubled, so "my]db" becomes "use
            // [my]]db]"; type U selects user tables and type V views.
            string strSql = "use [" + this.cboDBName.Text.Replace("]", "]]") + "] select name from sys.Objects where type='U' OR type='V' order by name";
            Common.SetComboList(this.cboTableName, strSql, null, null, "", false, false);
            this.lblTblCount.Text = cboTableName.Properties.Items.Count.ToString();


            this.Cursor = Cursors.Default;
        }




        /// <summary>
        /// The designer wires both cboTableName and cboAutoData to this handler, so picking a row
        /// count also reloads the column grid and the select draft. The grid is filled before the
        /// draft, and Exec is enabled only after both.
        /// </summary>
        private void cboTableName_SelectedValueChanged(object sender, EventArgs e)
        {
            bool bOK = Common.CheckEssentialInput(cboTableName, "表名", this.Text);
            if (!bOK) return;
            this.Cursor = Cursors.WaitCursor;
            InitColumnsInfo(this.cboTableName.Text);
            GetColumnsSql(this.cboTableName.Text);
            this.btnExec.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns a T-SQL batch that, run on the server, builds a draft statement from the table's
        /// columns in syscolumns and returns it as one scalar; iType 0 gives a select, 1 an insert
        /// and 2 an update. The table name goes into a string literal, so its single quotes are
        /// doubled.
        /// </summary>
        private string GetAutoSql(string sTableName, int iType = 0)
        {
            string strSql = string.Empty;
            string sSafeTableName = sTableName.Replace("'", "''");
            if (iType == 0)//Select
            {
                // For a table T with columns Id and Name, @sFieldName becomes "\r\n    ,[Id]\r\n
                // ,[Name]"; the substring keeps the text from position 8 onward, and the length
                // LEN-2 is always at least the LEN-7 characters left, so the batch returns "select
                // top 1000\r\n    [Id]\r\n    ,[Name]\r\nfrom [T]".
                strSql = @"
declare @sTableName varchar(100)
    set @sTableName='" + sSafeTableName + @"'
declare @sFieldName varchar(4000)
    set  @sFieldName=''
declare @sSql varchar(max)
    set @sSql=''

select  @sFieldName += '
    ,[' + name + ']' from syscolumns where id=(select id from sysobjects where id=object_id(@sTableName))

if(LEN(@sFieldName)>1)
begin
	set @sFieldName=substring(@sFieldName,8,LEN(@sFieldName)-2)
end

select @sSql='select top 1000
    ' +  @sFieldName + '
from [' + @sTableName + ']'

select @sSql
--PRINT sSql";

            }
            else if (iType == 1)//Insert Into
            {
                // Builds two lists in one pass over the columns, bracketed names and "@name"
                // placeholders; for columns Id and Name the result is "insert into T" with "[Id],
                // [Name]" in parentheses, followed by "select @Id, @Name" on indented lines.
                strSql = @"
declare @sTableName varchar(100) 
     set @sTableName='" + sSafeTableName + @"'
declare @sFieldName varchar(4000)
    set  @sFieldName=''
declare @sFieldName2 varchar(4000) 
    set @sFieldName2=''
declare @sSql varchar(max)
    set @sSql=''

select  @sFieldName += '
    ,[' + name + ']' 
,@sFieldName2 += '
    ,@' + name + '' 
    from syscolumns where id=(select id from sysobjects where id=object_id(@sTableName))

if(LEN(@sFieldName)>1)
begin
	set @sFieldName=substring(@sFieldName,8,LEN(@sFieldName)-2)
end

if(LEN(@sFieldName2)>1)
begin
	set @sFieldName2=substring(@sFieldName2,8,LEN(@sFieldName2)-2)
end

select @sSql='insert into ' + @sTableName + '
(' + '
    ' +  @sFieldName + '
)' + '
select ' + @sFieldName2

select @sSql
--PRINT sSql";
            }
            else if (iType == 2)//update
            {
                // Each column becomes a "[Id]= @Id" pair, and "where @condition" is a placeholder
                // the user replaces before running the statement.
                strSql = @"
declare @sTableName varchar(100)
    set @sTableName='" + sSafeTableName + @"'
declare @sFieldName varchar(4000) 
    set  @sFieldName=''
declare @sSql varchar(max)
    set @sSql=''

select  @sFieldName += '
    ,[' + name + ']=' + ' @' + name from syscolumns where id=(select id from sysobjects where id=object_id(@sTableName))

if(LEN(@sFieldName)>1)
begin
	set @sFieldName=substring(@sFieldName,8,LEN(@sFieldName)-2)
end

select @sSql='update ' + @sTableName + ' set
    ' +  @sFieldName + '
where @condition'

select @sSql
--PRINT sSql";
            }
            // Any iType other than 0, 1 or 2 returns an empty string.
            // substring(...,8,...) skips the 7-character "\r\n    ," prefix, so the drafts get CRLF
            // line ends whatever the line ends of this file are.
            return strSql.Replace("\r\n", "\n").Replace("\n", "\r\n");

        }

        /// <summary>
        /// Runs the batch from GetAutoSql through the shared connection string and puts the first
        /// cell of the first row in the editor, which raises TextChanged and with it the
        /// highlighting. With no rows the editor keeps its text; errors are shown in a message box.
        /// </summary>
        private void GetColumnsSql(string sTableName, int iType = 0)
        {
            string strSql = GetAutoSql(sTableName, iType);
            try
            {
                DataTable dtTemp1 = SqlHelper.ExecuteDataTable(SqlHelper.ConnString, CommandType.Text, strSql);
                if (dtTemp1 != null && dtTemp1.Rows.Count > 0)
                {
                    richTxtSql.Text = dtTemp1.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                Common.DisplayMsg(this.Text, ex.Message);
            }
        }

        /// <summary>
        /// 得到表的字段相关信息
        /// </summary>
        private void InitColumnsInfo(string sTableName)
        {
            // One row per column of the table. Column order matters because SetData reads cell 0
            // as the field name, cell 1 as the type name and cell 6 (the PRECISION value) as the
            // maximum length.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine("SELECT");
            strSql.AppendLine("     C.name as [字段名],T.name as [字段类型]");
            strSql.AppendLine("     ,convert(bit,C.IsNullable)  as [可否为空]");
            // A column is marked as key when an index containing it has the same name as a PK
            // constraint of the same table.
            strSql.AppendLine("     ,convert(bit,case when exists(SELECT 1 FROM sysobjects where xtype='PK' and parent_obj=c.id and name in (");
            strSql.AppendLine("         SELECT name FROM sysindexes WHERE indid in(");
            strSql.AppendLine("             SELECT indid FROM sysindexkeys WHERE id = c.id AND colid=c.colid))) then 1 else 0 end) ");
            strSql.AppendLine("                 as [是否主键]");
            strSql.AppendLine("     ,convert(bit,COLUMNPROPERTY(c.id,c.name,'IsIdentity')) as [自动增长]");
            strSql.AppendLine("     ,C.Length as [占用字节] ");
            // For character types PRECISION is the declared length, and for the (max) types it is
            // -1, which GetVarcharData turns into 8000.
            strSql.AppendLine("     ,COLUMNPROPERTY(C.id,C.name,'PRECISION') as [长度]");
            strSql.AppendLine("     ,isnull(COLUMNPROPERTY(c.id,c.name,'Scale'),0) as [小数位数]");
            strSql.AppendLine("     ,ISNULL(CM.text,'') as [默认值]");
            strSql.AppendLine("     ,isnull(ETP.value,'') AS [字段描述]");
            strSql.AppendLine("     --,ROW_NUMBER() OVER (ORDER BY C.name) AS [Row]");
            strSql.AppendLine("FROM syscolumns C");
            strSql.AppendLine("INNER JOIN systypes T ON C.xusertype = T.xusertype ");
            strSql.AppendLine("left JOIN sys.extended_properties ETP   ON  ETP.major_id = c.id AND ETP.minor_id = C.colid AND ETP.name ='MS_Description' ");
            strSql.AppendLine("left join syscomments CM on C.cdefault=CM.id");
            // object_id resolves the name in the database of SqlHelper.ConnString; the quotes are
            // doubled because the name sits inside a string literal.
            strSql.AppendLine("WHERE C.id = object_id('" + sTableName.Replace("'", "''") + "')");

            try
            {
                // The grid's columns are cleared first so the new DataTable gets freshly generated
                // columns instead of those of the previous result.
                ClearGridDataSource();
                // Unchecking chkSql means the next check raises CheckedChanged again and rewrites
                // the select line for this table.
                this.chkSql.Checked = false;
                // Timing uses the wall clock and so covers the whole round trip, network and grid
                // binding not included.
                DateTime btime = DateTime.Now;
                DataTable dtTemp = SqlHelper.ExecuteDataTable(SqlHelper.ConnString, CommandType.Text, strSql.ToString());
                DateTime dtime = DateTime.Now;
                TimeSpan tms = dtime.Subtract(btime);

                this.grdMain.DataSource = dtTemp;
                FixedColumns();
                SetAutoColumns();
                if (dtTemp != null && dtTemp.Rows.Count >= 0) this.moeError.Text = "影响记录: " + dtTemp.Rows.Count + "\t运行时间: " + tms.ToString();
            }
            catch (Exception ex)
            {
                Common.DisplayMsg(this.Text, ex.Message.ToString());
            }

        }

        private void SetAutoColumns()
        {
            this.Cursor = Cursors.WaitCursor;
            // With automatic width off, BestFitColumns sizes each column to its content and the
            // grid scrolls horizontally instead of squeezing the columns.
            grvMain.OptionsView.ColumnAutoWidth = false;
            grvMain.BestFitColumns();
            this.Cursor = Cursors.Default;
        }


        private void FixedColumns()
        {
            try
            {
                if (grvMain.Columns.Count >= 2)
                {
                    if (grvMain.GetRowCellValue(0, grvMain.Columns[1]) != null && grvMain.GetRowCellValue(0, grvMain.Columns[1]).ToString().Length > 30)
                    {
                        return;
                    }
                    else
                    {
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                Common.DisplayMsg(this.Text, ex.Message);
            }
        }

        /// <summary>
        /// 清空网格
        /// </summary>
        private void ClearGridDataSource()
        {
            // Also clears the status box, so a run that returns no table leaves it empty.
            this.grvMain.Columns.Clear();
            this.grdMain.DataSource = null;
            this.grdMain.DataBindings.Clear();
            this.moeError.Text = string.Empty;

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty grid exports nothing; the file title is built from the current table name.
            if (this.grvMain.RowCount == 0) return;
            this.Cursor = Cursors.WaitCursor;
            Common.ExportToExcel(grdMain, this.cboTableName.Text + "表相关信息");
            this.Cursor = Cursors.Default;
        }

        private string GetSql()
        {
            // A selection is used exactly as selected, and the whole text only after trimming; so
            // a selection that starts with a space, such as " select 1", does not start with
            // "select" and is run in btnExec_Click's general data set branch.
            string strSql = string.Empty;
            if (richTxtSql.SelectedText != "") //如果选择了什么字符
                strSql = richTxtSql.SelectedText;
            else
                strSql = richTxtSql.Text.Trim();


            if (strSql == "")//无内容
                return "";
            else//存在Sql语句
            {
                // With several lines, each line whose trimmed form starts with "--" is dropped and
                // every kept line gets "\n" appended; "--note\nselect 1" becomes "select 1\n", so
                // a statement after leading comment lines is still recognized by its first
                // keyword. Comments after code on the same line stay in.
                if (strSql.Contains("\n"))//表示存在换行符
                {
                    string sTemp = string.Empty;
                    string[] arrSql = strSql.Split('\n');
                    for (int i = 0; i < arrSql.Length; i++)
                    {
                        if (arrSql[i].Trim().StartsWith("--"))//如果是注释
                            continue;
                        else
                            sTemp += arrSql[i] + "\n";
                    }
                    strSql = sTemp;
                }
                // The statement keeps its original case, string literals included. btnExec_Click
                // ignores case when it matches the leading "select", "update", "insert" or
                // "delete".
                return strSql;
            }
        }

        /// <summary>
        /// Sends the SQL down one of three paths by its first word: select fills the grid from one
        /// DataTable, update, insert or delete report the count from ExecuteNonQuery, and anything
        /// else is read as a DataSet. Exec stays disabled while the query runs and is enabled again
        /// afterwards, also after an error, because the catch does not rethrow.
        /// </summary>
        private void btnExec_Click(object sender, EventArgs e)
        {

            string strSql = GetSql();

            // Empty SQL only sets the status text; no message box is shown.
            if (string.IsNullOrEmpty(strSql))
            {
                this.moeError.Text = "不存在可运行的sql语句";
            }
            else if (string.IsNullOrEmpty(this.cboDBName.Text))
            {
                // The connection string is set only when a database is chosen, so nothing can run
                // without one.
                Common.DisplayMsg(this.Text, "请先选择数据库");
                this.cboDBName.Focus();
                return;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                this.grdMain.Visible = true;
                this.btnExec.Enabled = false;

                try
                {
                    ClearGridDataSource();
                    if (strSql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                    {
                        DateTime btime = DateTime.Now;
                        DataTable dtTemp = SqlHelper.ExecuteDataTable(SqlHelper.ConnString, CommandType.Text, strSql);
                        DateTime dtime = DateTime.Now;
                        TimeSpan tms = dtime.Subtract(btime);

                        this.grdMain.DataSource = dtTemp;
                        FixedColumns();
                        SetAutoColumns();
                        if (dtTemp != null && dtTemp.Rows.Count >= 0) this.moeError.Text = "影响记录: " + dtTemp.Rows.Count + "\t运行时间: " + tms.ToString();
                    }
                    else if (strSql.StartsWith("update", StringComparison.OrdinalIgnoreCase) || strSql.StartsWith("insert", StringComparison.OrdinalIgnoreCase) || strSql.StartsWith("delete", StringComparison.OrdinalIgnoreCase))
                    {
                        DateTime btime = DateTime.Now;
                        // The status shows the count returned by ExecuteNonQuery together with the
                        // elapsed time.
                        int iContent = SqlHelper.ExecuteNonQuery(SqlHelper.ConnString, CommandType.Text, strSql);
                        DateTime dtime = DateTime.Now;
                        TimeSpan tms = dtime.Subtract(btime);

                        this.moeError.Text = "影响记录: " + iContent + "\t运行时间: " + tms.ToString();
                    }
                    else
                    {
                        DateTime btime = DateTime.Now;
                        DataSet dsTemp = SqlHelper.ExecuteDataSet(SqlHelper.ConnString, CommandType.Text, strSql, "");
                        DateTime dtime = DateTime.Now;
                        TimeSpan tms = dtime.Subtract(btime);

                        // A batch that returns no result set leaves the grid and the status empty,
                        // since both were cleared before the run.
                        if (dsTemp.Tables.Count == 1)
                        {
                            this.grdMain.DataSource = dsTemp.Tables[0];
                            FixedColumns();
                            SetAutoColumns();
                            if (dsTemp.Tables[0] != null && dsTemp.Tables[0].Rows.Count >= 0) this.moeError.Text = "影响记录: " + dsTemp.Tables[0].Rows.Count + "\t运行时间: " + tms.ToString();
                        }
                        else if (dsTemp.Tables.Count > 1)
                        {
                            // With result sets of 3 and 5 rows the status reports 8 rows in 2
                            // tables, while the grid shows only the first table and its columns
                            // are not fitted.
                            int iAllRecord = 0;
                            for (int i = 0; i < dsTemp.Tables.Count; i++)
                            {
                                iAllRecord += dsTemp.Tables[i].Rows.Count;
                            }
                            this.grdMain.DataSource = dsTemp.Tables[0];
                            this.moeError.Text = "得到记录: " + iAllRecord + "行\t得到表: " + dsTemp.Tables.Count + "张\t这里暂时只显示第一张表的内容\t运行时间: " + tms.ToString();
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Errors go to the read-only red status box rather than to a message box.
                    this.moeError.Focus();
                    this.moeError.Text = "运行错误: " + ex.Message.ToString();
                }
                this.btnExec.Enabled = true;
                this.Cursor = Cursors.Default;


            }
        }

        /// <summary>
        /// Acts only when the box becomes checked and a table is selected; unchecking leaves the
        /// editor as it is.
        /// </summary>
        private void chkSql_CheckedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cboTableName.Text)) return;
            if (this.chkSql.Checked)
            {
                richTxtSql.Text = "select top 1000 * from [" + Common.ReplaceSQL(this.cboTableName.Text) + "]";
            }
        }

        /// <summary>
        /// Checking the box reloads the column grid and the select draft through the table handler;
        /// unchecking it does nothing.
        /// </summary>
        private void chkColumn_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.chkColumn.Checked)
            {
                cboTableName_SelectedValueChanged(sender, e);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The button stays disabled while rows are generated and copied, and any exception from
        /// SetData, such as a row count that cannot be parsed, is shown in a message box.
        /// </summary>
        private void btnSetData_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.btnSetData.Enabled = false;
            try
            {
                SetData();
            }
            catch (Exception ex)
            {
                Common.DisplayMsg(this.Text, ex.Message);
            }

            this.btnSetData.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Requires a row count and a confirmation, copies the grid into a string matrix with one
        /// row per table column, creates one string column per table column named after its field,
        /// then fills and bulk copies the rows.
        /// </summary>
        private void SetData()
        {

            bool bOK = Common.CheckEssentialInput(cboAutoData, "数据级别", this.Text);
            if (!bOK) return;
            if (Common.ConfirmMsg(this.Text, "你确定要开始造数据: " + this.cboAutoData.Text + " 吗?") != DialogResult.Yes) return;

            // CheckedChanged fires only when the value actually changes, so the column grid is
            // reloaded only when the box was unchecked; if it was checked already, the grid's
            // current content is read as the field list.
            chkColumn.Checked = true;


            // For a table of 3 columns and the 10 metadata columns of InitColumnsInfo the matrix
            // is 3 by 10.
            int iRow = this.grvMain.RowCount;
            int iColumn = this.grvMain.Columns.Count;
            string[,] _DBField = new string[iRow, iColumn];

            DataTable dt = new DataTable();

            //读取表的字段名和字段类型
            for (int i = 0; i < iRow; i++)
            {
                for (int j = 0; j < iColumn; j++)
                {
                    object o = grvMain.GetRowCellValue(i, grvMain.Columns[j]);
                    // Null and DBNull cells become empty strings, so later type comparisons never
                    // see null.
                    _DBField[i, j] = Common.IsNullOrEmptyObject(o) ? "" : o.ToString();
                }
                // A DataColumn added by name alone is typed as string; the bulk copy converts each
                // value to the server column's type.
                dt.Columns.Add(_DBField[i, 0]);
            }

            GetFileData(dt, _DBField);
            // Only success gets a message here, because TransferData2DB shows its own error and
            // returns false.
            if (TransferData2DB(dt))
            {
                Common.DisplayMsg(this.Text, "数据完成");
            }


        }

        /// <summary>
        /// 数据传入
        /// </summary>
        private bool TransferData2DB(DataTable dt)
        {
            // Opens its own connection with the shared connection string and runs the bulk copy
            // inside a transaction: commit on success, rollback and a message on any failure.
            // KeepIdentity makes identity columns take the generated values instead of
            // server-assigned ones. Returns true only after the commit.
            bool bTemp = false;
            SqlConnection connection = new SqlConnection(SqlHelper.ConnString);
            connection.Open();
            SqlTransaction sqlTransaction = connection.BeginTransaction();
            SqlBulkCopy bulk = new SqlBulkCopy(connection, SqlBulkCopyOptions.KeepIdentity, sqlTransaction);
            try
            {
                // The destination is the table text as it stands in the combo.
                bulk.DestinationTableName = cboTableName.Text;
                bulk.ColumnMappings.Clear();//清除以前的映射
                // Maps each DataTable column to the server column of the same name, so every
                // generated column must exist in the destination.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    bulk.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                }
                bulk.WriteToServer(dt);
                sqlTransaction.Commit();
                bTemp = true;
            }
            catch (Exception ex)
            {
                sqlTransaction.Rollback();
                Common.DisplayMsg(this.Text, ex.Message);
                bTemp = false;
            }
            finally
            {
                bulk.Close();
                GC.Collect();
            }
            return bTemp;

        }
        /// <summary>
        /// Takes the row count from the combo text before "[", so "10000[...]" gives 10000; text
        /// without a leading number makes Convert.ToInt32 throw, which btnSetData_Click shows. All
        /// rows are built in memory before the bulk copy, and one Random instance serves every row.
        /// </summary>
        private void GetFileData(DataTable dt, string[,] _DBField)
        {
            string sTemp = this.cboAutoData.Text;
            int iAuto = Convert.ToInt32(sTemp.Split('[')[0].ToString());

            int iRow = this.grvMain.RowCount;
            int iColumn = this.grvMain.Columns.Count;

            DataRow dr = null;
            Random rm = new Random();
            for (int i = 0; i < iAuto; i++)
            {
                // iRow, the number of grid rows and so of table columns, becomes the field count,
                // and iAuto becomes the data count.
                GetAllFieldData(out dr, dt, _DBField, iAuto, iRow, rm);
                dt.Rows.Add(dr);
            }


        }
        /// <summary>
        /// Builds one new row: for each table column the type name in cell 1 is compared with the
        /// lower-case name of a Common.DBFieldType member such as "int" or "nvarchar", and a random
        /// value is stored as a string for the bulk copy to convert.
        /// </summary>
        private void GetAllFieldData(out DataRow dr, DataTable dt, string[,] _DBField, int iDataCount, int iFieldCount, Random rm)
        {

            dr = dt.NewRow();
            object objColValue = DBNull.Value;

            for (int i = 0; i < iFieldCount; i++)
            {
                int iIndex;
                double dRate;
                if (_DBField[i, 1] == Common.DBFieldType.Int.ToString().ToLower())//变成小写
                {
                    // Next excludes its upper bound, so this yields 1 to 2147483646.
                    iIndex = rm.Next(1, Int32.MaxValue);
                    objColValue = iIndex.ToString();
                }
                else if (_DBField[i, 1] == Common.DBFieldType.SmallInt.ToString().ToLower())
                {
                    // Gives 1 to 32766; the tinyint branch below gives 1 to 254, and bigint reuses
                    // the int range.
                    iIndex = rm.Next(1, 32767);
                    objColValue = iIndex.ToString();

                }
                else if (_DBField[i, 1] == Common.DBFieldType.TinyInt.ToString().ToLower())
                {
                    iIndex = rm.Next(1, 255);
                    objColValue = iIndex.ToString();

                }
                else if (_DBField[i, 1] == Common.DBFieldType.BigInt.ToString().ToLower())
                {
                    iIndex = rm.Next(1, Int32.MaxValue);
                    objColValue = iIndex.ToString();

                }
                else if (_DBField[i, 1] == Common.DBFieldType.Bit.ToString().ToLower())
                {
                    // Yields 0 or 1, passed as "False" or "True": the bulk copy converts a
                    // string to bit only in that form.
                    iIndex = rm.Next(0, 2);
                    objColValue = (iIndex == 1).ToString();

                }
                else if (_DBField[i, 1] == Common.DBFieldType.Varchar.ToString().ToLower() || _DBField[i, 1] == Common.DBFieldType.NVarchar.ToString().ToLower())
                {
                    // A character column whose name contains lower-case "date" gets a date string;
                    // "update_date" matches but "UpdateDate" does not.
                    if (_DBField[i, 0].Contains("date"))
                    {
                        objColValue = GetDateTimeData(rm);
                    }
                    else
                    {
                        // The length comes from the PRECISION cell; -1 for (max) columns becomes
                        // 8000 in GetVarcharData.
                        objColValue = GetVarcharData(rm, Convert.ToInt32(_DBField[i, 6]));
                    }
                }
                else if (_DBField[i, 1] == Common.DBFieldType.Decimal.ToString().ToLower() || _DBField[i, 1] == Common.DBFieldType.Numeric.ToString().ToLower())
                {
                    // A whole part of 0 to 1999 plus a fraction in [0, 1), for example 37 + 0.52
                    // gives "37.52"; the server fits it to the column's precision and scale.
                    iIndex = rm.Next(0, 2000);
                    dRate = rm.NextDouble();
                    objColValue = (dRate + iIndex).ToString();
                }
                else if (_DBField[i, 1].Contains("date"))
                {
                    // Any other type name containing "date", such as datetime, smalldatetime or
                    // date, gets a date string as well.
                    objColValue = GetDateTimeData(rm);

                }
                dr[i] = objColValue;
            }
        }
        /// <summary>
        /// Picks one of four ranges around today and moves the date by a random whole amount in it;
        /// the format keeps the date only, with no time.
        /// </summary>
        private string GetDateTimeData(Random rm)
        {
            DateTime dt = new DateTime();
            // Next(1, 5) gives 1 to 4, so one of the four branches always sets the date; with
            // option 2 and an offset of -1 the result is one month before today.
            int iOption = rm.Next(1, 5);
            if (iOption == 1)
            {
                //一周内
                dt = DateTime.Now.AddDays(rm.Next(-7, 8));
            }
            else if (iOption == 2)
            {
                //一月内
                dt = DateTime.Now.AddMonths(rm.Next(-1, 2));

            }
            else if (iOption == 3)
            {
                //三月内
                dt = DateTime.Now.AddMonths(rm.Next(-4, 5));


            }
            else if (iOption == 4)
            {
                //一年内
                dt = DateTime.Now.AddYears(rm.Next(-1, 2));
            }

            return dt.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 得到字符数据
        /// </summary>
        private string GetVarcharData(Random rm, int iLength)
        {
            // Makes 1 to 199 characters, either all letters or all digits, inserting spaces as it
            // goes, and cuts the result to iLength; -1, the value for (max) columns, is treated as
            // 8000.
            StringBuilder strbuTemp = new StringBuilder();
            string[] strWords;
            if (iLength < 0) iLength = 8000;
            string[] strRange = new string[] { "abcdefghijklmnopqrstuvwxyz", "0123456789" };

            strWords = strRange;
            int iType = rm.Next(0, 2);//随机得到字母还是数字  0 表示字母  1表示数字
            // Next(1, 200) gives 1 to 199 characters before spaces are added.
            int iLen = rm.Next(1, 200);

            int iTemp = iLen - 1;
            while (iTemp >= 0)
            {
                int iIndex = 0;
                if (iType == 0)
                {
                    // Adds the countdown to a random 0 to 99 and takes the remainder by the
                    // alphabet size, giving a position in "a" to "z" or in "0" to "9".
                    iIndex = (iTemp + rm.Next(0, 100)) % 26;
                }
                else if (iType == 1)
                {
                    iIndex = (iTemp + rm.Next(0, 100)) % 10;
                }
                strbuTemp.Append(strWords[iType].Substring(iIndex, 1));
                // The test sees the length including earlier spaces: a space follows the 5th
                // character (length 5), then the next comes at length 10 after four more, so the
                // output looks like "abcde fghi jklm " and can end with a space.
                if (strbuTemp.ToString().Length % 5 == 0)
                {
                    strbuTemp.Append(" ");
                }
                iTemp--;
            }
            // The length limit counts spaces too; with iLength 10, "abcde fghi jklm " becomes
            // "abcde fghi".
            return iLength < strbuTemp.ToString().Length ? strbuTemp.ToString().Substring(0, iLength) : strbuTemp.ToString();
        }


        /// <summary>
        /// The editor is emptied only after confirmation; clearing raises TextChanged and the
        /// highlighting once more.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (Common.ConfirmMsg(this.Text, "你确定清除所有的Sql语句吗?") == DialogResult.Yes)
            {
                richTxtSql.Text = "";
                richTxtSql.Focus();
            }
            this.Cursor = Cursors.Default;

        }


        /// <summary>
        /// Closes the form and then ends the application's message loop.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (Common.ConfirmMsg(this.Text, "你确定要退出吗?") == DialogResult.Yes)
            {
                this.Close();
                Application.Exit();
            }

        }

        /// <summary>
        /// Acts only when the box becomes checked and a table is chosen; Exec is disabled while the
        /// insert draft is fetched from the server.
        /// </summary>
        private void chkInsertSql_CheckedChanged(object sender, EventArgs e)
        {
            bool bOK = Common.CheckEssentialInput(cboTableName, "表名", this.Text);
            if (!bOK) return;
            this.Cursor = Cursors.WaitCursor;
            if (chkInsertSql.Checked)
            {
                this.btnExec.Enabled = false;
                GetColumnsSql(this.cboTableName.Text, 1);
                this.btnExec.Enabled = true;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same as the insert handler, with the update draft of type 2.
        /// </summary>
        private void chkUpdateSql_CheckedChanged(object sender, EventArgs e)
        {
            bool bOK = Common.CheckEssentialInput(cboTableName, "表名", this.Text);
            if (!bOK) return;
            this.Cursor = Cursors.WaitCursor;
            if (chkUpdateSql.Checked)
            {
                this.btnExec.Enabled = false;
                GetColumnsSql(this.cboTableName.Text, 2);
                this.btnExec.Enabled = true;
            }
            this.Cursor = Cursors.Default;
        }

        private void chkDeleteSql_CheckedChanged(object sender, EventArgs e)
        {
            bool bOK = Common.CheckEssentialInput(cboTableName, "表名", this.Text);
            if (!bOK) return;
            this.Cursor = Cursors.WaitCursor;
            if (chkDeleteSql.Checked)
            {
                this.btnExec.Enabled = false;
                this.richTxtSql.Text = "delete from [" + this.cboTableName.Text + "] where @condition";
                this.btnExec.Enabled = true;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 1 is SQL login; switching back to Windows login clears and locks the credential
        /// fields.
        /// </summary>
        private void rgMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgMode.SelectedIndex == 1)
            {
                this.txtUserName.Enabled = true;
                this.txtPassword.Enabled = true;
                this.txtUserName.Focus();
            }
            else
            {
                this.txtPassword.Text = "";
                this.txtUserName.Text = "";
                this.txtPassword.Enabled = false;
                this.txtUserName.Enabled = false;
            }
        }

        /// <summary>
        /// Puts "--" in front of every line the selection touches.
        /// </summary>
        private void btnComment_Click(object sender, EventArgs e)
        {
            AddCommentForRichTxt(richTxtSql, "--");
        }

        /// <summary>
        /// Turns the selection into a range of whole lines, from the line of its start to the line
        /// of its end, and builds a replacement text with the prefix added or removed on each line.
        /// Lines are joined with "\r\n " so each line after the first starts with a space. Removal
        /// uses TrimStart with the prefix's characters, so any run of leading hyphens goes, e.g.
        /// "---a" becomes "a", but not after leading whitespace.
        /// </summary>
        private void AddCommentForRichTxt(RichTextBox richTxt, string sPrefix = "--", bool bComment = true)
        {
            int startIndex = richTxt.GetLineFromCharIndex(richTxt.SelectionStart);
            // When the selection ends just after a line break, the line after it is included too.
            int endIndex = richTxt.GetLineFromCharIndex(richTxt.SelectionStart + richTxt.SelectionLength);
            string newSelectedText = string.Empty;


            if (bComment)
            {
                // The last line gets no separator, so the text that replaces the range ends where
                // that line ends.
                for (int i = startIndex; i <= endIndex; i++)
                {
                    if (i != endIndex)
                        newSelectedText += sPrefix + richTxt.Lines[i] + "\r\n ";
                    else
                        newSelectedText += sPrefix + richTxt.Lines[i];
                }
            }
            else
            {
                for (int i = startIndex; i <= endIndex; i++)
                {
                    if (i != endIndex)
                        newSelectedText += richTxt.Lines[i].TrimStart(sPrefix.ToCharArray()) + "\r\n ";
                    else
                        newSelectedText += richTxt.Lines[i].TrimStart(sPrefix.ToCharArray());
                }
            }

            // Only the affected whole lines are replaced. Setting SelectedText also raises
            // TextChanged and re-runs highlighting.
            int iSelStart = richTxt.GetFirstCharIndexFromLine(startIndex);
            // The range runs from the start of the first line to the end of the last, excluding
            // its line break.
            int iSelEnd = richTxt.GetFirstCharIndexFromLine(endIndex) + richTxt.Lines[endIndex].Length;
            richTxt.Select(iSelStart, iSelEnd - iSelStart);
            richTxt.SelectedText = newSelectedText;
        }

        private void richTxtSql_TextChanged(object sender, EventArgs e)
        {
            // The list is rebuilt on every change. Matching is case-sensitive, so only lower-case
            // keywords are colored; entries with spaces avoid some matches inside other words,
            // while entries without spaces such as "end" or "max" also match within longer words.
            List<string> sKeywords = new List<string>();
            sKeywords.Add("select ");
            sKeywords.Add("distinct ");
            sKeywords.Add("from ");
            sKeywords.Add("where ");
            sKeywords.Add("order ");
            sKeywords.Add("by ");
            sKeywords.Add("group ");
            sKeywords.Add("having ");
            sKeywords.Add("is null");
            sKeywords.Add("isnull");
            sKeywords.Add("as ");
            sKeywords.Add("top ");
            sKeywords.Add("sum");
            sKeywords.Add("max");
            sKeywords.Add("min");
            sKeywords.Add(" count");
            sKeywords.Add(" like ");
            sKeywords.Add("average");
            sKeywords.Add("insert ");
            sKeywords.Add("update ");
            sKeywords.Add("delete ");
            sKeywords.Add("drop ");
            sKeywords.Add("truncate ");
            sKeywords.Add("into ");
            sKeywords.Add("go");
            sKeywords.Add("use ");
            sKeywords.Add("value");
            sKeywords.Add("values");
            sKeywords.Add("database ");
            sKeywords.Add("table ");
            sKeywords.Add("column ");
            sKeywords.Add("create ");
            sKeywords.Add("alter ");
            sKeywords.Add("set ");
            sKeywords.Add("join ");
            sKeywords.Add("left ");
            sKeywords.Add("right ");
            sKeywords.Add("between ");
            sKeywords.Add(" and");
            sKeywords.Add("not ");
            sKeywords.Add(" asc");
            sKeywords.Add(" desc");
            sKeywords.Add(" exists");
            sKeywords.Add(" not exists");
            sKeywords.Add(" add");
            sKeywords.Add(" constraint");
            sKeywords.Add(" primary key");
            sKeywords.Add("grant ");
            sKeywords.Add("revoke ");
            sKeywords.Add("deny ");
            sKeywords.Add("begin");
            sKeywords.Add("end");
            sKeywords.Add("in ");
            sKeywords.Add("not in");
            sKeywords.Add("tran");
            sKeywords.Add("transaction");
            sKeywords.Add("commit ");
            sKeywords.Add(" rollback");
            sKeywords.Add("index ");
            sKeywords.Add("proc ");
            sKeywords.Add("trigger ");
            sKeywords.Add("procedure ");
            sKeywords.Add("function ");
            sKeywords.Add("if ");
            sKeywords.Add("else ");
            sKeywords.Add("then ");
            sKeywords.Add("ltrim");
            sKeywords.Add("rtrim");
            sKeywords.Add("getdate");
            sKeywords.Add("substring");
            sKeywords.Add("replace");
            sKeywords.Add("exec ");
            sKeywords.Add("execute ");
            sKeywords.Add("convert");
            sKeywords.Add("print ");
            sKeywords.Add("declare ");
            sKeywords.Add(" int");
            sKeywords.Add(" varchar");
            sKeywords.Add(" decimal");
            sKeywords.Add(" float");
            sKeywords.Add(" datetime");
            sKeywords.Add(" date");
            sKeywords.Add(" smalldatetime");
            sKeywords.Add(" nvarchar");
            sKeywords.Add(" smallint");
            sKeywords.Add(" tinyint");
            sKeywords.Add(" text");
            sKeywords.Add(" bit");
            sKeywords.Add(" char");
            sKeywords.Add(" money");
            sKeywords.Add(" image");
            HighlightRichTxt(richTxtSql, sKeywords);



        }

        
        private void HighlightRichTxt(RichTextBox richTxt,  List<string> sKeywords)
        {
            // The caret is saved because coloring moves the selection over every match.
            int currentPos = richTxt.SelectionStart;
            richTxt.SelectAll();
            richTxt.SelectionColor = Color.Black;
            foreach (var key in sKeywords)
            {
                getBunch(richTxt, key);
            }
            // Restores the caret as an empty selection and sets its color back to black so new
            // typing is not blue.
            richTxt.Select(currentPos, 0);
            richTxt.SelectionColor = Color.Black;
        }

        /// <summary>
        /// A plain substring search that tries every start position, so overlapping matches count;
        /// "go" in "gogo" is found twice. Each match is colored blue, and the number of matches is
        /// returned. A key longer than the text returns 0.
        /// </summary>
        public int getBunch(RichTextBox richTxt, string p)
        {
            string text = richTxt.Text;
            int count = 0;
            int length = p.Length;
            int total = text.Length;
            char[] t = text.ToCharArray();
            char[] ch = p.ToCharArray();
            if (length > total)
                return 0;

            // The last start position is total - length, the last at which the whole key still
            // fits.
            for (int i = 0; i < total - length + 1; i++)
            {
                int j = 0;
                while (j < length)
                {
                    if (t[i + j] != ch[j])
                        break;
                    j++;
                }
                if (j == p.Length)
                {
                    richTxt.Select(i, p.Length);
                    richTxt.SelectionColor = Color.Blue;
                    count++;
                }
            }
            return count;

        }

        /// <summary>
        /// Removes leading hyphens from every line the selection touches.
        /// </summary>
        private void btnUmComment_Click(object sender, EventArgs e)
        {
            AddCommentForRichTxt(richTxtSql, "--", false);
        }

        /// <summary>
        /// Copies the selection, or the whole trimmed text when nothing is selected; a blank editor
        /// copies nothing and shows no message.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (richTxtSql.Text.Trim() != "")
            {
                Clipboard.Clear();
                if (richTxtSql.SelectedText == "")
                {
                    Clipboard.SetText(richTxtSql.Text.Trim());
                }
                else
                {
                    Clipboard.SetText(richTxtSql.SelectedText);
                }
                Common.DisplayMsg(this.Text, "已复制到粘贴板");
            }
        }
    }

}
