using System.Collections.Generic;
using System.Xml.Serialization;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Bestellung einer Filiale, wie sie in der Bestellerfassung bearbeitet und als .xodr gespeichert wird.
    /// </summary>
    public class DefaultBestellung : IBestellung
    {
        public DefaultBestellung() { }

        public int KundenId { get; set; }
        public int FilialId { get; set; }
        public int PlanerId { get; set; }

        private List<DefaultBestellPosition> _DefaultBestellungen = new List<DefaultBestellPosition>();
        /// <summary>Die Positionen der Bestellung</summary>
        public List<DefaultBestellPosition> DefaultBestellungen
        {
            get { return _DefaultBestellungen; }
            set { _DefaultBestellungen = value; }
        }

        /// <summary>Die Positionen als Schnittstellen (dieselben Objekte wie DefaultBestellungen)</summary>
        [XmlIgnore]
        public IBestellPosition[] Positionen
        {
            get { return DefaultBestellungen.ToArray(); }
        }

        /// <summary>Markierung zwischen PrepareDelete und FinishDelete</summary>
        [XmlIgnore]
        internal bool ToDelete { get; set; }
    }

    /// <summary>
    /// Eine Position einer DefaultBestellung.
    /// </summary>
    public class DefaultBestellPosition : IBestellPosition
    {
        public DefaultBestellPosition() { }

        public int ArtikelId { get; set; }
        public int Menge { get; set; }

        [XmlIgnore]
        internal bool ToDelete { get; set; }
    }

    /// <summary>
    /// Gleicht die Bestellungen mit den aktuellen Filialen und Artikeln ab: PrepareDelete markiert
    /// alles, GetBestellung/GetBestellposition liefern (oder legen an) und heben die Markierung auf,
    /// FinishDelete entfernt, was markiert blieb.
    /// </summary>
    public static class DefaultBestellungHelper
    {
        public static void PrepareDelete(List<DefaultBestellung> bestellungen)
        {
            foreach (DefaultBestellung bestellung in bestellungen)
            {
                bestellung.ToDelete = true;
                foreach (DefaultBestellPosition position in bestellung.DefaultBestellungen)
                {
                    position.ToDelete = true;
                }
            }
        }

        public static DefaultBestellung GetBestellung(List<DefaultBestellung> bestellungen, int kundenId, int filialId)
        {
            DefaultBestellung bestellung = bestellungen.Find(b => b.KundenId == kundenId && b.FilialId == filialId);
            if (bestellung == null)
            {
                bestellung = new DefaultBestellung();
                bestellung.KundenId = kundenId;
                bestellung.FilialId = filialId;
                bestellungen.Add(bestellung);
            }
            bestellung.ToDelete = false;
            return bestellung;
        }

        public static DefaultBestellPosition GetBestellposition(List<DefaultBestellPosition> positionen, int artikelId)
        {
            DefaultBestellPosition position = positionen.Find(p => p.ArtikelId == artikelId);
            if (position == null)
            {
                position = new DefaultBestellPosition();
                position.ArtikelId = artikelId;
                positionen.Add(position);
            }
            position.ToDelete = false;
            return position;
        }

        public static void FinishDelete(List<DefaultBestellung> bestellungen)
        {
            bestellungen.RemoveAll(b => b.ToDelete);
            foreach (DefaultBestellung bestellung in bestellungen)
            {
                bestellung.DefaultBestellungen.RemoveAll(p => p.ToDelete);
            }
        }
    }
}
