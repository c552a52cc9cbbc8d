// Stand-in for the supplier's SOAP web service, which can't be had here: its data, read from Data/dorleza.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient;

namespace DorlezaService
{
    /// <summary>
    /// Kunden mit Filialen und Anmeldungen, Artikel, Auswahllisten, Rechnungen und die offenen Aufträge.
    /// </summary>
    public class Datenbestand
    {
        public Version MinVersion = new Version(0, 0);
        public bool SupportsPlaner;
        public int ErsteAuftragsNr = 1;
        public List<Anmeldung> Anmeldungen = new List<Anmeldung>();
        public List<KundeDaten> Kunden = new List<KundeDaten>();
        public List<ArtikelDaten> Artikel = new List<ArtikelDaten>();
        public Dictionary<string, AuswahlEintrag[]> Auswahllisten = new Dictionary<string, AuswahlEintrag[]>();
        public List<Auftragsposition> OffeneAuftraege = new List<Auftragsposition>();
        public List<Rechnung> Rechnungen = new List<Rechnung>();

        /// <summary>
        /// Liest die Datendatei. Datumswerte sind ISO-Daten (yyyy-MM-dd) oder Tage ab heute (+10, -3).
        /// </summary>
        public static Datenbestand Laden(string datei)
        {
            XElement root = XDocument.Load(datei).Root;
            var d = new Datenbestand();
            d.MinVersion = Version.Parse(Text(root, "MinVersion") ?? "0.0");
            d.SupportsPlaner = Text(root, "SupportsPlaner") == "true";
            int maxRecords = Zahl(root, "MaxRecordCount");
            d.ErsteAuftragsNr = Zahl(root, "ErsteAuftragsNr");

            foreach (string liste in new[] { "Warengruppen", "Label", "Systeme", "Genre" })
            {
                d.Auswahllisten[liste] = root.Elements(liste).Elements("Eintrag")
                    .Select(e => new AuswahlEintrag { Id = Zahl(e, "Id"), Anzeigetext = Text(e, "Text") }).ToArray();
            }

            foreach (XElement k in root.Elements("Kunde"))
            {
                var kunde = new KundeDaten
                {
                    Id = Zahl(k, "Id"), Name = Text(k, "Name"), Strasse = Text(k, "Strasse"), Plz = Text(k, "Plz"), Ort = Text(k, "Ort"), Land = Text(k, "Land"),
                    FibuNr = Text(k, "FibuNr"), Zahlungsziel = Zahl(k, "Zahlungsziel"), SkontoTage = Zahl(k, "SkontoTage"), Skonto = Betrag(k, "Skonto")
                };
                kunde.Filialen = k.Elements("Filiale").Select(f => new Kunde
                {
                    KundenId = kunde.Id, FilialId = Zahl(f, "Id"), Name = Text(f, "Name"), Strasse = Text(f, "Strasse"), Plz = Text(f, "Plz"), Ort = Text(f, "Ort"), Land = Text(f, "Land")
                }).ToList();
                d.Kunden.Add(kunde);
                foreach (XElement l in k.Elements("Login"))
                {
                    d.Anmeldungen.Add(new Anmeldung { Login = Text(l, "Name"), Passwort = Text(l, "Passwort"), Kunde = kunde, MaxRecordCount = maxRecords });
                }
            }

            foreach (XElement a in root.Elements("Artikel"))
            {
                d.Artikel.Add(new ArtikelDaten
                {
                    Produkt = new Produkt
                    {
                        Id = Zahl(a, "Id"), Barcode = Text(a, "Barcode"), Name = Text(a, "Name"),
                        WarengruppenId = Zahl(a, "Warengruppe"), LabelId = Zahl(a, "Label"), SystemId = Zahl(a, "System"), GenreId = Zahl(a, "Genre"),
                        EinkaufsPreis = Betrag(a, "EK"), EmpfVerkaufsPreis = Betrag(a, "VK"), Rabattsatz = Betrag(a, "Rabatt"), SteuerSatz = Zahl(a, "MwSt"),
                        Altersfreigabe = Zahl(a, "FSK"), Lagerbestand = Zahl(a, "Bestand"),
                        ErscheinungsDatum = Datum(a, "Erscheint"), BestellSchluss = Datum(a, "Bestellschluss"),
                        IstLieferbar = Text(a, "Lieferbar") != "false", IstIndiziert = Text(a, "Indiziert") == "true",
                        Darsteller = Liste(a, "Darsteller").Length > 0 ? string.Join(", ", Liste(a, "Darsteller")) : null,
                        Regie = Liste(a, "Regie").Length > 0 ? string.Join(", ", Liste(a, "Regie")) : null
                    },
                    Versteckt = Text(a, "Versteckt") == "true",
                    Details = new ArtikelDetails
                    {
                        ArtikelId = Zahl(a, "Id"), CoverUrl = Text(a, "Cover"), Darsteller = Liste(a, "Darsteller"), Regie = Liste(a, "Regie"),
                        Inhaltsbeschreibung = a.Value.Trim()
                    }
                });
            }

            foreach (XElement auftrag in root.Elements("Auftrag"))
            {
                foreach (XElement p in auftrag.Elements("Position"))
                {
                    if (!d.Artikel.Any(x => x.Produkt.Id == Zahl(p, "Artikel")))
                        throw new FormatException("Unbekannter Artikel im Auftrag " + Text(auftrag, "Nr"));
                    d.OffeneAuftraege.Add(new Auftragsposition
                    {
                        AuftragsNr = Zahl(auftrag, "Nr"), KundenId = Zahl(auftrag, "Kunde"), FilialId = Zahl(auftrag, "Filiale"),
                        Bestelldatum = Datum(auftrag, "Datum") ?? DateTime.Today, Referenz = Text(auftrag, "Referenz"),
                        ArtikelId = Zahl(p, "Artikel"), Menge = Zahl(p, "Menge")
                    });
                }
            }

            foreach (XElement r in root.Elements("Rechnung"))
            {
                var rechnung = new Rechnung
                {
                    Nummer = Text(r, "Nr"), Datum = Datum(r, "Datum").Value, KundenId = Zahl(r, "Kunde"), FilialId = Zahl(r, "Filiale"),
                    Lieferschein = Text(r, "Lieferschein"), Lieferdatum = Datum(r, "Lieferdatum") ?? Datum(r, "Datum").Value
                };
                foreach (XElement p in r.Elements("Position"))
                {
                    ArtikelDaten artikel = d.Artikel.First(x => x.Produkt.Id == Zahl(p, "Artikel"));
                    rechnung.Positionen.Add(new Rechnungsposition
                    {
                        Artikel = artikel, Menge = Zahl(p, "Menge"), Geliefert = p.Attribute("Geliefert") != null ? Zahl(p, "Geliefert") : Zahl(p, "Menge"),
                        Preis = p.Attribute("Preis") != null ? Betrag(p, "Preis") : artikel.Produkt.EinkaufsPreis,
                        Rabatt = p.Attribute("Rabatt") != null ? Betrag(p, "Rabatt") : artikel.Produkt.Rabattsatz,
                        AuftragsNr = Zahl(p, "Auftrag"), Bestellt = Datum(p, "Bestellt") ?? rechnung.Lieferdatum
                    });
                }
                d.Rechnungen.Add(rechnung);
            }

            int hoechsteNr = d.OffeneAuftraege.Select(a => a.AuftragsNr)
                .Concat(d.Rechnungen.SelectMany(r => r.Positionen).Select(p => p.AuftragsNr)).DefaultIfEmpty(0).Max();
            d.ErsteAuftragsNr = Math.Max(d.ErsteAuftragsNr, hoechsteNr + 1);
            return d;
        }

