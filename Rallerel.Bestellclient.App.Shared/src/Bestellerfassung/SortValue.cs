using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    /// <summary>
    /// Sortierrichtung für den ListSorter.
    /// </summary>
    public enum SortDirection
    {
        Ascending,
        Descending
    }

    /// <summary>
    /// Eintrag der Sortierauswahl: Eigenschaftsname und Anzeigetext.
    /// </summary>
    public class SortValue
    {
        public SortValue(string propertyName) : this(propertyName, propertyName)
        {
        }

        public SortValue(string propertyName, string displayText)
        {
            PropertyName = propertyName;
            DisplayText = displayText;
        }

        /// <summary>Name der Eigenschaft, nach der sortiert wird; leer für keine Sortierung</summary>
        public string PropertyName { get; private set; }

        public string DisplayText { get; private set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>
    /// Wird ausgelöst, wenn in der Bestellerfassung eine Menge gesetzt werden soll.
    /// </summary>
    public delegate void SetBestellmengeDelegate(object sender, int kundenId, int filialId, int artikelId, int menge);

    /// <summary>
    /// Steuerelement der Bestellerfassung.
    /// </summary>
    public interface IBestellerfassung
    {
        void SetGenreListe(List<IPickupEntry> liste);
        void SetWarengruppenListe(List<IPickupEntry> liste);
        void SetLabelListe(List<IPickupEntry> liste);
        bool CanAssignVertical { get; }
        bool CanAssignHorizontal { get; }
        bool CanAssignGlobal { get; }
        event System.EventHandler ButtonStatesChanged;
        bool IstPlaner { get; set; }
        void RefreshUnboundData();
    }
}
