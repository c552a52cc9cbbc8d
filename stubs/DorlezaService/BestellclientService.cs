// Stand-in for the supplier's SOAP web service, which can't be had here: the operations of IBestellclient over the data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient;

namespace DorlezaService
{
    /// <summary>
    /// Beantwortet jeden Aufruf aus dem Datenbestand; jeder Aufruf außer SupportsPlaner prüft die Anmeldung.
    /// Bestellungen bleiben gespeichert, solange der Dienst läuft.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class BestellclientService : IBestellclient
    {
        private readonly Datenbestand _Daten;
        private int _NaechsteAuftragsNr;

        /// <summary>
        /// Ohne Datenbestand (Datei fehlt oder ist fehlerhaft) antwortet jeder Aufruf mit NoDatabaseException.
        /// </summary>
        public BestellclientService(Datenbestand daten)
        {
            _Daten = daten;
            _NaechsteAuftragsNr = daten == null ? 1 : daten.ErsteAuftragsNr;
        }

        #region Anmeldung und Konto

        public Kunde[] GetKundenadressen(string login, string password, string applicationVersion)
        {
            Anmeldung anmeldung = Pruefe(login, password);
            Version version;
            if (!Version.TryParse(applicationVersion ?? "", out version) || version < _Daten.MinVersion)
                throw Fehler(new UnsupportetVersionException { Message = string.Format("Die Programmversion '{0}' wird nicht unterstützt (mindestens {1}).", applicationVersion, _Daten.MinVersion) });
            return anmeldung.Kunde.Filialen.ToArray();
        }

        public bool LogOut(string login, string password)
        {
            Pruefe(login, password);
            return true;
        }

        public bool SupportsPlaner()
        {
            return _Daten != null && _Daten.SupportsPlaner;
        }

        /// <summary>
        /// password ist das neue, oldpassword das bisherige Passwort. Ein falsches bisheriges Passwort ergibt false.
        /// </summary>
        public bool UpdatePasswort(string login, string password, string oldpassword)
        {
            PruefeDatenbank();
            Anmeldung anmeldung = Suche(login);
            if (anmeldung == null)
                throw Fehler(AnmeldungFehlgeschlagen());
            if (anmeldung.Passwort != oldpassword || string.IsNullOrEmpty(password))
                return false;
            anmeldung.Passwort = password;
            return true;
        }

        public bool SetMaxRecordCount(string login, string password, int count)
        {
            Anmeldung anmeldung = Pruefe(login, password);
            if (count <= 0)
                return false;
            anmeldung.MaxRecordCount = count;
            return true;
        }

        public int GetMaxRecordCount(string login, string password)
        {
            return Pruefe(login, password).MaxRecordCount;
        }

        #endregion

        #region Auswahllisten

        public AuswahlEintrag[] GetWarengruppen(string login, string password) { return Auswahlliste(login, password, "Warengruppen"); }

        public AuswahlEintrag[] GetLabel(string login, string password) { return Auswahlliste(login, password, "Label"); }

        public AuswahlEintrag[] GetSysteme(string login, string password) { return Auswahlliste(login, password, "Systeme"); }

        public AuswahlEintrag[] GetGenre(string login, string password) { return Auswahlliste(login, password, "Genre"); }

        private AuswahlEintrag[] Auswahlliste(string login, string password, string liste, [CallerMemberName] string operation = null)
        {
            Pruefe(login, password, operation);
            return _Daten.Auswahllisten[liste];
        }

        #endregion

        #region Artikel

        public Produkt[] FindProduktByName(string login, string password, string suchtext)
        {
            return Begrenzt(login, password, ArtikelByName(login, password, suchtext));
        }

        public int FindProduktByNameCount(string login, string password, string suchtext)
        {
            return ArtikelByName(login, password, suchtext).Count();
        }

        private IEnumerable<Produkt> ArtikelByName(string login, string password, string suchtext, [CallerMemberName] string operation = null)
        {
            Pruefe(login, password, operation);
            return Sichtbar().Where(p => Enthaelt(p.Name, suchtext));
        }

        public Produkt[] FindProduktByBarcode(string login, string password, string suchtext)
        {
            Pruefe(login, password);
            return Begrenzt(login, password, Sichtbar().Where(p => Gleich(p.Barcode, suchtext)));
        }

        public Produkt FindProduktById(string login, string password, int artikelId)
        {
            Pruefe(login, password);
            return Sichtbar().FirstOrDefault(p => p.Id == artikelId);
        }

        public Produkt FindProduktByIdHidden(string login, string password, int artikelId)
        {
            Pruefe(login, password);
            ArtikelDaten artikel = Artikel(artikelId);
            return artikel == null ? null : artikel.Produkt;
        }

        public Produkt[] FindProduktByBestellSchluss(string login, string password, DateTime bestellSchlussStart, DateTime bestellSchlussEnde)
        {
            Pruefe(login, password);
            return Begrenzt(login, password, Sichtbar().Where(p => ImZeitraum(p.BestellSchluss, bestellSchlussStart, bestellSchlussEnde)));
        }

        public Produkt[] FindProduktByAuslierfungsDatum(string login, string password, DateTime auslieferungsDatumStart, DateTime auslieferungsDatumEnde)
        {
            Pruefe(login, password);
            return Begrenzt(login, password, Sichtbar().Where(p => ImZeitraum(p.ErscheinungsDatum, auslieferungsDatumStart, auslieferungsDatumEnde)));
        }

        public ArtikelDetails GetArtikelDetails(string login, string password, int artikelId)
        {
            Pruefe(login, password);
            ArtikelDaten artikel = Artikel(artikelId);
            return artikel == null ? null : artikel.Details;
        }

        private IEnumerable<Produkt> Sichtbar()
        {
            return _Daten.Artikel.Where(a => !a.Versteckt).Select(a => a.Produkt);
        }

        private ArtikelDaten Artikel(int artikelId)
        {
            return _Daten.Artikel.FirstOrDefault(a => a.Produkt.Id == artikelId);
        }

        /// <summary>
        /// Mehr Treffer als die Höchstzahl der Anmeldung ergeben RecordLimitExidetException.
        /// </summary>
        private Produkt[] Begrenzt(string login, string password, IEnumerable<Produkt> treffer, [CallerMemberName] string operation = null)
        {
            Produkt[] liste = treffer.OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase).ToArray();
            int max = Suche(login).MaxRecordCount;
            if (liste.Length > max)
                throw Fehler(new RecordLimitExidetException { Message = string.Format("Die Suche ergibt {0} Artikel, erlaubt sind höchstens {1}.", liste.Length, max) }, operation);
            return liste;
        }

