/*
 * Lets the user pick one of five export formats, a target file and whether to open the result,
 * then exports a grid accordingly. ExportGrid shows the dialog modally and, after OK, reads the
 * choices through the ExportType, Path and OpenAfterExport properties. It first appends an
 * extension when the path does not end with the format name, then calls the matching grid export
 * method, and finally starts the written file. The OK button starts disabled and is enabled by
 * edtPath_EditValueChanged, so a path must be typed or browsed before OK can be pressed.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting.Export;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraPrinting;
using System.Diagnostics;
using System.IO;

namespace Rallerel.Bestellclient.App.Shared.Formulare
{
    /// <summary>
    /// Dialog zur Auswahl von Exportformat und Zieldatei.
    /// </summary>
    public class ExportAuswahl : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Its EditValue holds the key string of the selected item ("XLS", "XLSX", "PDF", "CSV" or
        /// "HTML"), which ExportType translates.
        /// </summary>
        private   DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit edtPath;
        private DevExpress.XtraEditors.SimpleButton btnFileSearch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Starts checked because the designer sets its EditValue to true.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkOpenAfterExport;

        /// <summary>
        /// components is disposed only on an explicit dispose and only when it was created;
        /// base.Dispose then releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.edtPath = new DevExpress.XtraEditors.TextEdit();
            this.btnFileSearch = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkOpenAfterExport = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenAfterExport.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = "XLS";
            this.radioGroup1.Location = new System.Drawing.Point(12, 12);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                                                                                                                new DevExpress.XtraEditors.Controls.RadioGroupItem("XLS", "Excel 97-2003 (*.xls)"),
                                                                                                                new DevExpress.XtraEditors.Controls.RadioGroupItem("XLSX", "Excel 2007 (*.xlsx)"),
                                                                                                                new DevExpress.XtraEditors.Controls.RadioGroupItem("PDF", "PDF (*.pdf)"),
                                                                                                                new DevExpress.XtraEditors.Controls.RadioGroupItem("CSV", "Textdokument (*.csv)"),
                                                                                                                new DevExpress.XtraEditors.Controls.RadioGroupItem("HTML", "Webseite (*.html)")});
            this.radioGroup1.Size = new System.Drawing.Size(375, 125);
            this.radioGroup1.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.simpleButton1.Location = new System.Drawing.Point(312, 217);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "&Abbrechen";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(231, 217);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            // 
            // edtPath
            // 
            this.edtPath.Location = new System.Drawing.Point(73, 146);
            this.edtPath.Name = "edtPath";
            this.edtPath.Size = new System.Drawing.Size(233, 20);
            this.edtPath.TabIndex = 2;
            this.edtPath.EditValueChanged += new System.EventHandler(this.edtPath_EditValueChanged);
            // 
            // btnFileSearch
            // 
            this.btnFileSearch.Location = new System.Drawing.Point(312, 143);
            this.btnFileSearch.Name = "btnFileSearch";
            this.btnFileSearch.Size = new System.Drawing.Size(75, 23);
            this.btnFileSearch.TabIndex = 3;
            this.btnFileSearch.Text = "Durchsuchen";
            this.btnFileSearch.Click += new System.EventHandler(this.btnFileSearch_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 149);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Dateiname:";
            // 
            // chkOpenAfterExport
            // 
            this.chkOpenAfterExport.EditValue = true;
            this.chkOpenAfterExport.Location = new System.Drawing.Point(12, 172);
            this.chkOpenAfterExport.Name = "chkOpenAfterExport";
            this.chkOpenAfterExport.Properties.Caption = "Exportdatei im Anschluß öffnen";
            this.chkOpenAfterExport.Size = new System.Drawing.Size(226, 19);
            this.chkOpenAfterExport.TabIndex = 5;
            // 
            // ExportAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 252);
            this.Controls.Add(this.chkOpenAfterExport);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnFileSearch);
            this.Controls.Add(this.edtPath);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.radioGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportAuswahl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Format auswählen";
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenAfterExport.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// After InitializeComponent, XLS is preselected, opening after export is checked and OK is
        /// disabled.
        /// </summary>
        public ExportAuswahl()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Evaluated on every access, so it always reflects the current radio selection, also after
        /// the dialog has closed.
        /// </summary>
        public ExportType ExportType
        {
            get
            {
                // The keys come from the radio items set in the designer. Any other value gives
                // ExportType.None.
                switch (radioGroup1.EditValue.ToString())
                {
                    case "XLS":
                        return ExportType.Xls;
                    case "XLSX":
                        return  ExportType.Xlsx;
                    case  "CSV":
                        return ExportType.Csv;
                    case "PDF":
                        return ExportType.Pdf;
                    case "HTML":
                        return ExportType.Html;
                    default:
                        return ExportType.None;
                }
            }
        }

        /// <summary>
        /// Setting the path writes into the text box and so raises edtPath_EditValueChanged;
        /// ExportGrid uses the setter to store the path with the appended extension.
        /// </summary>
        public string Path
        {
            get
            {
                return edtPath.Text;
            }
            set
            {
                edtPath.Text = value;
            }
        }

        public bool OpenAfterExport
        {
            get
            {
                return chkOpenAfterExport.Checked;
            }
            set
            {
                chkOpenAfterExport.Checked = value;
            }
        }

        /// <summary>
        /// Nothing is exported unless the dialog ends with OK. OK becomes enabled only after a path
        /// has been entered.
        /// </summary>
        public static void ExportGrid(GridControl grid)
        {
            var f = new ExportAuswahl();
            // Abbrechen closes with Abort, which skips the export just like closing the window.
            if (f.ShowDialog() == DialogResult.OK)
            {
                
                // Compares the lower-cased path end with the enum name. For example, "C:\a\liste"
                // with Xlsx becomes "C:\a\liste.Xlsx", while "liste.xlsx" stays unchanged.
                if (f.Path.ToLower().EndsWith(f.ExportType.ToString().ToLower()) == false)
                {
                    f.Path = f.Path + "." + f.ExportType.ToString();
                }
                // ExportType.None matches no case, so no file is written.
                switch (f.ExportType )
                {
                    case ExportType.Xls:
                        grid.ExportToXls(f.Path);
                        break;
                    case ExportType.Xlsx:
                        grid.ExportToXlsx(f.Path);
                        break;
                    case ExportType.Csv:
                        // The CSV choice writes tab-separated text in the ANSI code page of the
                        // current culture (Encoding.Default is that code page only on Windows; Mono
                        // gives UTF-8 or ASCII there) and exports cell values rather than display text.
                        grid.ExportToText(f.Path, new TextExportOptions("\t", Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage), TextExportMode.Value));   
                        break;
                    case ExportType.Pdf:
                        grid.ExportToPdf(f.Path);  
                        break;
                    case ExportType.Html:
                        grid.ExportToHtml(f.Path);   
                        break;
                }

                // File.Exists keeps a skipped or failed export from launching anything. Starting
                // the path opens it with the program the shell associates with the file type. Mono
                // tries to run the file itself ("Access denied"), so there it goes to xdg-open.
                if (f.OpenAfterExport && File.Exists (f.Path))
                {
                    // FileName is the exported file itself, so the shell picks the program to open
                    // it with.
                    var p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = f.Path;
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        // The quotes keep a path containing spaces as a single argument to
                        // xdg-open.
                        p.StartInfo.Arguments = "\"" + f.Path + "\"";
                        p.StartInfo.FileName = "xdg-open";
                    }
                    p.Start();
                    
                }
            }
        }

        private void btnFileSearch_Click(object sender, EventArgs e)
        {
            // The dialog has no filter and no default extension. Putting the chosen name into
            // edtPath triggers edtPath_EditValueChanged.
            var savedialog = new SaveFileDialog() ;

            // Cancelling the save dialog leaves the current path untouched.
            if(savedialog.ShowDialog () == DialogResult.OK)
            {
                edtPath.Text = savedialog.FileName ;
            }
        }

        private void edtPath_EditValueChanged(object sender, EventArgs e)
        {
            // OK becomes enabled as soon as the path holds any text.
            if (edtPath.Text.Length > 0)
            {
                // Only this handler changes Enabled, so OK stays enabled even if the text is
                // cleared afterwards.
                btnOK.Enabled = true;
            }
        }



    }
}
