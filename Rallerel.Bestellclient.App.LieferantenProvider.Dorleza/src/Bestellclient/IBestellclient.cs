#pragma warning disable 1591

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Bestellclient.IBestellclient")]
    public interface IBestellclient {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsNr", ReplyAction="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsNrRemoteExceptionFault" +
            "", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsNrLoginRequiredExcept" +
            "ionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsNrNoDatabaseExceptio" +
            "nFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busines" +
            "s")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedRechnungenResult FindRechnungsPositionenByRechnungsNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsDatum", ReplyAction="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsDatumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsDatumRemoteExcepti" +
            "onFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsDatumLoginRequired" +
            "ExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindRechnungsPositionenByRechnungsDatumNoDatabase" +
            "ExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busines" +
            "s")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedRechnungenResult FindRechnungsPositionenByRechnungsDatum(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/GetKundenadressen", ReplyAction="http://tempuri.org/IBestellclient/GetKundenadressenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/GetKundenadressenRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.UnsupportetVersionException), Action="http://tempuri.org/IBestellclient/GetKundenadressenUnsupportetVersionExceptionFau" +
            "lt", Name="UnsupportetVersionException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/GetKundenadressenNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Kunde[] GetKundenadressen(string login, string password, string applicationVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/LogOut", ReplyAction="http://tempuri.org/IBestellclient/LogOutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/LogOutRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        bool LogOut(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/SupportsPlaner", ReplyAction="http://tempuri.org/IBestellclient/SupportsPlanerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/SupportsPlanerRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        bool SupportsPlaner();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/UpdatePasswort", ReplyAction="http://tempuri.org/IBestellclient/UpdatePasswortResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/UpdatePasswortNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/UpdatePasswortRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        bool UpdatePasswort(string login, string password, string oldpassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/SetMaxRecordCount", ReplyAction="http://tempuri.org/IBestellclient/SetMaxRecordCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/SetMaxRecordCountLoginRequiredExceptionFaul" +
            "t", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/SetMaxRecordCountRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        bool SetMaxRecordCount(string login, string password, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/GetMaxRecordCount", ReplyAction="http://tempuri.org/IBestellclient/GetMaxRecordCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/GetMaxRecordCountRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/GetMaxRecordCountLoginRequiredExceptionFault" +
            "", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        int GetMaxRecordCount(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/GetWarengruppen", ReplyAction="http://tempuri.org/IBestellclient/GetWarengruppenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/GetWarengruppenRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/GetWarengruppenNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/GetWarengruppenLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetWarengruppen(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/GetLabel", ReplyAction="http://tempuri.org/IBestellclient/GetLabelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/GetLabelNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/GetLabelRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/GetLabelLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetLabel(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/GetSysteme", ReplyAction="http://tempuri.org/IBestellclient/GetSystemeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/GetSystemeNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/GetSystemeRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/GetSystemeLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetSysteme(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/GetGenre", ReplyAction="http://tempuri.org/IBestellclient/GetGenreResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/GetGenreNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/GetGenreRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/GetGenreLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.AuswahlEintrag[] GetGenre(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindProduktByName", ReplyAction="http://tempuri.org/IBestellclient/FindProduktByNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindProduktByNameRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RecordLimitExidetException), Action="http://tempuri.org/IBestellclient/FindProduktByNameRecordLimitExidetExceptionFault" +
            "", Name="RecordLimitExidetException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busines" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindProduktByNameLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindProduktByNameNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByName(string login, string password, string suchtext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindProduktByBarcode", ReplyAction="http://tempuri.org/IBestellclient/FindProduktByBarcodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindProduktByBarcodeRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindProduktByBarcodeLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RecordLimitExidetException), Action="http://tempuri.org/IBestellclient/FindProduktByBarcodeRecordLimitExidetExceptionFa" +
            "ult", Name="RecordLimitExidetException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
            "ess")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindProduktByBarcodeNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByBarcode(string login, string password, string suchtext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindProduktById", ReplyAction="http://tempuri.org/IBestellclient/FindProduktByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindProduktByIdRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RecordLimitExidetException), Action="http://tempuri.org/IBestellclient/FindProduktByIdRecordLimitExidetExceptionFault" +
            "", Name="RecordLimitExidetException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busines" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindProduktByIdLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindProduktByIdNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt FindProduktById(string login, string password, int artikelId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindProduktByIdHidden", ReplyAction="http://tempuri.org/IBestellclient/FindProduktByIdHiddenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RecordLimitExidetException), Action="http://tempuri.org/IBestellclient/FindProduktByIdHiddenRecordLimitExidetExceptionFau" +
            "lt", Name="RecordLimitExidetException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
            "ess")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindProduktByIdHiddenLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindProduktByIdHiddenNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindProduktByIdHiddenRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt FindProduktByIdHidden(string login, string password, int artikelId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindProduktByBestellSchluss", ReplyAction="http://tempuri.org/IBestellclient/FindProduktByBestellSchlussResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindProduktByBestellSchlussRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RecordLimitExidetException), Action="http://tempuri.org/IBestellclient/FindProduktByBestellSchlussRecordLimitExidetEx" +
            "ceptionFault", Name="RecordLimitExidetException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Web" +
            "service.Business")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindProduktByBestellSchlussLoginRequiredExceptio" +
            "nFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindProduktByBestellSchlussNoDatabaseExceptionFaul" +
            "t", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busines" +
            "s")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByBestellSchluss(string login, string password, System.DateTime bestellSchlussStart, System.DateTime bestellSchlussEnde);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindProduktByAuslierfungsDatum", ReplyAction="http://tempuri.org/IBestellclient/FindProduktByAuslierfungsDatumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RecordLimitExidetException), Action="http://tempuri.org/IBestellclient/FindProduktByAuslierfungsDatumRecordLimit" +
            "ExidetExceptionFault", Name="RecordLimitExidetException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient" +
            ".Webservice.Business")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindProduktByAuslierfungsDatumNoDatabaseExcep" +
            "tionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
            "ess")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindProduktByAuslierfungsDatumLoginRequired" +
            "ExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindProduktByAuslierfungsDatumRemoteException" +
            "Fault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Produkt[] FindProduktByAuslierfungsDatum(string login, string password, System.DateTime auslieferungsDatumStart, System.DateTime auslieferungsDatumEnde);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindProduktByNameCount", ReplyAction="http://tempuri.org/IBestellclient/FindProduktByNameCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindProduktByNameCountNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindProduktByNameCountLoginRequiredExceptionFau" +
            "lt", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindProduktByNameCountRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        int FindProduktByNameCount(string login, string password, string suchtext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/GetArtikelDetails", ReplyAction="http://tempuri.org/IBestellclient/GetArtikelDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/GetArtikelDetailsLoginRequiredExceptionFault" +
            "", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/GetArtikelDetailsRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/GetArtikelDetailsNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.ArtikelDetails GetArtikelDetails(string login, string password, int artikelId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/PlaceOrder", ReplyAction="http://tempuri.org/IBestellclient/PlaceOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/PlaceOrderNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/PlaceOrderRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/PlaceOrderLoginRequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.OrderResponse PlaceOrder(string login, string password, Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.Order order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByTitel", ReplyAction="http://tempuri.org/IBestellclient/FindOffeneBestellungenByTitelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByTitelRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByTitelLoginRequiredExceptio" +
            "nFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByTitelNoDatabaseExceptionFault" +
            "", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busines" +
            "s")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByTitel(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBestellNr", ReplyAction="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBestellNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBestellNrNoDatabaseExceptionFau" +
            "lt", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busines" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBestellNrLoginRequire" +
            "dExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webserv" +
            "ice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBestellNrRemoteException" +
            "Fault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByBestellNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBarcode", ReplyAction="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBarcodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBarcodeLoginRequiredE" +
            "xceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservic" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBarcodeNoDatabaseException" +
            "Fault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByBarcodeRemoteExceptionF" +
            "ault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByBarcode(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByArtikelNr", ReplyAction="http://tempuri.org/IBestellclient/FindOffeneBestellungenByArtikelNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByArtikelNrNoDatabaseExceptio" +
            "nFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
            "ess")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByArtikelNrLoginRequired" +
            "ExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByArtikelNrRemoteException" +
            "Fault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByArtikelNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByAuftragsNr", ReplyAction="http://tempuri.org/IBestellclient/FindOffeneBestellungenByAuftragsNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByAuftragsNrLoginRequiredEx" +
            "ceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservic" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByAuftragsNrNoDatabaseExcepti" +
            "onFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindOffeneBestellungenByAuftragsNrRemoteExceptio" +
            "nFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindOffeneBestellungenByAuftragsNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByTitel", ReplyAction="http://tempuri.org/IBestellclient/FindFertigeBestellungenByTitelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByTitelLoginRequiredEx" +
            "ceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservic" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByTitelNoDatabaseExcepti" +
            "onFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByTitelRemoteExceptio" +
            "nFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByTitel(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinNr", ReplyAction="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinNrNoDatabase" +
            "ExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
            "ess")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinNrRemoteEx" +
            "ceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinNrLoginR" +
            "equiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.W" +
            "ebservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByLieferscheinNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByRechnungsNr", ReplyAction="http://tempuri.org/IBestellclient/FindFertigeBestellungenByRechnungsNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByRechnungsNrNoDatabase" +
            "ExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
            "ess")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByRechnungsNrLogin" +
            "RequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.We" +
            "bservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByRechnungsNrRemote" +
            "ExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByRechnungsNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByArtikelNr", ReplyAction="http://tempuri.org/IBestellclient/FindFertigeBestellungenByArtikelNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByArtikelNrNoDatabaseEx" +
            "ceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Bu" +
            "siness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByArtikelNrLoginRe" +
            "quiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Web" +
            "service")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByArtikelNrRemoteExcepti" +
            "onFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByArtikelNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByAuftragsNr", ReplyAction="http://tempuri.org/IBestellclient/FindFertigeBestellungenByAuftragsNrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByAuftragsNrNoDataba" +
            "seExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservi" +
            "ce.Business")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByAuftragsNrLogin" +
            "RequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.We" +
            "bservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByAuftragsNrRemote" +
            "ExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByAuftragsNr(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinDatum", ReplyAction="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinDatumResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinDatumNoDatabase" +
            "ExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
            "ess")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinDatumLogin" +
            "RequiredExceptionFault", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Web" +
            "service")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/FindFertigeBestellungenByLieferscheinDatumRemote" +
            "ExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.PagedOrderStateResult FindFertigeBestellungenByLieferscheinDatum(string login, string password, string suchbegriff, int start, int limit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/DeleteBestellung", ReplyAction="http://tempuri.org/IBestellclient/DeleteBestellungResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/DeleteBestellungLoginRequiredExceptionFaul" +
            "t", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/DeleteBestellungRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/DeleteBestellungNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        bool DeleteBestellung(string login, string password, int kundenNr, int filialNr, int artikelNr, int auftragsNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBestellclient/UpdateBestellung", ReplyAction="http://tempuri.org/IBestellclient/UpdateBestellungResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.LoginRequiredException), Action="http://tempuri.org/IBestellclient/UpdateBestellungLoginRequiredExceptionFault" +
            "", Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.NoDatabaseException), Action="http://tempuri.org/IBestellclient/UpdateBestellungNoDatabaseExceptionFault", Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busine" +
            "ss")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RemoteException), Action="http://tempuri.org/IBestellclient/UpdateBestellungRemoteExceptionFault", Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
        bool UpdateBestellung(string login, string password, int kundenNr, int filialNr, int artikelNr, int auftragsNr, int menge);
    }
}

#pragma warning restore 1591