        #endregion

        #region Bestellungen

        /// <summary>
        /// Bucht jede Position einzeln; alle gebuchten Positionen erhalten eine gemeinsame neue Auftragsnummer.
        /// </summary>
        public OrderResponse PlaceOrder(string login, string password, Order order)
        {
            Anmeldung anmeldung = Pruefe(login, password);
            var antwort = new OrderResponse { Positionen = new OrderResponsePosition[0] };
            if (order == null || order.Positionen == null || order.Positionen.Length == 0)
                antwort.FehlerText = "Die Bestellung enthält keine Positionen.";
            else if (order.KundenId != anmeldung.Kunde.Id)
                antwort.FehlerText = string.Format("Der Kunde {0} gehört nicht zu dieser Anmeldung.", order.KundenId);
            else if (!anmeldung.Kunde.Filialen.Any(f => f.FilialId == order.FilialId))
                antwort.FehlerText = string.Format("Die Filiale {0} des Kunden {1} ist unbekannt.", order.FilialId, order.KundenId);
            if (antwort.FehlerText != null)
                return antwort;

            int auftragsNr = _NaechsteAuftragsNr;
            var positionen = new List<OrderResponsePosition>();
            foreach (OrderPosition position in order.Positionen)
            {
                var ergebnis = new OrderResponsePosition { ArtikelId = position.ArtikelId };
                ArtikelDaten artikel = Artikel(position.ArtikelId);
                // Der Client sendet jede Zelle seiner Bestellmatrix; eine leere Zelle (Menge 0) bucht nichts und ist kein Fehler.
                if (position.Menge == 0)
                {
                }
                else if (artikel == null)
                    ergebnis.FehlerText = string.Format("Der Artikel {0} ist unbekannt.", position.ArtikelId);
                else if (!artikel.Produkt.IstLieferbar)
                    ergebnis.FehlerText = string.Format("Der Artikel {0} ist nicht lieferbar.", position.ArtikelId);
                else if (Abgelaufen(artikel.Produkt.BestellSchluss))
                    ergebnis.FehlerText = string.Format("Der Bestellschluss des Artikels {0} war am {1:dd.MM.yyyy}.", position.ArtikelId, artikel.Produkt.BestellSchluss);
                else if (position.Menge < 0)
                    ergebnis.FehlerText = string.Format("Die Menge {0} ist ungültig.", position.Menge);
                else
                {
                    Auftragsposition offen = _Daten.OffeneAuftraege.FirstOrDefault(a => a.AuftragsNr == auftragsNr && a.ArtikelId == position.ArtikelId);
                    if (offen == null)
                    {
                        offen = new Auftragsposition { AuftragsNr = auftragsNr, KundenId = order.KundenId, FilialId = order.FilialId, ArtikelId = position.ArtikelId, Bestelldatum = DateTime.Now, Referenz = order.ReferenzText };
                        _Daten.OffeneAuftraege.Add(offen);
                    }
                    offen.Menge += position.Menge;
                    ergebnis.AuftragsNr = auftragsNr.ToString(CultureInfo.InvariantCulture);
                    ergebnis.GebuchteMenge = position.Menge;
                    ergebnis.IstGebucht = true;
                }
                positionen.Add(ergebnis);
            }
            if (positionen.Any(p => p.IstGebucht))
                _NaechsteAuftragsNr++;
            antwort.Positionen = positionen.ToArray();
            antwort.Result = positionen.All(p => p.FehlerText == null);
            return antwort;
        }

