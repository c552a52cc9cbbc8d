/*
 * Shows an order-entry matrix of articles against customer branches in a DevExpress grid, and lets
 * the user copy one quantity across a row, a column or the whole matrix. All data lives in one
 * SpreadSheetData object: the article list, the branch list and the quantities.
 * CreateGridDataSource builds the grid's unbound columns from that object, and the grid reads and
 * writes each cell through CustomUnboundColumnData, which calls GetCell and SetCell. IsTwisted
 * sets the layout: untwisted, rows are articles and columns are branches, and twisted swaps them.
 * Both lists must be set before InitGrid runs, and after bulk writes RefreshUnboundData makes the
 * grid read the cells again. Printing, export and a column configuration dialog work on the same
 * grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraExport;

using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.App.Shared.Formulare;
using DevExpress.XtraGrid.Columns;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    public class SpreadSheetBestellerfassung : DevExpress.XtraEditors.XtraUserControl, IBestellerfassung
    {
        #region needed Variables
        /// <summary>
        /// Holds the article list, the branch list and the quantity matrix. Artikel and
        /// KundenAdressen read through this field, so after InitGrid(data) replaces it they refer
        /// to the new data.
        /// </summary>
        SpreadSheetData _BestellungenSpreadSheeet = new SpreadSheetData();
        #endregion

        /// <summary>
        /// Print system supplied from outside through DxPrintingSystem; Print does nothing while it
        /// is null. It is separate from the designer-created printingSystem1.
        /// </summary>
        DevExpress.XtraPrinting.PrintingSystem dxPrintingSystem;
        DevExpress.Utils.AppearanceDefault appStyle1;
        DevExpress.Utils.AppearanceDefault appStyle2;
        DevExpress.Utils.AppearanceDefault appHeader;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSpread;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Custom cell editor passed to CreateGridDataSource along with the other repository items,
        /// so the columns it builds can use it; the designer gives it numeric formats and shows "0"
        /// for null cells.
        /// </summary>
        private RepositoryItemCustomTextEdit rpTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryMemo;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;

        public SpreadSheetBestellerfassung()
        {
            InitializeComponent();
            CreateUserAppearances();
        }

        public void SortListings()
        {
            BestellungenSpreadSheeet.SortListings();
        }


        public void RemoveCurrentArtikel()
        {
            try
            {
                // Maps the focused grid row handle to its data-source row index and pairs it with
                // the focused column's absolute index, so SpreadSheetData can resolve the article
                // at that cell in either layout.
                IArtikel focusedArtikel = BestellungenSpreadSheeet.GetFocusedArtikel(gridViewSpread.GetDataSourceRowIndex(gridViewSpread.FocusedRowHandle), gridViewSpread.FocusedColumn.AbsoluteIndex);
                if (focusedArtikel != null)
                {
                    // Nothing is removed unless the user answers Yes; answering No leaves the list
                    // untouched.
                    if (TorreviaMessageBox.Show(String.Format("Wollen Sie den gewählten Artikel \"{0}\" ArtikelNr {1} wirklich aus der Bestellerfassung entfernen?", focusedArtikel.Titel, focusedArtikel.Artikelnummer), "", "Artikel entfernen?", MessageBoxButtons.YesNo, TorreviaMessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Any exception, for example when no column is focused, is caught by the
                        // empty handler below, and the method returns without a message.
                        this.Artikel.Remove(focusedArtikel);
                        Artikel = Artikel; // Liste auffrischen
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Liefert den aktuell aktiven Artikel
        /// </summary>
        /// <returns></returns>
        public IArtikel GetFocusedArtikel()
        {
            try
            {
                // Returns null instead of throwing when there is no focused row or column, or when
                // the lookup fails.
                return BestellungenSpreadSheeet.GetFocusedArtikel(gridViewSpread.GetDataSourceRowIndex(gridViewSpread.FocusedRowHandle), gridViewSpread.FocusedColumn.AbsoluteIndex);
            }
            catch { return null; }
        }

        /// <summary>
        /// Liefert bzw. setzt ein Objekt vom Typ SpreadSheetData. Hier werden alle interessanten Daten abgelegt (Artikel, Filialen, MatrixArray etc) 
        /// </summary>
        public SpreadSheetData BestellungenSpreadSheeet
        {
            get { return _BestellungenSpreadSheeet; }
            set { _BestellungenSpreadSheeet = value; }
        }

        /// <summary>
        /// Initiiert das GridControl. Die Angaben zu Filialen und Artikelliste werden aktiv aus dem Objekt BestellungenSpreadSheeet gezogen, daher müssen dazu
        /// die entsprechenden Eigenschaften schon gesetzt sein.
        /// </summary>
        public void InitGrid()
        {
            // Requires ArtikelListe and FilialListe to be set already. BeginUpdate and EndUpdate
            // wrap the column rebuild so the grid redraws only once, after BestFitColumns has
            // sized the new columns.
            BestellungenSpreadSheeet.SortListings();
            gridControl1.BeginUpdate();
            // Rebuilds the grid's columns from the data object, handing over the editors and the
            // header appearance the columns use.
            BestellungenSpreadSheeet.CreateGridDataSource(gridViewSpread, rpTextEdit, repositoryItemTextEdit1, repositoryMemo, appHeader);
            // The SpreadSheetData object itself is the data source, so the row count comes from
            // it, while cell values come through the unbound-data event.
            gridControl1.DataSource = BestellungenSpreadSheeet;
            gridViewSpread.BestFitColumns();
            gridControl1.EndUpdate();
        }

        public void InitGrid(SpreadSheetData data)
        {
            BestellungenSpreadSheeet.SortListings();
            gridControl1.BeginUpdate();
            // SortListings above runs on the data object held before this call; the object passed
            // in is used for the column rebuild and the binding that follow.
            BestellungenSpreadSheeet = data;
            BestellungenSpreadSheeet.CreateGridDataSource(gridViewSpread, rpTextEdit, repositoryItemTextEdit1, repositoryMemo, appHeader);
            gridControl1.DataSource = BestellungenSpreadSheeet;
            gridViewSpread.BestFitColumns();
            gridControl1.EndUpdate();
        }

        private void CreateUserAppearances()
        {
            appStyle1 = new DevExpress.Utils.AppearanceDefault(SystemColors.ActiveCaptionText, SystemColors.ActiveCaption, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Default, DevExpress.Utils.AppearanceObject.DefaultFont);
            appStyle2 = new DevExpress.Utils.AppearanceDefault(SystemColors.Highlight, SystemColors.Control, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Default, new Font(DevExpress.Utils.AppearanceObject.DefaultFont, FontStyle.Bold));
            appHeader = new DevExpress.Utils.AppearanceDefault(SystemColors.WindowText, SystemColors.Control, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Default, DevExpress.Utils.AppearanceObject.DefaultFont);
            // Setting each border color to the back color makes the cell borders blend into the
            // background.
            appStyle1.BorderColor = appStyle1.BackColor;
            appStyle2.BorderColor = appStyle2.BackColor;
            appHeader.BorderColor = appHeader.BackColor;
        }

        private void gridViewSpread_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            int rowHandle = e.RowHandle;
            // Only data rows (handle 0 or higher) get a caption from SpreadSheetData; other rows
            // keep their default text.
            if (rowHandle >= 0)
            {
                e.Info.DisplayText = BestellungenSpreadSheeet.GetRowCaption(rowHandle);
            }
            // An ImageIndex of -1 draws no glyph, so the indicator shows only the caption text.
            e.Info.ImageIndex = -1;
        }

        #region Spalten konfigurieren
        enum ColumnCustomizationState
        {
            None, Pressed, Shown, Hover
        };

        ColumnCustomizationState _State = ColumnCustomizationState.None;
        private ColumnCustomizationState State
        {
            get { return _State; }
            set
            {
                // Assigning the value the state already has does nothing: no redraw and no dialog.
                if (_State == value)
                    return;
                _State = value;
                InvalidateIndicator();
                // Only the change into Pressed opens the dialog; changes to Shown, Hover or None
                // only redraw the button area.
                if (State == ColumnCustomizationState.Pressed)
                {
                    ShowCustomization();
                }
            }
        }

        void ShowCustomization()
        {
            AnzeigeKonfiguration form = new AnzeigeKonfiguration();
            // The grid is rebuilt only when the dialog ends with OK; Cancel leaves the current
            // columns as they are.
            if (form.ShowDialog() == DialogResult.OK)
            {
                InitGrid();
            }
        }

        Point columnButtonLoation = Point.Empty;
        void InvalidateIndicator()
        {
            gridViewSpread.InvalidateRect(GetColumnButtonBounds());
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void View_MouseMove(object sender, MouseEventArgs e)
        {
        }

        Rectangle GetColumnButtonBounds()
        {
            GridViewInfo info = gridViewSpread.GetViewInfo() as GridViewInfo;
            // Scans the laid-out header cells for the column button in the header corner;
            // Rectangle.Empty comes back when none is laid out.
            for (int i = 0; i < info.ColumnsInfo.Count; i++)
            {
                if (info.ColumnsInfo[i].Type == GridColumnInfoType.ColumnButton)
                    return info.ColumnsInfo[i].Bounds;
            }
            return Rectangle.Empty;
        }

        bool IsCursorOnColumnButton(EventArgs e)
        {
            DevExpress.Utils.DXMouseEventArgs ee = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(gridViewSpread.GridControl, e);
            // Returns true for any hit on a column header, since the test checks for
            // GridHitTest.Column.
            return gridViewSpread.CalcHitInfo(ee.Location).HitTest == GridHitTest.Column;
        }

        private void gridViewSpread_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            // color last selected column and new focused column
            gridViewSpread.InvalidateColumnHeader(e.PrevFocusedColumn);
            gridViewSpread.InvalidateColumnHeader(e.FocusedColumn);
        }        
        #endregion

        /// <summary>
        /// Registriert einen Event im Grid, welcher anstehende Änderungen von Bestellwerten registriert.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewSpread_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            try
            {
                // The grid asks for a value (IsGetData) or pushes an edited one. Either way the
                // cell is addressed by list-source row index and column handle, so the grid's own
                // row order does not matter.
                if (e.IsGetData)
                    e.Value = BestellungenSpreadSheeet.GetCell(e.ListSourceRowIndex, e.Column.ColumnHandle);
                else
                    BestellungenSpreadSheeet.SetCell(e.ListSourceRowIndex, e.Column.ColumnHandle, e.Value);
            }
            catch (Exception ex)
            {
                // Any exception is caught here, so a failed read leaves e.Value unset and a failed
                // write changes nothing.
                string s = ex.ToString();
            }
        }

        /// <summary>
        /// Dreht die Ansicht 180°
        /// </summary>
        public void SpinView()
        {
            // Toggling IsTwisted swaps which list forms the rows and which forms the columns.
            // InitGrid must run after it, because the existing columns match the old layout.
            BestellungenSpreadSheeet.IsTwisted = !BestellungenSpreadSheeet.IsTwisted;
            this.InitGrid();
        }

        private int GetFocusedMenge()
        {
            // -1 means "no usable cell", and every assign method skips its work on a negative
            // result.
            int menge = -1;

            // Needs a focused data row and a focused column whose SortIndex does not exceed the
            // count of the list that forms the columns: branches when untwisted, articles when
            // twisted.
            if ((gridViewSpread.FocusedRowHandle >= 0) &&
                (gridViewSpread.FocusedColumn != null) &&
                ((!BestellungenSpreadSheeet.IsTwisted && (gridViewSpread.FocusedColumn.SortIndex <= BestellungenSpreadSheeet.FilialListe.Count)) ||
                 (BestellungenSpreadSheeet.IsTwisted && (gridViewSpread.FocusedColumn.SortIndex <= BestellungenSpreadSheeet.ArtikelListe.Count))))
            {
                int art;
                IKundendaten kunden;
                if (BestellungenSpreadSheeet.IsTwisted)
                {
                    // Twisted: the column picks the article and the data row picks the branch. For
                    // example, a focused column 2 with data row 0 reads the quantity of Artikel[2]
                    // for KundenAdressen[0].
                    art = Artikel[gridViewSpread.FocusedColumn.AbsoluteIndex].Artikelnummer;
                    kunden = KundenAdressen[gridViewSpread.GetDataSourceRowIndex(gridViewSpread.FocusedRowHandle)];
                    menge = BestellungenSpreadSheeet.GetBestellmenge(kunden.KundenId, kunden.FilialId, art);
                }
                else
                {
                    // Untwisted: the data row picks the article and the column picks the branch.
                    // For example, data row 3 with column 1 reads the quantity of Artikel[3] for
                    // KundenAdressen[1].
                    art = Artikel[gridViewSpread.GetDataSourceRowIndex(gridViewSpread.FocusedRowHandle)].Artikelnummer;
                    kunden = KundenAdressen[gridViewSpread.FocusedColumn.AbsoluteIndex];
                    menge = BestellungenSpreadSheeet.GetBestellmenge(kunden.KundenId, kunden.FilialId, art);
                }
            }

            return menge;
        }

        #region Button-Abarbeitung
        /// <summary>
        /// Event wenn Bestellmengen in Column zugewiesen werden sollen (Horizontal-Button im SpreadSheet)
        /// </summary>
        public void AssignHorizontal()
        {
            // Copies the focused cell's quantity along its row: a twisted row is a branch, so
            // every orderable article of that branch gets it, and an untwisted row is an article,
            // so every branch gets it for that article.
            int menge = GetFocusedMenge();

            if (menge >= 0)
            {
                if (BestellungenSpreadSheeet.IsTwisted)
                {
                    IKundendaten kunden = KundenAdressen[gridViewSpread.GetDataSourceRowIndex(gridViewSpread.FocusedRowHandle)];
                    this.SetFilialMenge(kunden.KundenId, kunden.FilialId, menge);
                }
                else
                {
                    int art = Artikel[gridViewSpread.GetDataSourceRowIndex(gridViewSpread.FocusedRowHandle)].Artikelnummer;
                    SetArtikelMenge(art, menge);
                }
                // Makes the grid read its unbound cells again so the bulk writes become visible,
                // then sorts the lists.
                RefreshUnboundData();
            }
        }

        /// <summary>
        /// Setzt für einen Artikel alle zugelässigen Filialen auf die übergebene Bestellmenge
        /// </summary>
        /// <param name="artikelId"></param>
        /// <param name="menge"></param>
        private void SetArtikelMenge(int artikelId, int menge)
        {
            // Quantities are written only while at least one handler is attached to
            // SetBestellmenge; without one, the method changes nothing.
            if (this.SetBestellmenge != null)
            {
                IArtikel art = Rallerel.Bestellclient.App.Shared.Orm.IArtikelListHelper.FindArtikel(Artikel, artikelId);

                // When the article is not orderable, no branch is touched.
                if (IArtikelListHelper.IstBestellbar(art, this.IstPlaner))
                {
                    foreach (IKundendaten kunden in KundenAdressen)
                    {
                        BestellungenSpreadSheeet.SetBestellmenge(kunden.KundenId, kunden.FilialId, artikelId, menge);
                    }
                }
            }
        }

        /// <summary>
        /// Setzt für eine Filiale alle zugelässigen Artikel auf die übergebenen Bestellmenge
        /// </summary>
        /// <param name="kundenId"></param>
        /// <param name="filialId"></param>
        /// <param name="menge"></param>
        private void SetFilialMenge(int kundenId, int filialId, int menge)
        {
            // Same subscriber condition as SetArtikelMenge. Articles that are not orderable keep
            // their current quantity.
            if (this.SetBestellmenge != null)
            {
                foreach (IArtikel art in Artikel)
                {
                    if (IArtikelListHelper.IstBestellbar(art, this.IstPlaner))
                    {
                        BestellungenSpreadSheeet.SetBestellmenge(kundenId, filialId, art.Artikelnummer, menge);
                    }
                }
            }
        }

        /// <summary>
        /// Event wenn Bestellmengen in Column zugewiesen werden sollen (Vertikal-Button im SpreadSheet) --> in allen Zeilen dieser Spalte zuweisen
        /// </summary>
        public void AssignVertikal()
        {
            // The column counterpart of AssignHorizontal: a twisted column is an article and goes
            // to all branches, and an untwisted column is a branch and gets every orderable
            // article.
            int menge = GetFocusedMenge();

            if (menge >= 0)
            {
                if (BestellungenSpreadSheeet.IsTwisted)
                {
                    int art = Artikel[gridViewSpread.FocusedColumn.AbsoluteIndex].Artikelnummer;
                    SetArtikelMenge(art, menge);
                }
                else
                {
                    IKundendaten kunden = KundenAdressen[gridViewSpread.FocusedColumn.AbsoluteIndex];
                    this.SetFilialMenge(kunden.KundenId, kunden.FilialId, menge);
                }
                RefreshUnboundData();
            }
        }

        /// <summary>
        /// Setzt alle zugelässigen Artikel und Filialen auf die übergebenen Bestellmenge
        /// </summary>
        public void AssignGlobal()
        {
            // Writes the focused quantity into every branch for every orderable article. For
            // example, 3 branches and 4 orderable articles make 12 SetBestellmenge calls.
            int menge = GetFocusedMenge();

            if (menge >= 0)
            {
                foreach (IKundendaten kunden in KundenAdressen)
                {
                    foreach (IArtikel  art in Artikel)
                    {
                        if (IArtikelListHelper.IstBestellbar(art, this.IstPlaner))
                        {
                            BestellungenSpreadSheeet.SetBestellmenge(kunden.KundenId, kunden.FilialId, art.Artikelnummer, menge);
                        }
                    }
                }
                RefreshUnboundData();
            }
        }
        #endregion

        public event SetBestellmengeDelegate SetBestellmenge;

        bool _IsSorting = false; 
        /// <summary>
        /// Liefert oder setzt einen Wert, welcher anzeigt, ob eine Artikelsortierung stattfindet oder nicht
        /// </summary>
        public bool IsSorting
        {
            get { return _IsSorting; }
            set { _IsSorting = value; }
        }


        /// <summary>
        /// Liefert bzw. setzt die Artikelliste des Spreadsheet
        /// </summary>
        public List<IArtikel> Artikel
        {
            // Passes straight through to the data object's ArtikelListe, so changes to the
            // returned list change the grid's data.
            get { return _BestellungenSpreadSheeet.ArtikelListe; }
            set { _BestellungenSpreadSheeet.ArtikelListe = value; }
        }

        /// <summary>
        /// Liefert bzw. setzt die KundenAdressenliste des Spreadsheet
        /// </summary>
        public List<IKundendaten> KundenAdressen
        {
            get { return _BestellungenSpreadSheeet.FilialListe; }
            set { _BestellungenSpreadSheeet.FilialListe = value; }
        }

        #region IBestellerfassung Members

        public void SetGenreListe(List<IPickupEntry> liste)
        {
            // Not used so far...
        }

        public void SetWarengruppenListe(List<IPickupEntry> liste)
        {
            // Not used so far...
        }

        public void SetLabelListe(List<IPickupEntry> liste)
        {
            // Not used so far...
        }

        /// <summary>
        /// These three properties are constant true, so callers of IBestellerfassung see all three
        /// assign operations as available at all times.
        /// </summary>
        public bool CanAssignVertical
        {
            get { return true; }
        }

        public bool CanAssignHorizontal
        {
            get { return true; }
        }

        public bool CanAssignGlobal
        {
            get { return true; }
        }

        /// <summary>
        /// Event feuert, wenn die Buttons zu aktualisieren sind.
        /// </summary>
        private void RaiseButtonStatesChanged()
        {
            if (ButtonStatesChanged != null)
            {
                ButtonStatesChanged(this, new EventArgs());
            }
        }
        public event EventHandler ButtonStatesChanged;

        /// <summary>
        /// The getter is always false and the setter discards its value, so IstBestellbar is always
        /// asked with false from this control.
        /// </summary>
        public bool IstPlaner
        {
            get { return false; }
            set {}
        }

        /// <summary>
        /// UnboundData im Grid auffrischen und auch gleich neu sortieren
        /// </summary>
        public void RefreshUnboundData()
        {
            // RefreshDataSource makes the grid fetch cell values again through
            // CustomUnboundColumnData; SortListings then reorders the lists of the data object.
            gridControl1.RefreshDataSource();
            BestellungenSpreadSheeet.SortListings();
        }
        #endregion

        /// <summary>
        /// Liefert / verwaltet eine Instanz des Drucksystems
        /// </summary>
        public DevExpress.XtraPrinting.PrintingSystem DxPrintingSystem
        {
            get { return dxPrintingSystem; }
            set { dxPrintingSystem = value; }
        }

        public void Print(bool showPreview)
        {
            if (DxPrintingSystem != null)
            {
                // Clearing the links first leaves only the link created below in the print system.
                DxPrintingSystem.Links.Clear();

                DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(DxPrintingSystem);

                // Paper size and orientation start from the user's saved print settings for order
                // entry.
                link.PaperKind = UserSettings.CurrentUserSettings.PrintSettingsBestellerfassung.PaperKind;
                link.Landscape = UserSettings.CurrentUserSettings.PrintSettingsBestellerfassung.PrintLandscape;

                link.Component = gridControl1;

                if (showPreview)
                {
                    link.ShowPreviewDialog();
                    // Whatever the user picks in the preview or print dialog is written back, so
                    // the next print starts with that choice.
                    UserSettings.CurrentUserSettings.PrintSettingsBestellerfassung.PaperKind = link.PaperKind;
                    UserSettings.CurrentUserSettings.PrintSettingsBestellerfassung.PrintLandscape = link.Landscape;
                }
                else
                {
                    link.PrintDlg();
                    UserSettings.CurrentUserSettings.PrintSettingsBestellerfassung.PaperKind = link.PaperKind;
                    UserSettings.CurrentUserSettings.PrintSettingsBestellerfassung.PrintLandscape = link.Landscape;
                }
            }
        }

        private void repositoryItemSpinEdit1_Click(object sender, EventArgs e)
        {

        }


        public void ExportView()
        {
            // Hands the grid to ExportAuswahl, which carries out the export.
            ExportAuswahl.ExportGrid(gridControl1);
        }



        private void gridViewSpread_Click(object sender, EventArgs e)
        {
            Point p = gridControl1.PointToClient(MousePosition);
            // Reacts only to clicks in the top-left corner, inside the indicator width and the
            // column header height, in grid client coordinates.
            if (p.X <= gridViewSpread.IndicatorWidth && p.Y <= gridViewSpread.ColumnPanelRowHeight)
            {
                System.Windows.Forms.MessageBox.Show("Config?");
            }
        }



        public void OpenConfig()
        {
            // Opens the same configuration dialog as entering the Pressed state; the grid is
            // rebuilt only on OK.
            ShowCustomization();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the components container also disposes printingSystem1 and
            // printableComponentLink1, which were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid with its view and editors and wires the view's events. Users cannot
        /// sort, group or filter, the column and footer menus are off, Enter moves to the next
        /// column, and the indicator is 200 pixels wide. The CustomUnboundColumnData hookup made
        /// here is what links the grid cells to SpreadSheetData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadSheetBestellerfassung));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewSpread = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpTextEdit = new RepositoryItemCustomTextEdit();
            this.repositoryMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink1.ImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridViewSpread;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemTextEdit1,
            this.rpTextEdit,
            this.repositoryMemo});
            this.gridControl1.Size = new System.Drawing.Size(837, 558);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSpread});
            // 
            // gridViewSpread
            // 
            this.gridViewSpread.ColumnPanelRowHeight = 0;
            this.gridViewSpread.GridControl = this.gridControl1;
            this.gridViewSpread.IndicatorWidth = 200;
            this.gridViewSpread.Name = "gridViewSpread";
            this.gridViewSpread.OptionsCustomization.AllowFilter = false;
            this.gridViewSpread.OptionsCustomization.AllowGroup = false;
            this.gridViewSpread.OptionsCustomization.AllowSort = false;
            this.gridViewSpread.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSpread.OptionsMenu.EnableFooterMenu = false;
            this.gridViewSpread.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewSpread.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewSpread.OptionsPrint.AutoWidth = false;
            this.gridViewSpread.OptionsView.ColumnAutoWidth = false;
            this.gridViewSpread.OptionsView.ShowFooter = true;
            this.gridViewSpread.OptionsView.ShowGroupPanel = false;
            this.gridViewSpread.OptionsView.ShowIndicator = false;
            this.gridViewSpread.RowHeight = 0;
            this.gridViewSpread.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewSpread_CustomUnboundColumnData);
            this.gridViewSpread.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewSpread_CustomDrawRowIndicator);
            this.gridViewSpread.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridViewSpread_FocusedColumnChanged);
            this.gridViewSpread.MouseMove += new System.Windows.Forms.MouseEventHandler(this.View_MouseMove);
            this.gridViewSpread.MouseUp += new System.Windows.Forms.MouseEventHandler(this.View_MouseUp);
            this.gridViewSpread.MouseDown += new System.Windows.Forms.MouseEventHandler(this.View_MouseDown);
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.Click += new System.EventHandler(this.repositoryItemSpinEdit1_Click);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "C";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // rpTextEdit
            // 
            this.rpTextEdit.AutoHeight = false;
            this.rpTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.rpTextEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.rpTextEdit.Name = "rpTextEdit";
            this.rpTextEdit.NullText = "0";
            this.rpTextEdit.UseDefaultMode = true;
            // 
            // repositoryMemo
            // 
            this.repositoryMemo.Name = "repositoryMemo";
            // 
            // printingSystem1
            // 
            this.printingSystem1.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.gridControl1;
            this.printableComponentLink1.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageCollection.ImageStream")));
            this.printableComponentLink1.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printableComponentLink1.PrintingSystem = this.printingSystem1;
            this.printableComponentLink1.PrintingSystemBase = this.printingSystem1;
            // 
            // SpreadSheetBestellerfassung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SpreadSheetBestellerfassung";
            this.Size = new System.Drawing.Size(837, 558);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink1.ImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
