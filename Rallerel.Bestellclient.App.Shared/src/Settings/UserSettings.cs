/*
 * Defines the per-user settings tree: layout, behaviour, two print settings sets, grid layouts,
 * sort columns and caption formats. XmlSerializer writes this tree to one file in
 * DefaultDirectories.UserSettingsDir and reads it back. CurrentUserSettings loads the file lazily
 * on first access and keeps the result in a static field, and Save always writes that current
 * instance. GridViewLayoutHelper turns grid view layouts into strings so they can live in
 * GridViewSettings as plain string properties. Every instance property in the shown types has a
 * public getter and setter, which XmlSerializer needs to round-trip them.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Rallerel.Bestellclient.App.Shared.Bestellerfassung;
using Rallerel.Bestellclient.App.Shared.Storage;


namespace Rallerel.Bestellclient.App.Shared.Settings
{
    /// <summary>
    /// Each property holds one grid layout as text, in the form SaveLayout returns and LoadLayout
    /// accepts. Each is null until it is assigned.
    /// </summary>
    [Serializable]
    public class GridViewSettings
    {
        private string _OffeneBestellungenView;
        private string _GelieferteWareView;
        private string _ArtikelBrowserView;
        private string _SammelTopfView;

        public string OffeneBestellungenView
        {
            get { return _OffeneBestellungenView; }
            set { _OffeneBestellungenView = value; }
        }
        public string GelieferteWareView
        {
            get { return _GelieferteWareView; }
            set { _GelieferteWareView = value; }
        }
        public string ArtikelBrowserView
        {
            get { return _ArtikelBrowserView; }
            set { _ArtikelBrowserView = value; }
        }
        public string SammelTopfView
        {
            get { return _SammelTopfView; }
            set { _SammelTopfView = value; }
        }


    }
    public static class GridViewLayoutHelper
    {
        /// <summary>
        /// Writes the view's layout into a memory stream and reads it back as a string. Disposing
        /// the reader also disposes the memory stream.
        /// </summary>
        public static string SaveLayout(DevExpress.XtraGrid.Views.Grid.GridView  view)
        {
            string result = "";

            MemoryStream ms = new MemoryStream();
            view.SaveLayoutToStream(ms);
            // Saving leaves the position at the end of the stream, so without this rewind
            // ReadToEnd would return an empty string.
            ms.Position = 0; // Replace MemoryStream position with 0 
            using (StreamReader reader = new StreamReader(ms))
            {
                result = reader.ReadToEnd();
                return result;
            }

        }
        public static void LoadLayout(DevExpress.XtraGrid.Views.Grid.GridView view, string streamLayout)
        {
            // Null or empty text leaves the view's current layout untouched.
            if (streamLayout != null && streamLayout.Length > 0)
            {
                using (MemoryStream stream1 = new MemoryStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream1))
                    {

                        // The text is written with the writer's default UTF-8 encoding. It is
                        // flushed so the bytes reach the stream, then the stream is rewound so
                        // RestoreLayoutFromStream reads from the start.
                        streamWriter.Write(streamLayout);
                        streamWriter.Flush();
                        stream1.Position = 0;


                        view.RestoreLayoutFromStream(stream1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Einstellungen des angemeldeten Windows-Benutzers. CurrentUserSettings wird beim ersten Zugriff
    /// aus DefaultDirectories.UserSettingsDir geladen (oder mit Vorgaben angelegt); Save schreibt sie
    /// dorthin zurück.
    /// </summary>
    [Serializable]
    public class UserSettings
    {
        /// <summary>Dateiname der Benutzereinstellungen</summary>
        public const string FileName = "UserSettings.config";

        private static UserSettings _CurrentUserSettings;
        /// <summary>Die Einstellungen des aktuellen Benutzers</summary>
        public static UserSettings CurrentUserSettings
        {
            get
            {
                // The first read triggers Load. Assigning null through the setter makes the next
                // read load the file again.
                if (_CurrentUserSettings == null)
                {
                    _CurrentUserSettings = Load();
                }
                return _CurrentUserSettings;
            }
            set { _CurrentUserSettings = value; }
        }

        private static string SettingsFile
        {
            // The path is recomputed on every access, so it follows any change to UserSettingsDir.
            get { return Path.Combine(DefaultDirectories.UserSettingsDir, FileName); }
        }

        /// <summary>
        /// Liest die gespeicherten Einstellungen; fehlt die Datei oder ist sie unlesbar, gelten die Vorgaben.
        /// </summary>
        public static UserSettings Load()
        {
            try
            {
                // A missing file, a file that does not deserialize, or any I/O error all end in a
                // fresh UserSettings with default values. The exception is discarded.
                if (File.Exists(SettingsFile))
                {
                    using (StreamReader reader = new StreamReader(SettingsFile))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));
                        // XmlSerializer only sets members present in the file, so settings missing
                        // from an older file keep their field initializers.
                        UserSettings settings = serializer.Deserialize(reader) as UserSettings;
                        if (settings != null)
                        {
                            return settings;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return new UserSettings();
        }

        /// <summary>
        /// Speichert die Einstellungen des aktuellen Benutzers.
        /// </summary>
        public static bool Save()
        {
            try
            {
                // CreateDirectory also creates any missing parent directories.
                if (!Directory.Exists(DefaultDirectories.UserSettingsDir))
                {
                    Directory.CreateDirectory(DefaultDirectories.UserSettingsDir);
                }
                // An existing file is overwritten. On any failure Save returns false instead of
                // throwing.
                using (StreamWriter writer = new StreamWriter(SettingsFile))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));
                    // Reading CurrentUserSettings here loads the file first if nothing is loaded
                    // yet, so Save before any access writes back what it just read.
                    serializer.Serialize(writer, CurrentUserSettings);
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        private LayoutSettings _LayoutSettings = new LayoutSettings();
        public LayoutSettings LayoutSettings
        {
            get { return _LayoutSettings; }
            set { _LayoutSettings = value; }
        }

        private BehaviorSettings _BehaviorSettings = new BehaviorSettings();
        public BehaviorSettings BehaviorSettings
        {
            get { return _BehaviorSettings; }
            set { _BehaviorSettings = value; }
        }

        private PrintSettings _PrintSettingsBestellungSuche = new PrintSettings();
        public PrintSettings PrintSettingsBestellungSuche
        {
            get { return _PrintSettingsBestellungSuche; }
            set { _PrintSettingsBestellungSuche = value; }
        }

        private PrintSettings _PrintSettingsBestellerfassung = new PrintSettings();
        public PrintSettings PrintSettingsBestellerfassung
        {
            get { return _PrintSettingsBestellerfassung; }
            set { _PrintSettingsBestellerfassung = value; }
        }

        private GridViewSettings _GridViewSettings = new GridViewSettings();
        /// <summary>Gespeicherte Layouts der Artikellisten</summary>
        public GridViewSettings GridViewSettings
        {
            get { return _GridViewSettings; }
            set { _GridViewSettings = value; }
        }

        /// <summary>True, wenn die Bestellerfassung Filialen als Zeilen zeigt</summary>
        public bool IsBestellerfassungTwisted { get; set; }

        private string _ArtikelSortColumn = "";
        /// <summary>Eigenschaft von IArtikel, nach der die Bestellerfassung sortiert; leer ohne Sortierung</summary>
        public string ArtikelSortColumn
        {
            get { return _ArtikelSortColumn; }
            set { _ArtikelSortColumn = value; }
        }

        private string _FilialSortColumn = "";
        /// <summary>Eigenschaft von IKundendaten, nach der die Bestellerfassung sortiert; leer ohne Sortierung</summary>
        public string FilialSortColumn
        {
            get { return _FilialSortColumn; }
            set { _FilialSortColumn = value; }
        }

        /// <summary>
        /// The default caption formats come from BestellerfassungDisplayConfig and are replaced by
        /// whatever the settings file contains.
        /// </summary>
        private string _ArtikelCaptionFormatString = BestellerfassungDisplayConfig.DefaultArtikelDisplayFormat;
        /// <summary>Anzeigeformat der Artikel mit %EIGENSCHAFT%-Platzhaltern</summary>
        public string ArtikelCaptionFormatString
        {
            get { return _ArtikelCaptionFormatString; }
            set { _ArtikelCaptionFormatString = value; }
        }

        private string _FilialCaptionFormatString = BestellerfassungDisplayConfig.DefaultFilialDisplayFormat;
        /// <summary>Anzeigeformat der Filialen mit %EIGENSCHAFT%-Platzhaltern</summary>
        public string FilialCaptionFormatString
        {
            get { return _FilialCaptionFormatString; }
            set { _FilialCaptionFormatString = value; }
        }
    }

    /// <summary>
    /// Darstellung der Fenster und Seitenleisten.
    /// </summary>
    [Serializable]
    public class LayoutSettings
    {
        /// <summary>
        /// Both panels start as DockTab, which the enum summary describes as visible.
        /// </summary>
        private PanelDisplayStyle _PlanerPanelVisibility = PanelDisplayStyle.DockTab;
        public PanelDisplayStyle PlanerPanelVisibility
        {
            get { return _PlanerPanelVisibility; }
            set { _PlanerPanelVisibility = value; }
        }

        private PanelDisplayStyle _MerklistenPanelVisibilty = PanelDisplayStyle.DockTab;
        public PanelDisplayStyle MerklistenPanelVisibilty
        {
            get { return _MerklistenPanelVisibilty; }
            set { _MerklistenPanelVisibilty = value; }
        }

        public bool ShowDynamicHelp { get; set; }

        private string _SkinName = "Caramel";
        public string SkinName
        {
            get { return _SkinName; }
            set { _SkinName = value; }
        }

        public bool ShowQuickAccessBarBelowRibbon { get; set; }

        private ColorSettings _ColorSettings = new ColorSettings();
        public ColorSettings ColorSettings
        {
            get { return _ColorSettings; }
            set { _ColorSettings = value; }
        }
    }

    /// <summary>
    /// Verhalten der Anwendung.
    /// </summary>
    [Serializable]
    public class BehaviorSettings
    {
        /// <summary>
        /// The default is int.MaxValue, which is 2,147,483,647 bytes, just under 2 GiB, even though
        /// the property type is long.
        /// </summary>
        private long _MaxReceivedMessageSize = int.MaxValue;
        /// <summary>Größte Antwort des Webservice in Bytes</summary>
        public long MaxReceivedMessageSize
        {
            get { return _MaxReceivedMessageSize; }
            set { _MaxReceivedMessageSize = value; }
        }

        private bool _ShowAuswahlAssistent = true;
        /// <summary>Filialauswahl vor dem Öffnen der Bestellerfassung anbieten</summary>
        public bool ShowAuswahlAssistent
        {
            get { return _ShowAuswahlAssistent; }
            set { _ShowAuswahlAssistent = value; }
        }

        /// <summary>Buchungsprotokoll ohne Rückfrage drucken</summary>
        public bool AutomatischerQuittungsDruck { get; set; }

        /// <summary>
        /// AutoBestFit starts true, while the auto-properties below start false.
        /// </summary>
        private bool _AutoBestFit = true;
        public bool AutoBestFit
        {
            get { return _AutoBestFit; }
            set { _AutoBestFit = value; }
        }

        public bool AutoRemoveFilter { get; set; }

        public bool AutoRemoveGroupings { get; set; }

        /// <summary>
        /// TorreviaMessageBox reads this flag to choose between the task dialog and the classic
        /// box.
        /// </summary>
        private bool _ShowVistaWin7MessageBox = true;
        public bool ShowVistaWin7MessageBox
        {
            get { return _ShowVistaWin7MessageBox; }
            set { _ShowVistaWin7MessageBox = value; }
        }
    }

    /// <summary>
    /// Anzeige einer Seitenleiste: DockTab sichtbar, DockAnchor automatisch ausgeblendet, DockFill ausgeblendet.
    /// </summary>
    public enum PanelDisplayStyle
    {
        /// <summary>
        /// XmlSerializer writes enum members by name, so renaming a member makes existing settings
        /// files fail to load, which falls back to the defaults.
        /// </summary>
        DockAnchor,
        DockFill,
        DockTab
    }
}