        public bool UpdateBestellung(string login, string password, int kundenNr, int filialNr, int artikelNr, int auftragsNr, int menge)
        {
            Auftragsposition offen = Offen(Pruefe(login, password), kundenNr, filialNr, artikelNr, auftragsNr);
            if (offen == null || menge <= 0)
                return false;
            offen.Menge = menge;
            return true;
        }

        public bool DeleteBestellung(string login, string password, int kundenNr, int filialNr, int artikelNr, int auftragsNr)
        {
            Auftragsposition offen = Offen(Pruefe(login, password), kundenNr, filialNr, artikelNr, auftragsNr);
            return offen != null && _Daten.OffeneAuftraege.Remove(offen);
        }

        /// <summary>
        /// Die offene Position des angemeldeten Kunden, solange ihr Bestellschluss nicht vorbei ist; sonst null.
        /// </summary>
        private Auftragsposition Offen(Anmeldung anmeldung, int kundenNr, int filialNr, int artikelNr, int auftragsNr)
        {
            if (kundenNr != anmeldung.Kunde.Id)
                return null;
            Auftragsposition offen = _Daten.OffeneAuftraege.FirstOrDefault(a => a.KundenId == kundenNr && a.FilialId == filialNr && a.ArtikelId == artikelNr && a.AuftragsNr == auftragsNr);
            return offen == null || Abgelaufen(Artikel(artikelNr).Produkt.BestellSchluss) ? null : offen;
        }