        #region Lesehilfen

        private static string Text(XElement e, string name)
        {
            XAttribute a = e.Attribute(name);
            return a == null ? null : a.Value;
        }

        private static int Zahl(XElement e, string name)
        {
            string s = Text(e, name);
            return string.IsNullOrEmpty(s) ? 0 : int.Parse(s, CultureInfo.InvariantCulture);
        }

        private static double Betrag(XElement e, string name)
        {
            string s = Text(e, name);
            return string.IsNullOrEmpty(s) ? 0 : double.Parse(s, CultureInfo.InvariantCulture);
        }

        private static DateTime? Datum(XElement e, string name)
        {
            string s = Text(e, name);
            if (string.IsNullOrEmpty(s))
                return null;
            if (s[0] == '+' || s[0] == '-')
                return DateTime.Today.AddDays(int.Parse(s, CultureInfo.InvariantCulture));
            return DateTime.ParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static string[] Liste(XElement e, string name)
        {
            string s = Text(e, name);
            return string.IsNullOrEmpty(s) ? new string[0] : s.Split(';').Select(x => x.Trim()).ToArray();
        }

        #endregion
    }

    /// <summary>
    /// Eine Anmeldung (Benutzername und Passwort) eines Kunden.
    /// </summary>
    public class Anmeldung
    {
        public string Login;
        public string Passwort;
        public KundeDaten Kunde;
        public int MaxRecordCount;
    }

    /// <summary>
    /// Ein Kunde mit Rechnungsanschrift, Zahlungsbedingungen und Filialen.
    /// </summary>
    public class KundeDaten
    {
        public int Id;
        public string Name, Strasse, Plz, Ort, Land, FibuNr;
        public int Zahlungsziel, SkontoTage;
        public double Skonto;
        public List<Kunde> Filialen = new List<Kunde>();
    }

    /// <summary>
    /// Ein Artikel mit seinen Details; versteckte Artikel findet nur FindProduktByIdHidden.
    /// </summary>
    public class ArtikelDaten
    {
        public Produkt Produkt;
        public ArtikelDetails Details;
        public bool Versteckt;
    }

    /// <summary>
    /// Eine offene Bestellposition.
    /// </summary>
    public class Auftragsposition
    {
        public int AuftragsNr, KundenId, FilialId, ArtikelId, Menge;
        public DateTime Bestelldatum;
        public string Referenz;
    }

    /// <summary>
    /// Eine Rechnung über eine Lieferung an eine Filiale.
    /// </summary>
    public class Rechnung
    {
        public string Nummer, Lieferschein;
        public DateTime Datum, Lieferdatum;
        public int KundenId, FilialId;
        public List<Rechnungsposition> Positionen = new List<Rechnungsposition>();
    }

    /// <summary>
    /// Eine gelieferte und berechnete Position.
    /// </summary>
    public class Rechnungsposition
    {
        public ArtikelDaten Artikel;
        public int Menge, Geliefert, AuftragsNr;
        public double Preis, Rabatt;
        public DateTime Bestellt;

        /// <summary>
        /// Nettobetrag der gelieferten Menge nach Rabatt.
        /// </summary>
        public double Netto
        {
            get { return Math.Round(Geliefert * Preis * (1 - Rabatt / 100), 2); }
        }
    }
}
