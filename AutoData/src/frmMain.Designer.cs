namespace AutoData
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnSetData = new DevExpress.XtraEditors.SimpleButton();
            this.chkColumn = new DevExpress.XtraEditors.CheckEdit();
            this.chkDeleteSql = new DevExpress.XtraEditors.CheckEdit();
            this.chkInsertSql = new DevExpress.XtraEditors.CheckEdit();
            this.chkUpdateSql = new DevExpress.XtraEditors.CheckEdit();
            this.chkSql = new DevExpress.XtraEditors.CheckEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.rgMode = new DevExpress.XtraEditors.RadioGroup();
            this.cboAutoData = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTableName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboDBName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cboServer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTblCount = new DevExpress.XtraEditors.LabelControl();
            this.lblDBCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnExec = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.moeError = new DevExpress.XtraEditors.MemoEdit();
            this.grdMain = new DevExpress.XtraGrid.GridControl();
            this.grvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnComment = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.richTxtSql = new System.Windows.Forms.RichTextBox();
            this.btnUmComment = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteSql.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInsertSql.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateSql.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSql.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAutoData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTableName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDBName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moeError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnSetData);
            this.panelControl1.Controls.Add(this.chkColumn);
            this.panelControl1.Controls.Add(this.chkDeleteSql);
            this.panelControl1.Controls.Add(this.chkInsertSql);
            this.panelControl1.Controls.Add(this.chkUpdateSql);
            this.panelControl1.Controls.Add(this.chkSql);
            this.panelControl1.Controls.Add(this.txtPassword);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.txtUserName);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.rgMode);
            this.panelControl1.Controls.Add(this.cboAutoData);
            this.panelControl1.Controls.Add(this.cboTableName);
            this.panelControl1.Controls.Add(this.cboDBName);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.cboServer);
            this.panelControl1.Controls.Add(this.lblTblCount);
            this.panelControl1.Controls.Add(this.lblDBCount);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Location = new System.Drawing.Point(4, 5);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(384, 249);
            this.panelControl1.TabIndex = 0;
            // 
            // btnSetData
            // 
            this.btnSetData.Location = new System.Drawing.Point(300, 220);
            this.btnSetData.Name = "btnSetData";
            this.btnSetData.Size = new System.Drawing.Size(75, 23);
            this.btnSetData.TabIndex = 13;
            this.btnSetData.Text = "开始造数据";
            this.btnSetData.Click += new System.EventHandler(this.btnSetData_Click);
            // 
            // chkColumn
            // 
            this.chkColumn.Location = new System.Drawing.Point(186, 176);
            this.chkColumn.Name = "chkColumn";
            this.chkColumn.Properties.Caption = "列名";
            this.chkColumn.Size = new System.Drawing.Size(52, 19);
            this.chkColumn.TabIndex = 8;
            this.chkColumn.CheckedChanged += new System.EventHandler(this.chkColumn_CheckedChanged);
            // 
            // chkDeleteSql
            // 
            this.chkDeleteSql.Location = new System.Drawing.Point(264, 197);
            this.chkDeleteSql.Name = "chkDeleteSql";
            this.chkDeleteSql.Properties.Caption = "delete sql";
            this.chkDeleteSql.Size = new System.Drawing.Size(76, 19);
            this.chkDeleteSql.TabIndex = 11;
            this.chkDeleteSql.CheckedChanged += new System.EventHandler(this.chkDeleteSql_CheckedChanged);
            // 
            // chkInsertSql
            // 
            this.chkInsertSql.Location = new System.Drawing.Point(186, 197);
            this.chkInsertSql.Name = "chkInsertSql";
            this.chkInsertSql.Properties.Caption = "insert sql";
            this.chkInsertSql.Size = new System.Drawing.Size(72, 19);
            this.chkInsertSql.TabIndex = 10;
            this.chkInsertSql.CheckedChanged += new System.EventHandler(this.chkInsertSql_CheckedChanged);
            // 
            // chkUpdateSql
            // 
            this.chkUpdateSql.Location = new System.Drawing.Point(70, 197);
            this.chkUpdateSql.Name = "chkUpdateSql";
            this.chkUpdateSql.Properties.Caption = "update sql";
            this.chkUpdateSql.Size = new System.Drawing.Size(82, 19);
            this.chkUpdateSql.TabIndex = 9;
            this.chkUpdateSql.CheckedChanged += new System.EventHandler(this.chkUpdateSql_CheckedChanged);
            // 
            // chkSql
            // 
            this.chkSql.Location = new System.Drawing.Point(70, 177);
            this.chkSql.Name = "chkSql";
            this.chkSql.Properties.Caption = "select sql";
            this.chkSql.Size = new System.Drawing.Size(76, 19);
            this.chkSql.TabIndex = 7;
            this.chkSql.CheckedChanged += new System.EventHandler(this.chkSql_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(231, 91);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(144, 21);
            this.txtPassword.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(185, 94);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(32, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "密 码:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(231, 64);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(144, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(185, 67);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "用户名:";
            // 
            // rgMode
            // 
            this.rgMode.Location = new System.Drawing.Point(70, 33);
            this.rgMode.Name = "rgMode";
            this.rgMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Windows验证"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Sql Serve验证")});
            this.rgMode.Size = new System.Drawing.Size(305, 25);
            this.rgMode.TabIndex = 2;
            this.rgMode.SelectedIndexChanged += new System.EventHandler(this.rgMode_SelectedIndexChanged);
            // 
            // cboAutoData
            // 
            this.cboAutoData.Location = new System.Drawing.Point(70, 222);
            this.cboAutoData.Name = "cboAutoData";
            this.cboAutoData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAutoData.Properties.Items.AddRange(new object[] {
            "100[1百条]",
            "1000[1千条]",
            "10000[1万条]",
            "100000[10万条]",
            "1000000[1百万条]",
            "10000000[1千万条]",
            "100000000[1亿条]"});
            this.cboAutoData.Size = new System.Drawing.Size(224, 21);
            this.cboAutoData.TabIndex = 12;
            this.cboAutoData.SelectedValueChanged += new System.EventHandler(this.cboTableName_SelectedValueChanged);
            // 
            // cboTableName
            // 
            this.cboTableName.Location = new System.Drawing.Point(70, 154);
            this.cboTableName.Name = "cboTableName";
            this.cboTableName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTableName.Size = new System.Drawing.Size(244, 21);
            this.cboTableName.TabIndex = 6;
            this.cboTableName.SelectedValueChanged += new System.EventHandler(this.cboTableName_SelectedValueChanged);
            // 
            // cboDBName
            // 
            this.cboDBName.Location = new System.Drawing.Point(70, 127);
            this.cboDBName.Name = "cboDBName";
            this.cboDBName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDBName.Size = new System.Drawing.Size(244, 21);
            this.cboDBName.TabIndex = 5;
            this.cboDBName.SelectedValueChanged += new System.EventHandler(this.cboDBName_SelectedValueChanged);
            this.cboDBName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboDBName_MouseClick);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 225);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "数据条数:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(6, 157);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(64, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "表或视图名:";
            // 
            // cboServer
            // 
            this.cboServer.Location = new System.Drawing.Point(70, 6);
            this.cboServer.Name = "cboServer";
            this.cboServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboServer.Size = new System.Drawing.Size(305, 21);
            this.cboServer.TabIndex = 1;
            // 
            // lblTblCount
            // 
            this.lblTblCount.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblTblCount.Appearance.Options.UseForeColor = true;
            this.lblTblCount.Location = new System.Drawing.Point(320, 157);
            this.lblTblCount.Name = "lblTblCount";
            this.lblTblCount.Size = new System.Drawing.Size(7, 14);
            this.lblTblCount.TabIndex = 0;
            this.lblTblCount.Text = "0";
            // 
            // lblDBCount
            // 
            this.lblDBCount.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblDBCount.Appearance.Options.UseForeColor = true;
            this.lblDBCount.Location = new System.Drawing.Point(320, 130);
            this.lblDBCount.Name = "lblDBCount";
            this.lblDBCount.Size = new System.Drawing.Size(7, 14);
            this.lblDBCount.TabIndex = 0;
            this.lblDBCount.Text = "0";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(6, 130);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(40, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "数据库:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "服务器:";
            // 
            // btnExec
            // 
            this.btnExec.Image = ((System.Drawing.Image)(resources.GetObject("btnExec.Image")));
            this.btnExec.Location = new System.Drawing.Point(410, 12);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(79, 39);
            this.btnExec.TabIndex = 14;
            this.btnExec.Text = "执行(&R)";
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // btnClear
            // 
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(499, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 39);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "清除(&C)";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.Location = new System.Drawing.Point(589, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(79, 39);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "导出(&O)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(679, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 39);
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "退出(&E)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // moeError
            // 
            this.moeError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.moeError.Location = new System.Drawing.Point(410, 234);
            this.moeError.Name = "moeError";
            this.moeError.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.moeError.Properties.Appearance.Options.UseForeColor = true;
            this.moeError.Properties.ReadOnly = true;
            this.moeError.Size = new System.Drawing.Size(472, 20);
            this.moeError.TabIndex = 19;
            // 
            // grdMain
            // 
            this.grdMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMain.Location = new System.Drawing.Point(0, 260);
            this.grdMain.MainView = this.grvMain;
            this.grdMain.Name = "grdMain";
            this.grdMain.Size = new System.Drawing.Size(882, 266);
            this.grdMain.TabIndex = 0;
            this.grdMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvMain});
            // 
            // grvMain
            // 
            this.grvMain.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.grvMain.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvMain.GridControl = this.grdMain;
            this.grvMain.Name = "grvMain";
            this.grvMain.OptionsBehavior.Editable = false;
            this.grvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvMain.OptionsView.ShowGroupPanel = false;
            // 
            // btnComment
            // 
            this.btnComment.Location = new System.Drawing.Point(760, 9);
            this.btnComment.Name = "btnComment";
            this.btnComment.Size = new System.Drawing.Size(53, 24);
            this.btnComment.TabIndex = 18;
            this.btnComment.Text = "注释选中";
            this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(762, 33);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(53, 24);
            this.btnCopy.TabIndex = 20;
            this.btnCopy.Text = "复制";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // richTxtSql
            // 
            this.richTxtSql.AcceptsTab = true;
            this.richTxtSql.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTxtSql.Location = new System.Drawing.Point(410, 57);
            this.richTxtSql.Name = "richTxtSql";
            this.richTxtSql.Size = new System.Drawing.Size(469, 171);
            this.richTxtSql.TabIndex = 21;
            this.richTxtSql.Text = "";
            this.richTxtSql.TextChanged += new System.EventHandler(this.richTxtSql_TextChanged);
            // 
            // btnUmComment
            // 
            this.btnUmComment.Location = new System.Drawing.Point(816, 9);
            this.btnUmComment.Name = "btnUmComment";
            this.btnUmComment.Size = new System.Drawing.Size(54, 24);
            this.btnUmComment.TabIndex = 19;
            this.btnUmComment.Text = "去掉注释";
            this.btnUmComment.Click += new System.EventHandler(this.btnUmComment_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 526);
            this.Controls.Add(this.richTxtSql);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.moeError);
            this.Controls.Add(this.btnUmComment);
            this.Controls.Add(this.btnComment);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Server 小工具";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleteSql.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInsertSql.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateSql.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSql.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAutoData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTableName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDBName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moeError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.RadioGroup rgMode;
        private DevExpress.XtraEditors.ComboBoxEdit cboServer;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cboDBName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cboTableName;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkSql;
        private DevExpress.XtraEditors.CheckEdit chkColumn;
        private DevExpress.XtraEditors.ComboBoxEdit cboAutoData;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnSetData;
        private DevExpress.XtraEditors.SimpleButton btnExec;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.MemoEdit moeError;
        private DevExpress.XtraGrid.GridControl grdMain;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMain;
        private DevExpress.XtraEditors.LabelControl lblDBCount;
        private DevExpress.XtraEditors.LabelControl lblTblCount;
        private DevExpress.XtraEditors.CheckEdit chkUpdateSql;
        private DevExpress.XtraEditors.CheckEdit chkInsertSql;
        private DevExpress.XtraEditors.CheckEdit chkDeleteSql;
        private DevExpress.XtraEditors.SimpleButton btnComment;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private System.Windows.Forms.RichTextBox richTxtSql;
        private DevExpress.XtraEditors.SimpleButton btnUmComment;
    }
}
