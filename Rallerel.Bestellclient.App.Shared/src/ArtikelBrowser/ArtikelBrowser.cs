using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using Rallerel.Bestellclient.App.Shared.DragDrop;
using Rallerel.Bestellclient.App.Shared.Formulare;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;

namespace Rallerel.Bestellclient.App.Shared
{
    /// <summary>
    /// Artikelliste (Suchergebnis oder Sammeltopf). Artikel können hierher gezogen (AllowArtikelDrop)
    /// und von hier z.B. auf eine Merkliste gezogen werden (AllowArtikelDragDrop).
    /// </summary>
    public partial class ArtikelBrowser : UserControl
    {
        private List<IArtikel> _Artikel = new List<IArtikel>();
        private bool _AllowArtikelDrop;
        private Point _MouseDownPoint = Point.Empty;

        public ArtikelBrowser()
        {
            InitializeComponent();
            gridArtikel.DataSource = _Artikel;
        }

        #region Eigenschaften

        /// <summary>Die angezeigten Artikel; null leert die Liste</summary>
        public List<IArtikel> Artikel
        {
            get { return _Artikel; }
            set
            {
                _Artikel = value ?? new List<IArtikel>();
                gridArtikel.DataSource = _Artikel;
                gridArtikel.RefreshDataSource();
                OnFocusedArtikelChanged();
            }
        }

        /// <summary>Der Artikel der fokussierten Zeile oder null</summary>
        public IArtikel FocusedArtikel
        {
            get
            {
                if (gridViewArtikel.FocusedRowHandle >= 0)
                {
                    int index = gridViewArtikel.GetDataSourceRowIndex(gridViewArtikel.FocusedRowHandle);
                    if (index >= 0 && index < _Artikel.Count)
                    {
                        return _Artikel[index];
                    }
                }
                return null;
            }
        }

        /// <summary>Die gewählten Artikel (der fokussierte Artikel)</summary>
        public List<IArtikel> SelectedArtikel
        {
            get
            {
                List<IArtikel> result = new List<IArtikel>();
                if (FocusedArtikel != null)
                {
                    result.Add(FocusedArtikel);
                }
                return result;
            }
        }

        /// <summary>Planer, aus dem die Artikel stammen (0 ohne Planer)</summary>
        public int PlanerId { get; set; }

        /// <summary>Artikel dürfen aus der Liste gezogen werden</summary>
        public bool AllowArtikelDragDrop { get; set; }

        /// <summary>Artikel dürfen auf der Liste abgelegt werden</summary>
        public bool AllowArtikelDrop
        {
            get { return _AllowArtikelDrop; }
            set
            {
                _AllowArtikelDrop = value;
                gridArtikel.AllowDrop = value;
            }
        }

        /// <summary>Artikel dürfen aus der Liste entfernt werden</summary>
        public bool AllowDelete { get; set; }

        /// <summary>Kontextmenü der Liste; der Aufrufer zeigt es an</summary>
        public new PopupMenu ContextMenu { get; set; }

        /// <summary>Drucksystem für Print</summary>
        public PrintingSystem DxPrintingSystem { get; set; }

        #endregion

        #region Ereignisse

        /// <summary>Tritt ein, wenn sich der fokussierte Artikel geändert hat</summary>
        public event EventHandler FocusedArtikelChanged;

        /// <summary>Tritt beim Doppelklick auf einen Artikel ein</summary>
        public event EventHandler<ArtikelEventArgs> ArtikelDoubleClicked;

