namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IBestellclientChannel : Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.IBestellclient, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BestellclientClient : System.ServiceModel.ClientBase<Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.IBestellclient>, Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.IBestellclient {
        
        public BestellclientClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedRechnungenResult FindRechnungsPositionenByRechnungsNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindRechnungsPositionenByRechnungsNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedRechnungenResult FindRechnungsPositionenByRechnungsDatum(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindRechnungsPositionenByRechnungsDatum(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Kunde[] GetKundenadressen(string login, string password, string applicationVersion) {
            return base.Channel.GetKundenadressen(login, password, applicationVersion);
        }
        
        public bool LogOut(string login, string password) {
            return base.Channel.LogOut(login, password);
        }
        
        public bool SupportsPlaner() {
            return base.Channel.SupportsPlaner();
        }
        
        public bool UpdatePasswort(string login, string password, string oldpassword) {
            return base.Channel.UpdatePasswort(login, password, oldpassword);
        }
        
        public bool SetMaxRecordCount(string login, string password, int count) {
            return base.Channel.SetMaxRecordCount(login, password, count);
        }
        
        public int GetMaxRecordCount(string login, string password) {
            return base.Channel.GetMaxRecordCount(login, password);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetWarengruppen(string login, string password) {
            return base.Channel.GetWarengruppen(login, password);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetLabel(string login, string password) {
            return base.Channel.GetLabel(login, password);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetSysteme(string login, string password) {
            return base.Channel.GetSysteme(login, password);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetGenre(string login, string password) {
            return base.Channel.GetGenre(login, password);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByName(string login, string password, string suchtext) {
            return base.Channel.FindProduktByName(login, password, suchtext);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByBarcode(string login, string password, string suchtext) {
            return base.Channel.FindProduktByBarcode(login, password, suchtext);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt FindProduktById(string login, string password, int artikelId) {
            return base.Channel.FindProduktById(login, password, artikelId);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt FindProduktByIdHidden(string login, string password, int artikelId) {
            return base.Channel.FindProduktByIdHidden(login, password, artikelId);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByBestellSchluss(string login, string password, System.DateTime bestellSchlussStart, System.DateTime bestellSchlussEnde) {
            return base.Channel.FindProduktByBestellSchluss(login, password, bestellSchlussStart, bestellSchlussEnde);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByAuslierfungsDatum(string login, string password, System.DateTime auslieferungsDatumStart, System.DateTime auslieferungsDatumEnde) {
            return base.Channel.FindProduktByAuslierfungsDatum(login, password, auslieferungsDatumStart, auslieferungsDatumEnde);
        }
        
        public int FindProduktByNameCount(string login, string password, string suchtext) {
            return base.Channel.FindProduktByNameCount(login, password, suchtext);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.ArtikelDetails GetArtikelDetails(string login, string password, int artikelId) {
            return base.Channel.GetArtikelDetails(login, password, artikelId);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.OrderResponse PlaceOrder(string login, string password, Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Order order) {
            return base.Channel.PlaceOrder(login, password, order);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByTitel(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindOffeneBestellungenByTitel(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByBestellNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindOffeneBestellungenByBestellNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByBarcode(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindOffeneBestellungenByBarcode(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByArtikelNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindOffeneBestellungenByArtikelNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByAuftragsNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindOffeneBestellungenByAuftragsNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByTitel(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindFertigeBestellungenByTitel(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByLieferscheinNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindFertigeBestellungenByLieferscheinNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByRechnungsNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindFertigeBestellungenByRechnungsNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByArtikelNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindFertigeBestellungenByArtikelNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByAuftragsNr(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindFertigeBestellungenByAuftragsNr(login, password, suchbegriff, start, limit);
        }
        
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByLieferscheinDatum(string login, string password, string suchbegriff, int start, int limit) {
            return base.Channel.FindFertigeBestellungenByLieferscheinDatum(login, password, suchbegriff, start, limit);
        }
        
        public bool DeleteBestellung(string login, string password, int kundenNr, int filialNr, int artikelNr, int auftragsNr) {
            return base.Channel.DeleteBestellung(login, password, kundenNr, filialNr, artikelNr, auftragsNr);
        }
        
        public bool UpdateBestellung(string login, string password, int kundenNr, int filialNr, int artikelNr, int auftragsNr, int menge) {
            return base.Channel.UpdateBestellung(login, password, kundenNr, filialNr, artikelNr, auftragsNr, menge);
        }
    }
}
