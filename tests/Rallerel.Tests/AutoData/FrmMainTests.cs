/*
 * Drives the frmMain window of the AutoData tool through its private fields and handlers against a
 * SQL Server database built for the tests, then checks the lists, generated SQL, query results and
 * bulk inserts it produces. ShopServer is the class fixture: it creates the shop database once for
 * the whole class, and its Count reads the table directly. Each test builds an AutoDataForm, which
 * shows a fresh frmMain and starts a timer that answers message boxes and records their texts, so
 * modal boxes never block a test. Tests log in, pick a database and a table through the combo
 * boxes, and assert on grid, editor and status texts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoData;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PrileTra;
using Rallerel.Tests.SqlServer;
using Xunit;

namespace Rallerel.Tests.AutoData
{
    /// <summary>SQL Server stand-in with a database "shop" holding the table artikel and the view v_artikel.</summary>
    public sealed class ShopServer : IDisposable
    {
        /// <summary>
        /// Owned by ShopServer and disposed in its Dispose; it supplies the server name and the
        /// connection strings.
        /// </summary>
        public readonly SqlServerFixture Sql = new SqlServerFixture();

        public ShopServer()
        {
            // Connects without a database because shop does not exist yet; ChangeDatabase then
            // makes the table and the view land inside shop.
            using (var conn = new SqlConnection(Sql.ConnectionString()))
            {
                conn.Open();
                new SqlCommand("create database shop", conn).ExecuteNonQuery();
                conn.ChangeDatabase("shop");
                // Only name is not null, so rows inserted with just a name leave every other
                // column null, which the Exec test's "menge IS NULL" filter depends on.
                new SqlCommand("create table artikel (id int identity(1,1) primary key, name nvarchar(40) not null, notiz varchar(60), preis decimal(18,2), betrag numeric(12,2), menge smallint, stufe tinyint, nummer bigint, aktiv bit, lieferdate datetime)", conn).ExecuteNonQuery();
                // The view gives the table list a second entry, expected as v_artikel after
                // artikel.
                new SqlCommand("create view v_artikel as select id, name from artikel", conn).ExecuteNonQuery();
                // The seeded row has menge 3, so a "menge IS NULL" query returns only rows added
                // later, and its null preis keeps it out of the filtered count in the bulk test.
                var insert = new SqlCommand("insert into artikel (name, menge) values (@name, @menge)", conn);
                insert.Parameters.AddWithValue("@name", "Tee");
                insert.Parameters.AddWithValue("@menge", 3);
                insert.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// where is appended as raw SQL after the table name; the default empty string counts every
        /// row.
        /// </summary>
        public int Count(string where = "")
        {
            using (var conn = new SqlConnection(Sql.ConnectionString("shop")))
            {
                conn.Open();
                return (int)new SqlCommand("select count(*) from artikel " + where, conn).ExecuteScalar();
            }
        }

        public void Dispose() { Sql.Dispose(); }
    }

    /// <summary>frmMain as Main creates it, shown; message boxes are answered with their first button (Yes/OK) and their texts kept.</summary>
    internal sealed class AutoDataForm : IDisposable
    {
        /// <summary>
        /// Lets reflection reach frmMain's private controls and handlers as well as the message
        /// box's private text field.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly frmMain Form = new frmMain();
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, even inside a message box's modal loop, so
        /// a box opened by a handler is answered while that handler is still waiting; ticks come
        /// every 50 ms.
        /// </summary>
        private readonly Timer answer = new Timer { Interval = 50 };

        public AutoDataForm()
        {
            answer.Tick += delegate
            {
                // The box is matched by type name because its class is not public; ToList copies
                // the list first, because clicking closes the box and changes OpenForms during the
                // loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                    // Clicking ends the box's modal loop, so the handler that showed it resumes.
                    box.Controls.OfType<Button>().First().PerformClick();
                }
            };
            answer.Start();
            // Shown so that handles exist and the handlers run as they do in the program.
            Form.Show();
        }

        /// <summary>
        /// A field name that does not exist makes GetField return null, and the call then fails
        /// with a NullReferenceException.
        /// </summary>
        public T Get<T>(string field) { return (T)typeof(frmMain).GetField(field, Private).GetValue(Form); }

        /// <summary>
        /// Handlers receive null for both sender and event arguments, so only handlers that ignore
        /// them can be called this way.
        /// </summary>
        public void Call(string handler) { typeof(frmMain).GetMethod(handler, Private).Invoke(Form, new object[] { null, null }); }

        public string Sql { get { return Get<RichTextBox>("richTxtSql").Text; } set { Get<RichTextBox>("richTxtSql").Text = value; } }

        public string Status { get { return Get<MemoEdit>("moeError").Text; } }

        public List<string> Items(string combo) { return Get<ComboBoxEdit>(combo).Properties.Items.Cast<object>().Select(o => o.ToString()).ToList(); }

        /// <summary>
        /// IndexOf returns -1 for a missing item, which clears the selection instead of failing;
        /// the tests depend on the selection change loading the next list.
        /// </summary>
        public void Select(string combo, string item) { Get<ComboBoxEdit>(combo).SelectedIndex = Items(combo).IndexOf(item); }

        /// <summary>Types server and SQL login and opens the database list, as a click on it does.</summary>
        public void Login(string server, string user = SqlServerFixture.User)
        {
            Get<ComboBoxEdit>("cboServer").Text = server;
            // Index 1 is the mode that uses a user name and password; the failed-login test shows
            // that index 0 clears the name and disables the password box.
            Get<RadioGroup>("rgMode").SelectedIndex = 1;
            Get<TextEdit>("txtUserName").Text = user;
            Get<TextEdit>("txtPassword").Text = SqlServerFixture.Password;
            // Calls the handler directly rather than simulating a mouse click.
            Call("cboDBName_MouseClick");
        }

        public void OpenTable(ShopServer shop, string table = "artikel")
        {
            Login(shop.Sql.Server);
            Select("cboDBName", "shop");
            Select("cboTableName", table);
        }

        public void Exec(string sql)
        {
            Sql = sql;
            // Clicks the button so its click handler runs exactly as it does in the program.
            Get<SimpleButton>("btnExec").PerformClick();
        }

        /// <summary>Column i of each grid row.</summary>
        public List<string> GridColumn(int i)
        {
            var view = Get<GridView>("grvMain");
            // Convert.ToString turns a null cell into "" and a number into its text, so a value of
            // 2 becomes "2".
            return Enumerable.Range(0, view.RowCount).Select(r => Convert.ToString(view.GetRowCellValue(r, view.Columns[i]))).ToList();
        }

        public void Dispose()
        {
            // The timer is disposed first, so no later tick touches the disposed form.
            answer.Dispose();
            Form.Dispose();
        }
    }

    /// <summary>Windows Forms under Mono: these tests run apart from the others.</summary>
    [CollectionDefinition("AutoData", DisableParallelization = true)]
    public class AutoDataCollection { }

    [Collection("AutoData")]
    public class FrmMainTests : IClassFixture<ShopServer>
    {
        private readonly ShopServer shop;

        /// <summary>
        /// xUnit passes the same ShopServer to every test in the class, so rows inserted by one
        /// test are still there for the next.
        /// </summary>
        public FrmMainTests(ShopServer shop) { this.shop = shop; }

        [Fact]
        public void Login_ListsDatabases_ThenTablesAndViews_AndKeepsTheServer()
        {
            using (var app = new AutoDataForm())
            {
                app.Login(shop.Sql.Server);
                Assert.Equal(new[] { "master", "shop" }, app.Items("cboDBName"));
                // A successful login saves the server name to Data/ServerName.txt below the start
                // folder; the second form below reads it back into cboServer.
                string list = Path.Combine(Application.StartupPath, "Data", "ServerName.txt");
                Assert.Contains(shop.Sql.Server, File.ReadAllLines(list));

                app.Select("cboDBName", "shop");
                Assert.Equal(new[] { "artikel", "v_artikel" }, app.Items("cboTableName"));
                // Choosing a database rewrites the static connection string to name it.
                Assert.Contains("database=shop", SqlHelper.ConnString);

                using (var again = new AutoDataForm())
                    Assert.Contains(shop.Sql.Server, again.Items("cboServer"));
            }
        }

        [Fact]
        public void FailedLogin_OrEmptyServer_ShowTheMessage_AndLeaveNoList()
        {
            using (var app = new AutoDataForm())
            {
                // A wrong user name must produce exactly one message box and no database list.
                app.Login(shop.Sql.Server, "nobody");
                Assert.Empty(app.Items("cboDBName"));
                Assert.Single(app.Messages);

                // An empty server name is refused with the expected message.
                app.Get<ComboBoxEdit>("cboServer").Text = "";
                app.Call("cboDBName_MouseClick");
                Assert.Equal("服务器名称不能为空", app.Messages.Last());

                app.Get<RadioGroup>("rgMode").SelectedIndex = 0;
                Assert.Equal("", app.Get<TextEdit>("txtUserName").Text);
                Assert.False(app.Get<TextEdit>("txtPassword").Enabled);
            }
        }

        [Fact]
        public void Table_ShowsColumnInfo_AndTheDrafts()
        {
            using (var app = new AutoDataForm())
            {
                app.OpenTable(shop);
                Assert.Equal(new[] { "id", "name", "notiz", "preis", "betrag", "menge", "stufe", "nummer", "aktiv", "lieferdate" }, app.GridColumn(0));
                Assert.Equal(new[] { "int", "nvarchar", "varchar", "decimal", "numeric", "smallint", "tinyint", "bigint", "bit", "datetime" }, app.GridColumn(1));
                // The select draft puts each column in brackets on its own line, after a leading
                // comma, with CRLF line breaks.
                Assert.StartsWith("select top 1000\r\n    [id]\r\n    ,[name]\r\n", app.Sql);
                Assert.EndsWith("    ,[lieferdate]\r\nfrom [artikel]", app.Sql);

                // Each check box replaces the editor text with its own draft, so the order in
                // which they are ticked decides the text that is checked.
                app.Get<CheckEdit>("chkInsertSql").Checked = true;
                Assert.StartsWith("insert into artikel\r\n(\r\n    [id]\r\n    ,[name]", app.Sql);
                Assert.Contains(")\r\nselect @id\r\n    ,@name", app.Sql);

                app.Get<CheckEdit>("chkUpdateSql").Checked = true;
                Assert.StartsWith("update artikel set\r\n    [id]= @id\r\n    ,[name]= @name", app.Sql);

                app.Get<CheckEdit>("chkDeleteSql").Checked = true;
                Assert.Equal("delete from [artikel] where @condition", app.Sql);

                app.Get<CheckEdit>("chkSql").Checked = true;
                Assert.Equal("select top 1000 * from [artikel]", app.Sql);
            }
        }

        [Fact]
        public void Exec_RunsSelect_DataChanges_AndOtherBatches()
        {
            using (var app = new AutoDataForm())
            {
                app.OpenTable(shop, "v_artikel");
                // The insert targets the table while the view is open; the status starts with the
                // affected-row text followed by a tab.
                app.Exec("insert into artikel (name) values ('Kaffee')");
                Assert.StartsWith("影响记录: 1\t", app.Status);

                // A leading comment line and upper-case keywords still fill the grid; only the row
                // added above has a null menge.
                app.Exec("-- nur Kaffee\nSELECT name FROM artikel WHERE menge IS NULL");
                Assert.Equal(new[] { "Kaffee" }, app.GridColumn(0));

                // With two result sets the grid shows the first, a single n of 2, and the status
                // reports both.
                app.Exec("declare @n int\nset @n = 2\nselect @n as n\nselect name from artikel");
                Assert.Equal(new[] { "2" }, app.GridColumn(0));
                Assert.Contains("得到表: 2张", app.Status);

                app.Exec("select * from fehlt");
                Assert.StartsWith("运行错误: ", app.Status);
            }
        }

        [Fact]
        public void SetData_BulkCopiesTheChosenNumberOfRows_WithAValueOfEachType()
        {
            using (var app = new AutoDataForm())
            {
                app.OpenTable(shop);
                int before = shop.Count();
                // The item text must match the combo box entry exactly.
                app.Select("cboAutoData", "100[1百条]");
                app.Get<SimpleButton>("btnSetData").PerformClick();

                Assert.Equal("数据完成", app.Messages.Last());
                Assert.Equal(before + 100, shop.Count());
                // The seed row and the test-inserted row have a null preis, so exactly the 100
                // bulk rows match when each column holds a value.
                Assert.Equal(100, shop.Count("where id > 0 and preis >= 0 and betrag >= 0 and menge > 0 and stufe > 0 and nummer > 0 and aktiv is not null and notiz is not null and lieferdate is not null"));
            }
        }

        [Fact]
        public void Editor_CommentsUncommentsColoursAndClears()
        {
            using (var app = new AutoDataForm())
            {
                var editor = app.Get<RichTextBox>("richTxtSql");
                app.Sql = "select 1\nselect 2";
                // Putting the caret at the start makes comment and uncomment act on the first line
                // only.
                editor.Select(0, 0);
                app.Call("btnComment_Click");
                Assert.Equal("--select 1\nselect 2", app.Sql.Replace("\r\n", "\n"));
                editor.Select(0, 0);
                app.Call("btnUmComment_Click");
                Assert.Equal("select 1\nselect 2", app.Sql.Replace("\r\n", "\n"));
                // With two identical lines, only the line at the caret gets the comment marker.
                app.Sql = "select 1\nselect 1";
                editor.Select(0, 0);
                app.Call("btnComment_Click");
                Assert.Equal("--select 1\nselect 1", app.Sql.Replace("\r\n", "\n"));
                app.Sql = "select 1\nselect 2";

                // Character 0 is the "s" of the keyword select, coloured blue; character 7 is the
                // digit 1, which stays black.
                editor.Select(0, 1);
                Assert.Equal(System.Drawing.Color.Blue, editor.SelectionColor);
                editor.Select(7, 1);
                Assert.Equal(System.Drawing.Color.Black, editor.SelectionColor);

                app.Call("btnClear_Click");
                Assert.Equal("", app.Sql);
            }
        }
    }
}