        private void OnFocusedArtikelChanged()
        {
            if (FocusedArtikelChanged != null)
            {
                FocusedArtikelChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Fügt die Artikel hinzu, die noch nicht in der Liste stehen (gleiche Artikelnummer).
        /// </summary>
        public void AddArtikel(List<IArtikel> artikel)
        {
            foreach (IArtikel a in artikel)
            {
                if (_Artikel.FindArtikel(a.Artikelnummer) == null)
                {
                    _Artikel.Add(a);
                }
            }
            gridArtikel.RefreshDataSource();
            OnFocusedArtikelChanged();
        }

        /// <summary>
        /// Entfernt die gewählten Artikel, sofern AllowDelete gesetzt ist.
        /// </summary>
        public void DeleteSelectedRows()
        {
            if (AllowDelete)
            {
                foreach (IArtikel a in SelectedArtikel)
                {
                    _Artikel.Remove(a);
                }
                gridArtikel.RefreshDataSource();
                OnFocusedArtikelChanged();
            }
        }

        /// <summary>
        /// True, wenn an dieser Stelle (Koordinaten der Liste) ein Artikel liegt, zu dem ein Kontextmenü passt.
        /// </summary>
        public bool CanShowContextMenu(Point point)
        {
            return FocusedArtikel != null && !gridViewArtikel.CalcHitInfo(point).InColumnPanel;
        }

        /// <summary>
        /// Lädt die Auswahllisten neu und zeigt die Artikel erneut an.
        /// </summary>
        public void UpdatePickupLists()
        {
            gridArtikel.RefreshDataSource();
        }

        /// <summary>
        /// Stellt das unter name gespeicherte Layout aus den Benutzereinstellungen wieder her.
        /// </summary>
        public void LoadLayout(string name)
        {
            GridViewLayoutHelper.LoadLayout(gridViewArtikel, GetLayout(name));
        }

        /// <summary>
        /// Speichert das Layout unter name in den Benutzereinstellungen ("ArtikelSuche" oder "ArtikelSammeltopf").
        /// </summary>
        public void SaveLayout(string name)
        {
            string layout = GridViewLayoutHelper.SaveLayout(gridViewArtikel);
            if (name == "ArtikelSammeltopf")
                UserSettings.CurrentUserSettings.GridViewSettings.SammelTopfView = layout;
            else
                UserSettings.CurrentUserSettings.GridViewSettings.ArtikelBrowserView = layout;
        }

        private static string GetLayout(string name)
        {
            if (name == "ArtikelSammeltopf")
                return UserSettings.CurrentUserSettings.GridViewSettings.SammelTopfView;
            return UserSettings.CurrentUserSettings.GridViewSettings.ArtikelBrowserView;
        }

        /// <summary>
        /// Druckt die Liste über DxPrintingSystem, wahlweise mit Vorschau.
        /// </summary>
        public void Print(bool showPreview)
        {
            if (DxPrintingSystem != null)
            {
                DxPrintingSystem.Links.Clear();
                PrintableComponentLink link = new PrintableComponentLink(DxPrintingSystem);
                link.Component = gridArtikel;
                if (showPreview)
                    link.ShowPreviewDialog();
                else
                    link.PrintDlg();
            }
        }

        /// <summary>
        /// Exportiert die Liste in eine Datei.
        /// </summary>
        public void Export()
        {
            ExportAuswahl.ExportGrid(gridArtikel);
        }

        #endregion

        #region Grid-Ereignisse

        private void gridViewArtikel_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            OnFocusedArtikelChanged();
        }

        private void gridArtikel_DoubleClick(object sender, EventArgs e)
        {
            if (FocusedArtikel != null && ArtikelDoubleClicked != null)
            {
                ArtikelDoubleClicked(this, new ArtikelEventArgs(FocusedArtikel));
            }
        }

        private void gridArtikel_MouseDown(object sender, MouseEventArgs e)
        {
            _MouseDownPoint = e.Button == MouseButtons.Left ? e.Location : Point.Empty;
            // Die Maus trifft die Liste, nicht das Steuerelement; der Aufrufer abonniert MouseDown hier.
            OnMouseDown(e);
        }

        private void gridArtikel_MouseMove(object sender, MouseEventArgs e)
        {
            if (AllowArtikelDragDrop && e.Button == MouseButtons.Left && _MouseDownPoint != Point.Empty)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - _MouseDownPoint.X) > drag.Width || Math.Abs(e.Y - _MouseDownPoint.Y) > drag.Height)
                {
                    _MouseDownPoint = Point.Empty;
                    if (SelectedArtikel.Count > 0)
                    {
                        gridArtikel.DoDragDrop(new ArtikelDragDropData(SelectedArtikel, PlanerId), DragDropEffects.Copy);
                    }
                }
            }
        }

        private void gridArtikel_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (AllowArtikelDrop && e.Data.GetData(typeof(ArtikelDragDropData)) != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void gridArtikel_DragDrop(object sender, DragEventArgs e)
        {
            ArtikelDragDropData data = e.Data.GetData(typeof(ArtikelDragDropData)) as ArtikelDragDropData;
            if (AllowArtikelDrop && data != null)
            {
                AddArtikel(data.Artikel);
            }
        }

        #endregion
    }

    /// <summary>
    /// Ereignisdaten mit einem Artikel.
    /// </summary>
    public class ArtikelEventArgs : EventArgs
    {
        public ArtikelEventArgs(IArtikel artikel)
        {
            Artikel = artikel;
        }

        public IArtikel Artikel { get; private set; }
    }
}