        public PagedOrderStateResult FindOffeneBestellungenByTitel(string login, string password, string suchbegriff, int start, int limit)
        {
            return OffeneSeite(login, password, start, limit, (a, p) => Enthaelt(p.Name, suchbegriff));
        }

        public PagedOrderStateResult FindOffeneBestellungenByBestellNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return OffeneSeite(login, password, start, limit, (a, p) => Gleich(a.Referenz, suchbegriff));
        }

        public PagedOrderStateResult FindOffeneBestellungenByBarcode(string login, string password, string suchbegriff, int start, int limit)
        {
            return OffeneSeite(login, password, start, limit, (a, p) => Gleich(p.Barcode, suchbegriff));
        }

        public PagedOrderStateResult FindOffeneBestellungenByArtikelNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return OffeneSeite(login, password, start, limit, (a, p) => Gleich(p.Id.ToString(CultureInfo.InvariantCulture), suchbegriff));
        }

        public PagedOrderStateResult FindOffeneBestellungenByAuftragsNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return OffeneSeite(login, password, start, limit, (a, p) => Gleich(a.AuftragsNr.ToString(CultureInfo.InvariantCulture), suchbegriff));
        }

        private PagedOrderStateResult OffeneSeite(string login, string password, int start, int limit, Func<Auftragsposition, Produkt, bool> filter, [CallerMemberName] string operation = null)
        {
            Anmeldung anmeldung = Pruefe(login, password, operation);
            IEnumerable<OrderState> treffer =
                from a in _Daten.OffeneAuftraege
                where a.KundenId == anmeldung.Kunde.Id
                let p = Artikel(a.ArtikelId).Produkt
                where filter(a, p)
                orderby a.AuftragsNr, p.Name
                select Zustand(anmeldung.Kunde, a.FilialId, p, a.AuftragsNr, a.Bestelldatum, a.Menge, p.EinkaufsPreis, p.Rabattsatz,
                    Math.Round(a.Menge * p.EinkaufsPreis * (1 - p.Rabattsatz / 100), 2));
            return Seite(treffer.ToList(), start, limit);
        }

        public PagedOrderStateResult FindFertigeBestellungenByTitel(string login, string password, string suchbegriff, int start, int limit)
        {
            return FertigeSeite(login, password, start, limit, (r, p) => Enthaelt(p.Artikel.Produkt.Name, suchbegriff));
        }

        public PagedOrderStateResult FindFertigeBestellungenByLieferscheinNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return FertigeSeite(login, password, start, limit, (r, p) => Gleich(r.Lieferschein, suchbegriff));
        }

        public PagedOrderStateResult FindFertigeBestellungenByRechnungsNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return FertigeSeite(login, password, start, limit, (r, p) => Gleich(r.Nummer, suchbegriff));
        }

        public PagedOrderStateResult FindFertigeBestellungenByArtikelNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return FertigeSeite(login, password, start, limit, (r, p) => Gleich(p.Artikel.Produkt.Id.ToString(CultureInfo.InvariantCulture), suchbegriff));
        }

        public PagedOrderStateResult FindFertigeBestellungenByAuftragsNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return FertigeSeite(login, password, start, limit, (r, p) => Gleich(p.AuftragsNr.ToString(CultureInfo.InvariantCulture), suchbegriff));
        }

        public PagedOrderStateResult FindFertigeBestellungenByLieferscheinDatum(string login, string password, string suchbegriff, int start, int limit)
        {
            Pruefe(login, password);
            DateTime? von, bis;
            Zeitraum(suchbegriff, out von, out bis);
            return FertigeSeite(login, password, start, limit, (r, p) => ImZeitraum(r.Lieferdatum, von, bis));
        }

        private PagedOrderStateResult FertigeSeite(string login, string password, int start, int limit, Func<Rechnung, Rechnungsposition, bool> filter, [CallerMemberName] string operation = null)
        {
            Anmeldung anmeldung = Pruefe(login, password, operation);
            IEnumerable<OrderState> treffer =
                from r in _Daten.Rechnungen
                where r.KundenId == anmeldung.Kunde.Id
                from p in r.Positionen
                where filter(r, p)
                orderby r.Lieferdatum, r.Nummer
                select Geliefert(Zustand(anmeldung.Kunde, r.FilialId, p.Artikel.Produkt, p.AuftragsNr, p.Bestellt, p.Menge, p.Preis, p.Rabatt, p.Netto), r, p);
            return Seite(treffer.ToList(), start, limit);
        }

        private static OrderState Zustand(KundeDaten kunde, int filialId, Produkt p, int auftragsNr, DateTime bestelldatum, int menge, double preis, double rabatt, double gesamt)
        {
            return new OrderState
            {
                ArtikelId = p.Id, AuftragsNummer = auftragsNr, Barcode = p.Barcode, Bestelldatum = bestelldatum, Bestellmenge = menge,
                Bestellschluss = p.BestellSchluss, Bezeichnung = p.Name, EinzelPreis = preis, FilialId = filialId, GenreId = p.GenreId,
                GesamtPreis = gesamt, KundenId = kunde.Id, LabelId = p.LabelId, Lieferanschrift = Anschrift(kunde.Filialen.FirstOrDefault(f => f.FilialId == filialId)),
                Rabatt = rabatt, VeröffentlichungsDatum = p.ErscheinungsDatum, WarengruppenId = p.WarengruppenId
            };
        }

        private static OrderState Geliefert(OrderState zustand, Rechnung r, Rechnungsposition p)
        {
            zustand.Lieferdatum = r.Lieferdatum;
            zustand.Liefermenge = p.Geliefert;
            zustand.LieferscheinNummer = r.Lieferschein;
            zustand.RechnungsNummer = r.Nummer;
            return zustand;
        }

        private static PagedOrderStateResult Seite(List<OrderState> treffer, int start, int limit)
        {
            OrderState[] seite = Ausschnitt(treffer, ref start, limit);
            return new PagedOrderStateResult
            {
                Orders = seite, Count = treffer.Count, Start = start, PageLimit = limit,
                HasNextPage = start + seite.Length < treffer.Count, HasPreviusPage = start > 0
            };
        }

        #endregion

        #region Rechnungen

        public PagedRechnungenResult FindRechnungsPositionenByRechnungsNr(string login, string password, string suchbegriff, int start, int limit)
        {
            return Rechnungsseite(login, password, start, limit, r => Gleich(r.Nummer, suchbegriff));
        }

        public PagedRechnungenResult FindRechnungsPositionenByRechnungsDatum(string login, string password, string suchbegriff, int start, int limit)
        {
            Pruefe(login, password);
            DateTime? von, bis;
            Zeitraum(suchbegriff, out von, out bis);
            return Rechnungsseite(login, password, start, limit, r => ImZeitraum(r.Datum, von, bis));
        }

        private PagedRechnungenResult Rechnungsseite(string login, string password, int start, int limit, Func<Rechnung, bool> filter, [CallerMemberName] string operation = null)
        {
            Anmeldung anmeldung = Pruefe(login, password, operation);
            KundeDaten kunde = anmeldung.Kunde;
            List<RechnungsPosition> treffer = new List<RechnungsPosition>();
            foreach (Rechnung r in _Daten.Rechnungen.Where(x => x.KundenId == kunde.Id && filter(x)).OrderBy(x => x.Datum).ThenBy(x => x.Nummer))
            {
                // Die Nettosummen je Steuersatz gelten für die ganze Rechnung und stehen in jeder ihrer Positionen.
                Func<int, double> netto = satz => Math.Round(r.Positionen.Where(p => p.Artikel.Produkt.SteuerSatz == satz).Sum(p => p.Netto), 2);
                foreach (Rechnungsposition p in r.Positionen)
                {
                    Produkt produkt = p.Artikel.Produkt;
                    treffer.Add(new RechnungsPosition
                    {
                        ArtikelId = produkt.Id, Barcode = produkt.Barcode, Bezeichnung = produkt.Name, GenreId = produkt.GenreId, LabelId = produkt.LabelId, WarengruppenId = produkt.WarengruppenId,
                        Bestelldatum = p.Bestellt, Bestellmenge = p.Menge, EinzelPreis = p.Preis, Rabatt = p.Rabatt, GesamtPreis = p.Netto,
                        KundenId = kunde.Id, FilialId = r.FilialId, FibuNr = kunde.FibuNr,
                        Lieferanschrift = Anschrift(kunde.Filialen.FirstOrDefault(f => f.FilialId == r.FilialId)),
                        RechnungsEmpfaenger = string.Format("{0}, {1}, {2} {3}", kunde.Name, kunde.Strasse, kunde.Plz, kunde.Ort),
                        RechnungsNummer = r.Nummer, RechnungsDatum = r.Datum,
                        Faelligkeit = r.Datum.AddDays(kunde.Zahlungsziel), SkontoFaelligkeit = r.Datum.AddDays(kunde.SkontoTage), Skontosatz = kunde.Skonto,
                        NettoVollMwSt = netto(19), NettoErmMwSt = netto(7), NettoNullsatz = netto(0)
                    });
                }
            }
            RechnungsPosition[] seite = Ausschnitt(treffer, ref start, limit);
            return new PagedRechnungenResult
            {
                Rechnungen = seite, Count = treffer.Count, Start = start, PageLimit = limit,
                HasNextPage = start + seite.Length < treffer.Count, HasPreviusPage = start > 0
            };
        }

        #endregion

        #region Hilfen

        /// <summary>
        /// Prüft Benutzername und Passwort. Ein Fehlschlag ergibt eine RemoteException, deren Grund LoginRequiredException nennt.
        /// </summary>
        private Anmeldung Pruefe(string login, string password, [CallerMemberName] string operation = null)
        {
            PruefeDatenbank(operation);
            Anmeldung anmeldung = Suche(login);
            if (anmeldung == null || anmeldung.Passwort != password)
                throw Fehler(AnmeldungFehlgeschlagen(), operation);
            return anmeldung;
        }

        private void PruefeDatenbank([CallerMemberName] string operation = null)
        {
            if (_Daten == null)
                throw Fehler(new NoDatabaseException { Message = "Die Datenbank des Lieferanten ist nicht verfügbar." }, operation);
        }

        private Anmeldung Suche(string login)
        {
            return _Daten.Anmeldungen.FirstOrDefault(a => string.Equals(a.Login, login, StringComparison.OrdinalIgnoreCase));
        }

        private static RemoteException AnmeldungFehlgeschlagen()
        {
            return new RemoteException { ExceptionType = "LoginRequiredException", Message = "Anmeldung erforderlich: Benutzername oder Passwort ist falsch." };
        }

        /// <summary>
        /// Ein Fehler als FaultException seines Typs, wenn die Operation ihn vereinbart; sonst als RemoteException.
        /// </summary>
        private static FaultException Fehler(object detail, [CallerMemberName] string operation = null)
        {
            string typ = detail.GetType().Name;
            string text = (string)detail.GetType().GetProperty("Message").GetValue(detail, null);
            bool vereinbart = typeof(IBestellclient).GetMethod(operation).GetCustomAttributes(typeof(FaultContractAttribute), false)
                .Cast<FaultContractAttribute>().Any(f => f.DetailType == detail.GetType());
            if (!vereinbart)
                detail = new RemoteException { ExceptionType = typ, Message = text };
            var reason = new FaultReason(string.Format("{0}: {1}", detail is RemoteException ? ((RemoteException)detail).ExceptionType : typ, text));
            return (FaultException)Activator.CreateInstance(typeof(FaultException<>).MakeGenericType(detail.GetType()), detail, reason);
        }

        private static T[] Ausschnitt<T>(List<T> liste, ref int start, int limit)
        {
            start = Math.Max(0, Math.Min(start, liste.Count));
            return liste.Skip(start).Take(limit > 0 ? limit : liste.Count).ToArray();
        }

        private static string Anschrift(Kunde filiale)
        {
            return filiale == null ? null : string.Format("{0}, {1}, {2} {3}", filiale.Name, filiale.Strasse, filiale.Plz, filiale.Ort);
        }

        private static bool Abgelaufen(DateTime? bestellSchluss)
        {
            return bestellSchluss.HasValue && bestellSchluss.Value.Date < DateTime.Today;
        }

        /// <summary>
        /// Suchbegriff mit % oder _ als Muster wie bei SQL LIKE, sonst als Teiltext; leer passt auf alles.
        /// </summary>
        private static bool Enthaelt(string wert, string suchbegriff)
        {
            if (string.IsNullOrWhiteSpace(suchbegriff))
                return true;
            return Muster(suchbegriff) ? Like(wert, suchbegriff) : (wert ?? "").IndexOf(suchbegriff.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Suchbegriff mit % oder _ als Muster wie bei SQL LIKE, sonst als ganzer Wert; leer passt auf alles.
        /// </summary>
        private static bool Gleich(string wert, string suchbegriff)
        {
            if (string.IsNullOrWhiteSpace(suchbegriff))
                return true;
            return Muster(suchbegriff) ? Like(wert, suchbegriff) : string.Equals(wert, suchbegriff.Trim(), StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool Muster(string suchbegriff)
        {
            return suchbegriff.IndexOfAny(new[] { '%', '_' }) >= 0;
        }

        private static bool Like(string wert, string muster)
        {
            string regex = "^" + Regex.Escape(muster.Trim()).Replace("%", ".*").Replace("_", ".") + "$";
            return wert != null && Regex.IsMatch(wert, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        private static bool ImZeitraum(DateTime? datum, DateTime? von, DateTime? bis)
        {
            return datum.HasValue && (!von.HasValue || datum.Value.Date >= von.Value.Date) && (!bis.HasValue || datum.Value.Date <= bis.Value.Date);
        }

        /// <summary>
        /// Liest "Datum - Datum" (auch "Offener Anfang"/"Offenes Ende") oder ein einzelnes Datum, in der
        /// Schreibweise des aktuellen, des deutschen oder des invarianten Gebietsschemas.
        /// </summary>
        private static void Zeitraum(string suchbegriff, out DateTime? von, out DateTime? bis, [CallerMemberName] string operation = null)
        {
            string[] teile = (suchbegriff ?? "").Split(new[] { " - " }, StringSplitOptions.None);
            von = LeseDatum(teile[0]);
            bis = teile.Length > 1 ? LeseDatum(teile[1]) : von;
            if (teile.Length == 1 && !von.HasValue)
                throw Fehler(new RemoteException { ExceptionType = "FormatException", Message = string.Format("'{0}' ist kein Datum.", suchbegriff) }, operation);
        }

        private static DateTime? LeseDatum(string text)
        {
            DateTime datum;
            CultureInfo[] kulturen = { CultureInfo.CurrentCulture, new CultureInfo("de-DE"), CultureInfo.InvariantCulture };
            foreach (CultureInfo kultur in kulturen)
            {
                DateTimeFormatInfo f = kultur.DateTimeFormat;
                if (DateTime.TryParseExact(text.Trim(), new[] { f.ShortDatePattern, f.ShortDatePattern + " " + f.LongTimePattern }, kultur, DateTimeStyles.None, out datum))
                    return datum;
            }
            if (DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                return datum;
            return null;
        }

        #endregion
    }
}
