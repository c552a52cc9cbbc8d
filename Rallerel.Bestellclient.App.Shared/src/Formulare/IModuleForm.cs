using System;
using Rallerel.Bestellclient.App.Shared.Undo;

namespace Rallerel.Bestellclient.App.Shared.Formulare
{
    /// <summary>
    /// Ein Fenster im Hauptfenster, dessen Speichern, Drucken, Export und Artikeldetails über das
    /// Menüband ausgelöst werden.
    /// </summary>
    public interface IModuleForm
    {
        /// <summary>Tritt ein, wenn sich die Verfügbarkeit der Befehle geändert hat</summary>
        event EventHandler ButtonStatesChanged;
        IUndoHandler UndoManager { get; set; }
        /// <summary>Lädt die Auswahllisten neu</summary>
        void UpdatePickupLists();
        bool SupportsSave { get; }
        bool SupportsPrint { get; }
        bool SupportsPrintPreview { get; }
        bool SupportsExport { get; }
        bool SupportsShowArtikelDetails { get; }
        void Save();
        void Print();
        void PrintPreview();
        void Export();
        void ShowArtikelDetails();
    }

    /// <summary>
    /// Ein Artikelsuchfenster.
    /// </summary>
    public interface IArtikelSuchForm
    {
        bool CanOpenArtikelBestellerfassung { get; }
        bool CanCopyArtikelToMerkliste { get; }
        bool CanCopyArtikelToSammeltopf { get; }
        bool CanOpenSammeltopfBestellerfassung { get; }
        void OpenArtikelBestellerfassung();
        void CopyArtikelToMerkliste();
        void CopyArtikelToSammeltopf();
        void OpenSammeltopfBestellerfassung();
    }

    /// <summary>
    /// Ein Bestellerfassungsfenster.
    /// </summary>
    public interface IBestellerfassungForm
    {
        bool CanSendOrder { get; }
        bool CanAssignVertical { get; }
        bool CanAssignHorizontal { get; }
        bool CanAssignGlobal { get; }
        void SendOrder();
        void AssignVertical();
        void AssignHorizontal();
        void AssignGlobal();
    }
}
