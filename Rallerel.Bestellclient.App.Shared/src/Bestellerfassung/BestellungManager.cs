/*
 * Keeps an order session in memory: the article list, the branch address list and one
 * DefaultBestellung per customer and branch, each holding positions with a quantity per article.
 * GeneratePositionen builds the orders from addresses and articles. The Get and Set methods then
 * read and change quantities and total quantities and purchase-price sums. The sums look up prices
 * in ArtikelListe, so that list must hold every ordered article. Save writes the order list as XML
 * through a file dialog, and the static Load reads such a file back and rebuilds the article and
 * branch lists from the current supplier's web service, which needs a login.
 */
using System;
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Storage;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Rallerel.Bestellclient.App.Shared.WindowsApi;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    /// <summary>
    /// Stellt die Bestellungsobjekte bereit
    /// </summary>
    public class BestellungManager
    {
        /// <summary>
        /// Starts empty rather than null, so Load can add fetched articles to it directly and the
        /// sums can search it before any list is assigned.
        /// </summary>
        private List<IArtikel> _ArtikelListe = new List<IArtikel>();

        public BestellungManager()
        { 
        
        }

        public List<IArtikel> ArtikelListe
        {
            get { return _ArtikelListe; }
            // Assigning a new list re-sorts it by the user's article sort column; items added
            // later with Add stay in insertion order.
            set
            {
                _ArtikelListe = value;
                SortListings();
            }
        }

        /// <summary>
        /// Starts null until Load or a caller assigns a list; SortListings checks for null before
        /// sorting it.
        /// </summary>
        private List<IKundendaten> _FilialListe;
        public List<IKundendaten> FilialListe
        {
            get { return _FilialListe; }
            set
            {
                _FilialListe = value;
                SortListings();
            }
        }

        /// <summary>
        /// Re-entrancy guard for SortListings: sorting assigns FilialListe through its setter,
        /// which calls SortListings again, and this flag makes that inner call return at once.
        /// </summary>
        private bool _IsSorting = false;
        public bool IsSorting
        {
            get { return _IsSorting; }
            set { _IsSorting = value; }
        }

        public void SortListings()
        {
            if (!IsSorting)
            {
                IsSorting = true;
                // A list is sorted only when it has items and the matching sort column in the
                // current user settings is non-empty; sorting is always ascending.
                if (_ArtikelListe != null &&
                    _ArtikelListe.Count > 0 &&
                    UserSettings.CurrentUserSettings.ArtikelSortColumn != null &&
                    UserSettings.CurrentUserSettings.ArtikelSortColumn.Length > 0)
                {
                    // Assigned to the field, not the property, so the ArtikelListe setter does not
                    // run from inside the sort.
                    _ArtikelListe = ListSorter.Sort(_ArtikelListe, UserSettings.CurrentUserSettings.ArtikelSortColumn, SortDirection.Ascending);
                }

                if (FilialListe != null &&
                    FilialListe.Count > 0 &&
                    UserSettings.CurrentUserSettings.FilialSortColumn != null &&
                    UserSettings.CurrentUserSettings.FilialSortColumn.Length > 0)
                {
                    // Goes through the setter, which calls SortListings while IsSorting is still
                    // true, so that nested call does nothing.
                    FilialListe = ListSorter.Sort(FilialListe, UserSettings.CurrentUserSettings.FilialSortColumn, SortDirection.Ascending);
                }
                IsSorting = false;
            }
        }

        private int _PlanerId;
        public int PlanerId
        {
            get { return _PlanerId; }
            set { _PlanerId = value; }
        }


        private List<DefaultBestellung> _Bestellung = new List<DefaultBestellung>();
        public List<DefaultBestellung> Bestellung
        {
            get { return _Bestellung; }
            set { _Bestellung = value; }
        }

        /// <summary>
        /// Erzeugt die Bestellpositionen
        /// </summary>
        public void GeneratePositionen(List<IKundendaten> adressenListe, List<IArtikel> artikelListe, int planerId)
        {
            // The loop must stay between PrepareDelete and FinishDelete on the same Bestellung
            // list, which bracket the regeneration.
            DefaultBestellungHelper.PrepareDelete(Bestellung);
            // Assigning through the property sorts the new article list first, so positions are
            // requested in sorted article order.
            ArtikelListe = artikelListe;
            foreach (IKundendaten adresse in adressenListe)
            {
                // An exception for one address ends the work on that address only; the loop goes
                // on with the next address and no error reaches the caller.
                try
                {
                    // The order for the customer and branch pair is obtained through the helper
                    // from the current list and gets the planer id passed in, not the PlanerId
                    // property.
                    DefaultBestellung bestellung = DefaultBestellungHelper.GetBestellung(Bestellung, adresse.KundenId, adresse.FilialId);
                    bestellung.PlanerId = planerId;
                    foreach (IArtikel artikel in ArtikelListe)
                    {
                        // Requests a position for each article number in the order's
                        // DefaultBestellungen list.
                        DefaultBestellPosition position = DefaultBestellungHelper.GetBestellposition(bestellung.DefaultBestellungen, artikel.Artikelnummer);
                    }
                }
                catch
                { 
                
                }
            }
            DefaultBestellungHelper.FinishDelete(Bestellung);
        }

        /// <summary>
        /// Liefert die Bestellte Menge eines Artikels anhand der Kunden und Filialnr.
        /// </summary>
        public int GetBestellmenge(int kundenId, int filialId, int artikelId)
        {
            // Stays 0 when no order matches the customer and branch or the matching order has no
            // position for the article.
            int returnValue = 0;

            foreach (IBestellung bestellung in Bestellung)
            {
                if (bestellung.KundenId == kundenId && bestellung.FilialId == filialId)
                {
                    foreach (IBestellPosition position in bestellung.Positionen)
                    {
                        if (position.ArtikelId == artikelId)
                        {
                            returnValue = position.Menge;
                            break;
                        }
                    }
                    // Only the first order with this customer and branch is searched; a later
                    // order with the same pair is never read.
                    break;
                }
            }
            
            return returnValue;
        }

        /// <summary>
        /// Setzt die Bestellmenge eines Artikels anhand der Kunden und FilialId.
        /// </summary>
        public void SetBestellmenge(int kundenId, int filialId, int artikelId, int menge)
        {
            // Uses the same lookup as GetBestellmenge; when the order or the position is missing,
            // nothing changes and no position is created.
            foreach (IBestellung bestellung in Bestellung)
            {
                if (bestellung.KundenId == kundenId && bestellung.FilialId == filialId)
                {
                    foreach (IBestellPosition position in bestellung.Positionen)
                    {
                        if (position.ArtikelId == artikelId)
                        {
                            position.Menge = menge;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Liefert die Menge eines Artikels in allen Bestellungen.
        /// </summary>
        public int GetArtikelGesamtmenge(int artikelId)
        {
            int returnValue = 0;
            // Example: three orders holding 2 units, no position, and 5 units of the article give
            // 7. Within one order only the first position with the article is counted.
            foreach (IBestellung bestellung in Bestellung)
            {
                foreach (IBestellPosition position in bestellung.Positionen)
                {
                    if (position.ArtikelId == artikelId)
                    {
                        returnValue += position.Menge;
                        break;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Liefert die Menge aller Artikel für eine bestimmte Kunden und Filialnr.
        /// </summary>
        public int GetFilialGesamtmenge(int kundenId, int filialId)
        {
            int returnValue = 0;

            // Sums the positions of only the first matching order, whatever their article; with no
            // match the result is 0.
            foreach (IBestellung bestellung in Bestellung)
            {
                if (bestellung.KundenId == kundenId && bestellung.FilialId == filialId)
                {
                    foreach (IBestellPosition position in bestellung.Positionen)
                    {
                        returnValue += position.Menge;
                    }
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Liefert die Gesamtsumme eines Artikels in allen Bestellungen.
        /// </summary>
        public decimal GetArtikelGesamtsumme(int artikelId)
        {
            decimal returnValue = 0;
            IArtikel artikel;
            // As in GetArtikelGesamtmenge, only the first position for the article in each order
            // is priced, and the price is looked up once per such position.
            foreach (IBestellung bestellung in Bestellung)
            {
                foreach (IBestellPosition position in bestellung.Positionen)
                {
                    if (position.ArtikelId == artikelId)
                    {
                        artikel = IArtikelListHelper.FindArtikel(ArtikelListe, artikelId);
                        // Example: 4 units at a purchase price of 2.50 add 10.00. An article that
                        // is not in ArtikelListe has no price here and adds nothing.
                        if (artikel != null)
                            returnValue += position.Menge * artikel.Einkaufspreis;
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Liefert die Gesamtsumme der Bestellung für eine bestimmte Kunden und Filialnr.
        /// </summary>
        public decimal GetFilialGesamtsumme(int kundenId, int filialId)
        {
            decimal returnValue = 0;
            IArtikel artikel;
            foreach (IBestellung bestellung in Bestellung)
            {
                if (bestellung.KundenId == kundenId && bestellung.FilialId == filialId)
                {
                    foreach (IBestellPosition position in bestellung.Positionen)
                    {
                        // The purchase price is read from ArtikelListe. A position whose article
                        // is not there, such as one the supplier no longer finds when a saved
                        // order is loaded, adds nothing.
                        artikel = IArtikelListHelper.FindArtikel(ArtikelListe, position.ArtikelId);
                        if (artikel != null)
                            returnValue += position.Menge * artikel.Einkaufspreis;
                    }
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Speichert die Bestellung für eine lokale Verarbeitung
        /// </summary>
        public void Save()
        {
            // Nothing is written when the user cancels the dialog.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = DefaultDirectories.UserDocumentsFolder;
            // The filter only suggests .xodr files; the chosen file name is used as given.
            sfd.Filter = "Bestellungen | *.xodr";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Errors while deleting or writing are caught and shown to the user, but not
                // passed on to the caller.
                try
                {
                    if (File.Exists(sfd.FileName))
                    {
                        File.Delete(sfd.FileName);
                    }

                    using (TextWriter wr = new StreamWriter(sfd.FileName))
                    {
                        // The whole Bestellung list is written as one XML document, the same type
                        // Load deserializes.
                        System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(List<DefaultBestellung>));
                        xml.Serialize(wr, Bestellung);
                    }
                }
                catch (Exception ex)
                {
                    TorreviaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns null without reading the file when no supplier is selected or its web service is
        /// not logged in. Errors opening or deserializing the file are not caught here and reach
        /// the caller.
        /// </summary>
        public static BestellungManager Load(string fileName)
        {
            BestellungManager returnValue = null;

            if (LieferantenManager.Instance.CurrentLieferant != null &&
                LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                List<DefaultBestellung> list = null;
                using (TextReader rd = new StreamReader(fileName))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // A document with a DTD makes the reader throw, and no external resources are
                    // resolved while reading.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader xr = XmlReader.Create(rd, settings))
                    {
                        System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(List<DefaultBestellung>));
                        list = (List<DefaultBestellung>)xml.Deserialize(xr);
                    }
                }

                if (list != null)
                {
                    returnValue = new BestellungManager();
                    // Assigning an empty list runs SortListings, which sorts nothing because both
                    // lists are still empty.
                    returnValue.FilialListe = new List<IKundendaten>();
                    // Bestellung has a plain setter, so assigning the loaded list causes no sort
                    // or regeneration.
                    returnValue.Bestellung = list;
                    
                    // Adressen und Artikel einlesen
                    ArtikelSuchResult sr;
                    IKundendaten adresse;
                    foreach (DefaultBestellung bestellung in returnValue.Bestellung)
                    {
                        foreach (DefaultBestellPosition position in bestellung.DefaultBestellungen)
                        {
                            // An article already in ArtikelListe is not fetched again. An id the
                            // service does not find stays missing and is requested again at each
                            // position that uses it.
                            if (IArtikelListHelper.FindArtikel(returnValue.ArtikelListe, position.ArtikelId) == null)
                            {
                                sr = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.FindArtikelById(position.ArtikelId);
                                if (sr.Artikel.Count > 0)
                                {
                                    // The first search hit is taken and added with Add, so
                                    // ArtikelListe is not sorted by the article sort column after
                                    // loading.
                                    returnValue.ArtikelListe.Add(sr.Artikel[0]);
                                }
                            }
                        }

                        // The supplier's full customer list is fetched for each order and searched
                        // for the pair; an order whose address is not found is kept but gets no
                        // entry in FilialListe.
                        adresse = IKundendatenListHelper.FindAdresse(LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten(), bestellung.KundenId, bestellung.FilialId);
                        // The second check keeps one entry per customer and branch pair even when
                        // several orders share it.
                        if (adresse != null && IKundendatenListHelper.FindAdresse(returnValue.FilialListe, bestellung.KundenId, bestellung.FilialId) == null)
                        {
                            returnValue.FilialListe.Add(adresse);
                        }
                    }

                }
            }
            else
            {
                // Only informs the user; the method then returns null.
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
            }

            return returnValue;
        }
    }
}
