/*
 * Shows order states from a paged result in a DevExpress grid, with lookup columns that turn
 * product group, genre and label ids into display text. The Datasource setter binds the record
 * list straight to the grid and then resets filters, groupings, column widths and sorting
 * according to the user settings; RefreshDataSource does the same reset after re-reading the data.
 * The Ausgelieferte flag switches between two modes: it shows the delivery-note and invoice
 * columns, picks the layout file that Load restores and SaveLayout writes, and turns off the
 * expired-deadline row colouring. Load subscribes to supplier changes to reload the lookup lists,
 * and Dispose unsubscribes. Focus changes are forwarded through FocusedOrderChanged, and
 * GetFocusedOrderState maps the focused grid row back to the bound record list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.Storage;
using Rallerel.Bestellclient.App.Shared.Formulare;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace Rallerel.Bestellclient.App.Shared.BestellungenBrowser
{
    /// <summary>
    /// Zeigt eine Liste der gesuchten bestellungen an.
    /// </summary>
    public class BestellungenBrowser : XtraUserControl
    {
        #region Felder

        #region Designer-Felder

        /// <summary>
        /// Die Komponenten des Steuerelements.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Das Grid der Bestellungen.
        /// </summary>
        private GridControl gridBestellstatus;

        /// <summary>
        /// Die Ansicht für die Bestellungen.
        /// </summary>
        private GridView gridViewBestellstatus;

        /// <summary>
        /// Die Datenquelle für die Bestellungen.
        /// </summary>
        private BindingSource iBestellstatusBindingSource;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colFilialId;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colKundenId;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colArtikelId;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colBezeichnung;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colBestellmenge;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colPreis;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colBestelldatum;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colLieferdatum;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colLiefermenge;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn gridColumn1;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn gridColumn2;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colLieferadresse;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colRabatt;

        /// <summary>
        /// Spalte.
        /// </summary>
        private GridColumn colGesamtpreis;

        /// <summary>
        /// Editor für Prozentwerte.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpeditPercent;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colWarengruppe;

        /// <summary>
        /// Auswahlliste
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit reLookupWarengruppen;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGenre;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colLabel;

        /// <summary>
        /// Datenquelle
        /// </summary>
        private BindingSource iPickupEntryBindingSourceWarengruppen;

        /// <summary>
        /// Auswahlliste
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit reLookupGenre;

        /// <summary>
        /// Datenquelle
        /// </summary>
        private BindingSource iPickupEntryBindingSourceGenre;

        /// <summary>
        /// Auswahlliste
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit reLookupLabel;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;

        /// <summary>
        /// Datenquelle
        /// </summary>
        private BindingSource iPickupEntryBindingSourceLabel;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colVeroeffentlichungsDatum;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colBestellschluss;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFilialnummer;

        /// <summary>
        /// Spalte
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFilialBezeichnung;

        #endregion

        /// <summary>
        /// Das Kontextmenü.
        /// </summary>
        private PopupMenu _ContextMenu;

        /// <summary>
        /// Die Datenquelle für das Grid.
        /// </summary>
        private PagedResult<IOrderState> _Datasource;

        /// <summary>
        /// Backing field for Ausgelieferte; false (the default) means open-orders mode, with
        /// expired-deadline colouring and the open-orders layout file.
        /// </summary>
        private bool _Ausgelieferte;

        /// <summary>
        /// Lookup list kept only so the Warengruppen getter returns what was set; the grid reads it
        /// through its binding source.
        /// </summary>
        private List<IPickupEntry> _Warengruppen;

        /// <summary>
        /// Lookup list kept only so the Genre getter returns what was set.
        /// </summary>
        private List<IPickupEntry> _Genre;

        /// <summary>
        /// Lookup list kept only so the Label getter returns what was set.
        /// </summary>
        private List<IPickupEntry> _Label;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="BestellungenBrowser"/>-Klasse.
        /// </summary>
        public BestellungenBrowser()
        {
            // Creates the grid, columns and binding sources; the property setters change these
            // objects, so no setter may run before this call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the binding sources created with this container, so disposing it
            // releases them together.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Load adds this handler to the static manager instance, which would otherwise
                // keep the control referenced and call UpdatePickupLists on a disposed control;
                // removing a handler that was never added does nothing.
                LieferantenManager.Instance.LieferantChanged -= this.Instance_LieferantChanged;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erstellt und konfiguriert die Steuerelemente.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridBestellstatus = new GridControl();
            this.iBestellstatusBindingSource = new BindingSource(this.components);
            this.gridViewBestellstatus = new GridView();
            this.colFilialId = new GridColumn();
            this.colKundenId = new GridColumn();
            this.colArtikelId = new GridColumn();
            this.colBezeichnung = new GridColumn();
            this.colBestellmenge = new GridColumn();
            this.colPreis = new GridColumn();
            this.colBestelldatum = new GridColumn();
            this.colLieferdatum = new GridColumn();
            this.colLiefermenge = new GridColumn();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.colLieferadresse = new GridColumn();
            this.colRabatt = new GridColumn();
            this.rpeditPercent = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colGesamtpreis = new GridColumn();
            this.colWarengruppe = new GridColumn();
            this.reLookupWarengruppen = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.iPickupEntryBindingSourceWarengruppen = new BindingSource(this.components);
            this.colGenre = new GridColumn();
            this.reLookupGenre = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.iPickupEntryBindingSourceGenre = new BindingSource(this.components);
            this.colLabel = new GridColumn();
            this.reLookupLabel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.iPickupEntryBindingSourceLabel = new BindingSource(this.components);
            this.gridColumn3 = new GridColumn();
            this.colBarcode = new GridColumn();
            this.colVeroeffentlichungsDatum = new GridColumn();
            this.colBestellschluss = new GridColumn();
            this.gridColumnFilialnummer = new GridColumn();
            this.gridColumnFilialBezeichnung = new GridColumn();
            ((ISupportInitialize)(this.gridBestellstatus)).BeginInit();
            ((ISupportInitialize)(this.iBestellstatusBindingSource)).BeginInit();
            ((ISupportInitialize)(this.gridViewBestellstatus)).BeginInit();
            ((ISupportInitialize)(this.rpeditPercent)).BeginInit();
            ((ISupportInitialize)(this.reLookupWarengruppen)).BeginInit();
            ((ISupportInitialize)(this.iPickupEntryBindingSourceWarengruppen)).BeginInit();
            ((ISupportInitialize)(this.reLookupGenre)).BeginInit();
            ((ISupportInitialize)(this.iPickupEntryBindingSourceGenre)).BeginInit();
            ((ISupportInitialize)(this.reLookupLabel)).BeginInit();
            ((ISupportInitialize)(this.iPickupEntryBindingSourceLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBestellstatus
            // 
            this.gridBestellstatus.DataSource = this.iBestellstatusBindingSource;
            this.gridBestellstatus.Dock = DockStyle.Fill;
            this.gridBestellstatus.Location = new System.Drawing.Point(0, 0);
            this.gridBestellstatus.MainView = this.gridViewBestellstatus;
            this.gridBestellstatus.Name = "gridBestellstatus";
            this.gridBestellstatus.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rpeditPercent,
                this.reLookupWarengruppen,
                this.reLookupGenre,
                this.reLookupLabel});
            this.gridBestellstatus.Size = new System.Drawing.Size(670, 477);
            this.gridBestellstatus.TabIndex = 0;
            this.gridBestellstatus.ViewCollection.AddRange(new BaseView[] {
                this.gridViewBestellstatus});
            // 
            // iBestellstatusBindingSource
            // 
            this.iBestellstatusBindingSource.DataSource = typeof(IOrderState);
            // 
            // gridViewBestellstatus
            // 
            this.gridViewBestellstatus.Columns.AddRange(new GridColumn[] {
                this.colFilialId,
                this.colKundenId,
                this.colArtikelId,
                this.colBezeichnung,
                this.colBestellmenge,
                this.colPreis,
                this.colBestelldatum,
                this.colLieferdatum,
                this.colLiefermenge,
                this.gridColumn1,
                this.gridColumn2,
                this.colLieferadresse,
                this.colRabatt,
                this.colGesamtpreis,
                this.colWarengruppe,
                this.colGenre,
                this.colLabel,
                this.gridColumn3,
                this.colBarcode,
                this.colVeroeffentlichungsDatum,
                this.colBestellschluss,
                this.gridColumnFilialnummer,
                this.gridColumnFilialBezeichnung});
            this.gridViewBestellstatus.GridControl = this.gridBestellstatus;
            this.gridViewBestellstatus.GroupSummary.AddRange(new GridSummaryItem[] {
                new GridGroupSummaryItem(SummaryItemType.Sum, "Bestellmenge", null, "Gesamtmenge = {0}"),
                new GridGroupSummaryItem(SummaryItemType.Sum, "GesamtPreis", null, "Gesamtsumme = {0:C}")});
            this.gridViewBestellstatus.Name = "gridViewBestellstatus";
            this.gridViewBestellstatus.OptionsBehavior.Editable = false;
            this.gridViewBestellstatus.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.gridViewBestellstatus.OptionsPrint.AutoWidth = false;
            this.gridViewBestellstatus.OptionsView.ColumnAutoWidth = false;
            this.gridViewBestellstatus.OptionsView.ShowFooter = true;
            this.gridViewBestellstatus.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridViewBestellstatus_FocusedRowChanged);
            this.gridViewBestellstatus.ShowGridMenu += new GridMenuEventHandler(this.gridView_ShowGridMenu);
            this.gridViewBestellstatus.RowStyle += new RowStyleEventHandler(this.gridView_RowStyle);
            // 
            // colFilialId
            // 
            this.colFilialId.FieldName = "FilialId";
            this.colFilialId.Name = "colFilialId";
            this.colFilialId.OptionsColumn.ReadOnly = true;
            this.colFilialId.Visible = true;
            this.colFilialId.VisibleIndex = 1;
            // 
            // colKundenId
            // 
            this.colKundenId.FieldName = "KundenId";
            this.colKundenId.Name = "colKundenId";
            this.colKundenId.OptionsColumn.ReadOnly = true;
            this.colKundenId.Visible = true;
            this.colKundenId.VisibleIndex = 2;
            // 
            // colArtikelId
            // 
            this.colArtikelId.FieldName = "ArtikelId";
            this.colArtikelId.Name = "colArtikelId";
            this.colArtikelId.OptionsColumn.ReadOnly = true;
            this.colArtikelId.Visible = true;
            this.colArtikelId.VisibleIndex = 3;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.OptionsColumn.ReadOnly = true;
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 4;
            this.colBezeichnung.Width = 160;
            // 
            // colBestellmenge
            // 
            this.colBestellmenge.FieldName = "Bestellmenge";
            this.colBestellmenge.Name = "colBestellmenge";
            this.colBestellmenge.SummaryItem.SummaryType = SummaryItemType.Sum;
            this.colBestellmenge.SummaryItem.DisplayFormat = "{0:#.##}";
            this.colBestellmenge.Visible = true;
            this.colBestellmenge.VisibleIndex = 8;
            // 
            // colPreis
            // 
            this.colPreis.Caption = "Einzelpreis";
            this.colPreis.DisplayFormat.FormatString = "C";
            this.colPreis.DisplayFormat.FormatType = FormatType.Numeric;
            this.colPreis.FieldName = "EinzelPreis";
            this.colPreis.Name = "colPreis";
            this.colPreis.Visible = true;
            this.colPreis.VisibleIndex = 10;
            // 
            // colBestelldatum
            // 
            this.colBestelldatum.Caption = "Auftragsdatum";
            this.colBestelldatum.FieldName = "Bestelldatum";
            this.colBestelldatum.Name = "colBestelldatum";
            this.colBestelldatum.Visible = true;
            this.colBestelldatum.VisibleIndex = 13;
            // 
            // colLieferdatum
            // 
            this.colLieferdatum.FieldName = "Lieferdatum";
            this.colLieferdatum.Name = "colLieferdatum";
            this.colLieferdatum.Visible = true;
            this.colLieferdatum.VisibleIndex = 14;
            // 
            // colLiefermenge
            // 
            this.colLiefermenge.FieldName = "Liefermenge";
            this.colLiefermenge.Name = "colLiefermenge";
            this.colLiefermenge.SummaryItem.SummaryType = SummaryItemType.Sum;
            this.colLiefermenge.SummaryItem.DisplayFormat = "{0:#.##}";
            this.colLiefermenge.Visible = true;
            this.colLiefermenge.VisibleIndex = 9;
            this.colLiefermenge.Width = 76;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "LS-Nummer";
            this.gridColumn1.FieldName = "LieferscheinNummer";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 16;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Rech. Nummer";
            this.gridColumn2.FieldName = "RechnungsNummer";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 17;
            // 
            // colLieferadresse
            // 
            this.colLieferadresse.Caption = "Lieferadresse";
            this.colLieferadresse.FieldName = "Lieferanschrift";
            this.colLieferadresse.Name = "colLieferadresse";
            this.colLieferadresse.Visible = true;
            this.colLieferadresse.VisibleIndex = 15;
            // 
            // colRabatt
            // 
            this.colRabatt.Caption = "Rabatt";
            this.colRabatt.ColumnEdit = this.rpeditPercent;
            this.colRabatt.FieldName = "Rabatt";
            this.colRabatt.Name = "colRabatt";
            this.colRabatt.Visible = true;
            this.colRabatt.VisibleIndex = 11;
            // 
            // rpeditPercent
            // 
            this.rpeditPercent.AutoHeight = false;
            this.rpeditPercent.Mask.EditMask = "P";
            this.rpeditPercent.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rpeditPercent.Mask.UseMaskAsDisplayFormat = true;
            this.rpeditPercent.Name = "rpeditPercent";
            // 
            // colGesamtpreis
            // 
            this.colGesamtpreis.Caption = "Gesamtpreis";
            this.colGesamtpreis.DisplayFormat.FormatString = "C";
            this.colGesamtpreis.DisplayFormat.FormatType = FormatType.Numeric;
            this.colGesamtpreis.FieldName = "GesamtPreis";
            this.colGesamtpreis.GroupFormat.FormatString = "C";
            this.colGesamtpreis.GroupFormat.FormatType = FormatType.Numeric;
            this.colGesamtpreis.Name = "colGesamtpreis";
            this.colGesamtpreis.SummaryItem.SummaryType = SummaryItemType.Sum;
            this.colGesamtpreis.SummaryItem.DisplayFormat = "{0:C}";
            this.colGesamtpreis.Visible = true;
            this.colGesamtpreis.VisibleIndex = 12;
            // 
            // colWarengruppe
            // 
            this.colWarengruppe.Caption = "Warengruppe";
            this.colWarengruppe.ColumnEdit = this.reLookupWarengruppen;
            this.colWarengruppe.FieldName = "WarengruppenId";
            this.colWarengruppe.Name = "colWarengruppe";
            this.colWarengruppe.Visible = true;
            this.colWarengruppe.VisibleIndex = 5;
            // 
            // reLookupWarengruppen
            // 
            this.reLookupWarengruppen.AutoHeight = false;
            this.reLookupWarengruppen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reLookupWarengruppen.DataSource = this.iPickupEntryBindingSourceWarengruppen;
            this.reLookupWarengruppen.DisplayMember = "Anzeigetext";
            this.reLookupWarengruppen.Name = "reLookupWarengruppen";
            this.reLookupWarengruppen.ValueMember = "Id";
            // 
            // iPickupEntryBindingSourceWarengruppen
            // 
            this.iPickupEntryBindingSourceWarengruppen.DataSource = typeof(IPickupEntry);
            // 
            // colGenre
            // 
            this.colGenre.Caption = "Genre";
            this.colGenre.ColumnEdit = this.reLookupGenre;
            this.colGenre.FieldName = "GenreId";
            this.colGenre.Name = "colGenre";
            this.colGenre.Visible = true;
            this.colGenre.VisibleIndex = 7;
            this.colGenre.Width = 79;
            // 
            // reLookupGenre
            // 
            this.reLookupGenre.AutoHeight = false;
            this.reLookupGenre.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reLookupGenre.DataSource = this.iPickupEntryBindingSourceGenre;
            this.reLookupGenre.DisplayMember = "Anzeigetext";
            this.reLookupGenre.Name = "reLookupGenre";
            this.reLookupGenre.ValueMember = "Id";
            // 
            // iPickupEntryBindingSourceGenre
            // 
            this.iPickupEntryBindingSourceGenre.DataSource = typeof(IPickupEntry);
            // 
            // colLabel
            // 
            this.colLabel.Caption = "Label";
            this.colLabel.ColumnEdit = this.reLookupLabel;
            this.colLabel.FieldName = "LabelId";
            this.colLabel.Name = "colLabel";
            this.colLabel.Visible = true;
            this.colLabel.VisibleIndex = 6;
            // 
            // reLookupLabel
            // 
            this.reLookupLabel.AutoHeight = false;
            this.reLookupLabel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reLookupLabel.DataSource = this.iPickupEntryBindingSourceLabel;
            this.reLookupLabel.DisplayMember = "Anzeigetext";
            this.reLookupLabel.Name = "reLookupLabel";
            this.reLookupLabel.ValueMember = "Id";
            // 
            // iPickupEntryBindingSourceLabel
            // 
            this.iPickupEntryBindingSourceLabel.DataSource = typeof(IPickupEntry);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "AuftragsNr";
            this.gridColumn3.FieldName = "AuftragsNummer";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // colBarcode
            // 
            this.colBarcode.Caption = "Barcode";
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 18;
            // 
            // colVeroeffentlichungsDatum
            // 
            this.colVeroeffentlichungsDatum.Caption = "VÖ-Datum";
            this.colVeroeffentlichungsDatum.FieldName = "VeröffentlichungsDatum";
            this.colVeroeffentlichungsDatum.Name = "colVeroeffentlichungsDatum";
            this.colVeroeffentlichungsDatum.Visible = true;
            this.colVeroeffentlichungsDatum.VisibleIndex = 19;
            // 
            // colBestellschluss
            // 
            this.colBestellschluss.FieldName = "Bestellschluss";
            this.colBestellschluss.Name = "colBestellschluss";
            this.colBestellschluss.Visible = true;
            this.colBestellschluss.VisibleIndex = 20;
            // 
            // gridColumnFilialnummer
            // 
            this.gridColumnFilialnummer.Caption = "Eig. Filialnummer";
            this.gridColumnFilialnummer.FieldName = "EigeneFilialKennung";
            this.gridColumnFilialnummer.Name = "gridColumnFilialnummer";
            this.gridColumnFilialnummer.Visible = true;
            this.gridColumnFilialnummer.VisibleIndex = 21;
            // 
            // gridColumnFilialBezeichnung
            // 
            this.gridColumnFilialBezeichnung.Caption = "Eig. Filialbezeichnung";
            this.gridColumnFilialBezeichnung.FieldName = "EigeneFilialbezeichnung";
            this.gridColumnFilialBezeichnung.Name = "gridColumnFilialBezeichnung";
            this.gridColumnFilialBezeichnung.Visible = true;
            this.gridColumnFilialBezeichnung.VisibleIndex = 22;
            // 
            // BestellungenBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridBestellstatus);
            this.Name = "BestellungenBrowser";
            this.Size = new System.Drawing.Size(670, 477);
            this.Load += new EventHandler(this.BestellungenBrowser_Load);
            ((ISupportInitialize)(this.gridBestellstatus)).EndInit();
            ((ISupportInitialize)(this.iBestellstatusBindingSource)).EndInit();
            ((ISupportInitialize)(this.gridViewBestellstatus)).EndInit();
            ((ISupportInitialize)(this.rpeditPercent)).EndInit();
            ((ISupportInitialize)(this.reLookupWarengruppen)).EndInit();
            ((ISupportInitialize)(this.iPickupEntryBindingSourceWarengruppen)).EndInit();
            ((ISupportInitialize)(this.reLookupGenre)).EndInit();
            ((ISupportInitialize)(this.iPickupEntryBindingSourceGenre)).EndInit();
            ((ISupportInitialize)(this.reLookupLabel)).EndInit();
            ((ISupportInitialize)(this.iPickupEntryBindingSourceLabel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Aktualisiert die Liste.
        /// </summary>
        public void RefreshDataSource()
        {
            // Makes the grid re-read its current data source, then applies the same user-setting
            // driven reset as assigning Datasource.
            gridBestellstatus.RefreshDataSource();
            this.ClearFilter();
        }

        /// <summary>
        /// Setzt die User-Einstellungen bezüglich des Filterns etc. für diese Liste um.
        /// </summary>
        public void ClearFilter()
        {
            // Each of the three resets depends on its own user setting, so any combination can
            // apply.
            if (UserSettings.CurrentUserSettings.BehaviorSettings.AutoRemoveFilter)
            {
                this.gridViewBestellstatus.ClearColumnsFilter();
            }
            if (UserSettings.CurrentUserSettings.BehaviorSettings.AutoRemoveGroupings)
            {
                this.gridViewBestellstatus.ClearGrouping();
            }
            if (UserSettings.CurrentUserSettings.BehaviorSettings.AutoBestFit)
            {
                this.gridViewBestellstatus.BestFitColumns();
            }
            // Sorting is cleared in every case, whatever the settings say, so each refresh starts
            // from data-source order.
            this.gridViewBestellstatus.ClearSorting();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Ruft das Kontextmenü ab oder legt dieses fest.
        /// </summary>
        public PopupMenu ContextMenu
        {
            get
            {
                return _ContextMenu;
            }
            set
            {
                _ContextMenu = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Zeigt (ggf.) das Kontextmenü oder das Spaltenkontextmenü an.
        /// </summary>
        private void gridView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            // A right click on the column header panel shows the grid's own column menu;
            // everywhere else only user-type menus are handled.
            if (e.HitInfo.InColumnPanel)
            {
                e.Menu.Show(e.Point);
            }
            else
            {
                if (e.MenuType == GridMenuType.User)
                {
                    if (this.ContextMenu != null)
                    {
                        // e.Point is in grid client coordinates, so it is converted to screen
                        // coordinates for ShowPopup; if no ContextMenu is assigned, no menu
                        // appears.
                        this.ContextMenu.ShowPopup(this.gridBestellstatus.PointToScreen(e.Point));
                    }
                }
            }
        }


        /// <summary>
        /// Ruft die Datenquelle ab oder legt diese fest.
        /// </summary>
        public PagedResult<IOrderState> Datasource
        {
            get
            {
                return _Datasource;
            }
            set
            {
                _Datasource = value;
                // Assigning null only clears the field; the grid keeps its previous data source
                // and rows.
                if (value != null)
                {
                    // The grid is bound directly to DataRecords, replacing the designer binding
                    // source, so every index from GetDataSourceRowIndex is an index into this
                    // list, which RowStyle and GetFocusedOrderState rely on.
                    this.gridBestellstatus.DataSource = value.DataRecords;
                    this.ClearFilter();
                }
            }
        }

        public bool Ausgelieferte
        {
            get { return _Ausgelieferte; }
            set
            {
                _Ausgelieferte = value;
                // gridColumn1 shows the delivery-note number and gridColumn2 the invoice number,
                // and both are visible only in delivered mode; the flag also has to be set before
                // Load so the matching layout file is read.
                this.gridColumn1.Visible = value;
                this.gridColumn2.Visible = value;
            }
        }

        /// <summary>
        /// Kept out of designer serialization so the form designer writes no list into generated
        /// code; the list feeds reLookupWarengruppen, which maps WarengruppenId values to
        /// Anzeigetext.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IPickupEntry> Warengruppen
        {
            get
            {
                return _Warengruppen;
            }
            set
            {
                _Warengruppen = value;
                this.iPickupEntryBindingSourceWarengruppen.DataSource = value;
            }
        }

        /// <summary>
        /// Feeds reLookupGenre, which maps GenreId values to Anzeigetext; hidden from designer
        /// serialization like Warengruppen.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IPickupEntry> Genre
        {
            get
            {
                return _Genre;
            }
            set
            {
                _Genre = value;
                this.iPickupEntryBindingSourceGenre.DataSource = value;
            }
        }

        /// <summary>
        /// Feeds reLookupLabel, which maps LabelId values to Anzeigetext; hidden from designer
        /// serialization like Warengruppen.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IPickupEntry> Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
                this.iPickupEntryBindingSourceLabel.DataSource = value;
            }
        }

        /// <summary>
        /// Lädt die aktuellen Listen neu.
        /// </summary>
        public void UpdatePickupLists()
        {
            // Without a current supplier the three lists keep their previous contents; otherwise
            // each list comes from a separate web-service call and goes through its setter, which
            // rebinds the lookup editor.
            if (LieferantenManager.Instance.CurrentLieferant != null)
            {
                this.Warengruppen = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetWarengruppen();
                this.Genre = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetGenre();
                this.Label = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetLabel();
            }
        }

        #endregion

        #region &Load, Initialize

        /// <summary>
        /// Initialisiert alle Steuerelemente in der Form.
        /// </summary>
        private void BestellungenBrowser_Load(object sender, EventArgs e)
        {
            // Subscribing here rather than in the constructor pairs with the removal in Dispose;
            // the lists are loaded once at once because no change event may follow.
            LieferantenManager.Instance.LieferantChanged += this.Instance_LieferantChanged;
            this.UpdatePickupLists();

            if (Ausgelieferte)
            {
                // The settings directory is joined to the file name by plain concatenation, so it
                // has to end with a path separator; without a saved file the designer layout
                // stays.
                if (File.Exists(DefaultDirectories.ApplicationSettingsDir + "GelieferteWareView.view"))
                {
                    this.gridViewBestellstatus.RestoreLayoutFromXml(DefaultDirectories.ApplicationSettingsDir + "GelieferteWareView.view");
                }
            }
            else
            {
                if (File.Exists(DefaultDirectories.ApplicationSettingsDir + "OffeneBestellungen.view"))
                {
                    this.gridViewBestellstatus.RestoreLayoutFromXml(DefaultDirectories.ApplicationSettingsDir + "OffeneBestellungen.view");
                }
            }
        }

        #endregion

        #region Vorschaudruck, Layout

        /// <summary>
        /// Legt die Hintergrundfarbe einer Zeile fest.
        /// </summary>
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Only open orders are coloured; in delivered mode the grid's default appearance is
            // used.
            if (!Ausgelieferte)
            {
                bool useAlternateColor = false;
                IOrderState state;
                if (UserSettings.CurrentUserSettings != null)
                {
                    // Negative row handles belong to group rows and similar non-data rows, which
                    // have no record to check.
                    if (e.RowHandle >= 0)
                    {
                        if (this.Datasource.DataRecords != null && this.Datasource.DataRecords.Count >= this.gridViewBestellstatus.GetDataSourceRowIndex(e.RowHandle))
                        {
                            // The visible row handle is mapped to the index in DataRecords because
                            // sorting, grouping and filtering change the visible order.
                            state = this.Datasource.DataRecords[this.gridViewBestellstatus.GetDataSourceRowIndex(e.RowHandle)];
                            // The comparison is inclusive: with a deadline on the 10th, the row
                            // turns BestellschlussAbgelaufen-coloured from the 10th onward, and a
                            // missing deadline never colours it.
                            if (state.Bestellschluss.HasValue && state.Bestellschluss.Value <= DateTime.Today)
                            {
                                e.Appearance.BackColor = UserSettings.CurrentUserSettings.LayoutSettings.ColorSettings.BestellschlussAbgelaufen;
                                useAlternateColor = false;
                            }
                        }
                    }
                }
                GridViewInfo info;
                if (useAlternateColor)
                {
                    info = this.gridViewBestellstatus.GetViewInfo() as GridViewInfo;
                    if (e.RowHandle % 2 == 0)
                        e.Appearance.Assign(info.PaintAppearance.OddRow);
                    else
                        e.Appearance.Assign(info.PaintAppearance.EvenRow);
                }
            }
        }

        /// <summary>
        /// Verwaltet eventuell gespeicherte Views.
        /// </summary>
        public void SaveLayout()
        {
            // Writes to the same file name per mode that Load restores from, so a layout saved in
            // delivered mode comes back only in delivered mode; the caller decides when to save.
            if (Ausgelieferte)
            {
                this.gridViewBestellstatus.SaveLayoutToXml(DefaultDirectories.ApplicationSettingsDir + "GelieferteWareView.view");
            }
            else
            {
                this.gridViewBestellstatus.SaveLayoutToXml(DefaultDirectories.ApplicationSettingsDir + "OffeneBestellungen.view");
            }
        }

        /// <summary>
        /// After a supplier switch the lookup lists are reloaded so the ids in the grid resolve
        /// against the new supplier's entries.
        /// </summary>
        private void Instance_LieferantChanged(object sender, EventArgs e)
        {
            this.UpdatePickupLists();
        }

        #endregion
        #region Printing

        /// <summary>
        /// Has to be assigned from outside; while it is null, PrintView does nothing.
        /// </summary>
        public PrintingSystem DxPrintingSystem { get; set; }

        public void PrintView(bool showPreview)
        {
            if (DxPrintingSystem != null)
            {
                // Clearing the links leaves only this grid's link in the printing system, even if
                // the system is shared.
                this.DxPrintingSystem.Links.Clear();
                PrintableComponentLink link = new PrintableComponentLink(DxPrintingSystem);
                // Paper size and orientation start from the user settings for the order search
                // printout.
                link.PaperKind = UserSettings.CurrentUserSettings.PrintSettingsBestellungSuche.PaperKind;
                link.Landscape = UserSettings.CurrentUserSettings.PrintSettingsBestellungSuche.PrintLandscape;
                link.Component = this.gridBestellstatus;
                if (showPreview)
                {
                    // The preview dialog is modal, so the link's values read afterwards include
                    // any changes made in the dialog.
                    link.ShowPreviewDialog();
                    // Writing the link's values back makes paper and orientation changes carry
                    // over to the next print from either dialog.
                    UserSettings.CurrentUserSettings.PrintSettingsBestellungSuche.PaperKind = link.PaperKind;
                    UserSettings.CurrentUserSettings.PrintSettingsBestellungSuche.PrintLandscape = link.Landscape;
                }
                else
                {
                    link.PrintDlg();
                    UserSettings.CurrentUserSettings.PrintSettingsBestellungSuche.PaperKind = link.PaperKind;
                    UserSettings.CurrentUserSettings.PrintSettingsBestellungSuche.PrintLandscape = link.Landscape;
                }
            }
        }
        #endregion


        /// <summary>
        /// Ruft die aktuell fokussierte Bestellung sbzw. den Auftrag ab.
        /// </summary>
        /// <returns>Auftrag.</returns>
        public IOrderState GetFocusedOrderState()
        {
            // Any exception, such as a null Datasource or an index outside DataRecords, is turned
            // into a null result.
            try
            {
                if (gridViewBestellstatus.FocusedRowHandle >= 0)//Nur wenn wirklich eine Zeile ausgewählt ist, darf man auch deren daten lesen und damit etwas tun
                {
                    // Example: after sorting by Bezeichnung the focused handle 0 may map to source
                    // index 5, so DataRecords[5] is returned rather than the first record.
                    int idx = this.gridViewBestellstatus.GetDataSourceRowIndex(this.gridViewBestellstatus.FocusedRowHandle);
                    return this.Datasource.DataRecords[idx];
                }
                // A negative handle means a group row or no focused row, so there is no order to
                // return.
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Tritt ein, wenn sich die Fokusierung auf einen anderen Artikel geändert hat.
        /// </summary>
        private void gridViewBestellstatus_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The event carries no row data; handlers call GetFocusedOrderState to get the newly
            // focused order.
            if (FocusedOrderChanged != null)
            {
                FocusedOrderChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Tritt ein, wenn der fokussierte Artikel gewechselt hat.
        /// </summary>
        public event EventHandler FocusedOrderChanged;

        /// <summary>
        /// Tabellenausgabe
        /// </summary>
        public void ExportView()
        {
            ExportAuswahl.ExportGrid(this.gridBestellstatus);
        }
    }
}
