namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PagedOrderStateResult", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
        "ess.Orm")]
    [System.SerializableAttribute()]
    public partial class PagedOrderStateResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasNextPageField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPreviusPageField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.OrderState[] OrdersField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageLimitField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StartField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {
            get {
                return this.CountField;
            }
            set {
                if ((this.CountField.Equals(value) != true)) {
                    this.CountField = value;
                    this.RaisePropertyChanged("Count");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasNextPage {
            get {
                return this.HasNextPageField;
            }
            set {
                if ((this.HasNextPageField.Equals(value) != true)) {
                    this.HasNextPageField = value;
                    this.RaisePropertyChanged("HasNextPage");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPreviusPage {
            get {
                return this.HasPreviusPageField;
            }
            set {
                if ((this.HasPreviusPageField.Equals(value) != true)) {
                    this.HasPreviusPageField = value;
                    this.RaisePropertyChanged("HasPreviusPage");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.OrderState[] Orders {
            get {
                return this.OrdersField;
            }
            set {
                if ((object.ReferenceEquals(this.OrdersField, value) != true)) {
                    this.OrdersField = value;
                    this.RaisePropertyChanged("Orders");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageLimit {
            get {
                return this.PageLimitField;
            }
            set {
                if ((this.PageLimitField.Equals(value) != true)) {
                    this.PageLimitField = value;
                    this.RaisePropertyChanged("PageLimit");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int Start {
            get {
                return this.StartField;
            }
            set {
                if ((this.StartField.Equals(value) != true)) {
                    this.StartField = value;
                    this.RaisePropertyChanged("Start");
                }
            }
        }
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderState", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
        "ess.Orm")]
    [System.SerializableAttribute()]
    public partial class OrderState : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged, Rallerel.Bestellclient.App.Shared.Orm.IOrderState {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ArtikelIdField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AuftragsNummerField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime BestelldatumField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BestellmengeField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BestellschlussField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BezeichnungField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double EinzelPreisField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FilialIdField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GenreIdField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double GesamtPreisField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KundenIdField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabelIdField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LieferanschriftField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LieferdatumField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LiefermengeField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LieferscheinNummerField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RabattField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RechnungsNummerField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> VeröffentlichungsDatumField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WarengruppenIdField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int ArtikelId {
            get {
                return this.ArtikelIdField;
            }
            set {
                if ((this.ArtikelIdField.Equals(value) != true)) {
                    this.ArtikelIdField = value;
                    this.RaisePropertyChanged("ArtikelId");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuftragsNummer {
            get {
                return this.AuftragsNummerField;
            }
            set {
                if ((this.AuftragsNummerField.Equals(value) != true)) {
                    this.AuftragsNummerField = value;
                    this.RaisePropertyChanged("AuftragsNummer");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Barcode {
            get {
                return this.BarcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarcodeField, value) != true)) {
                    this.BarcodeField = value;
                    this.RaisePropertyChanged("Barcode");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Bestelldatum {
            get {
                return this.BestelldatumField;
            }
            set {
                if ((this.BestelldatumField.Equals(value) != true)) {
                    this.BestelldatumField = value;
                    this.RaisePropertyChanged("Bestelldatum");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int Bestellmenge {
            get {
                return this.BestellmengeField;
            }
            set {
                if ((this.BestellmengeField.Equals(value) != true)) {
                    this.BestellmengeField = value;
                    this.RaisePropertyChanged("Bestellmenge");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Bestellschluss {
            get {
                return this.BestellschlussField;
            }
            set {
                if ((this.BestellschlussField.Equals(value) != true)) {
                    this.BestellschlussField = value;
                    this.RaisePropertyChanged("Bestellschluss");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bezeichnung {
            get {
                return this.BezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.BezeichnungField, value) != true)) {
                    this.BezeichnungField = value;
                    this.RaisePropertyChanged("Bezeichnung");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public double EinzelPreis {
            get {
                return this.EinzelPreisField;
            }
            set {
                if ((this.EinzelPreisField.Equals(value) != true)) {
                    this.EinzelPreisField = value;
                    this.RaisePropertyChanged("EinzelPreis");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int FilialId {
            get {
                return this.FilialIdField;
            }
            set {
                if ((this.FilialIdField.Equals(value) != true)) {
                    this.FilialIdField = value;
                    this.RaisePropertyChanged("FilialId");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int GenreId {
            get {
                return this.GenreIdField;
            }
            set {
                if ((this.GenreIdField.Equals(value) != true)) {
                    this.GenreIdField = value;
                    this.RaisePropertyChanged("GenreId");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public double GesamtPreis {
            get {
                return this.GesamtPreisField;
            }
            set {
                if ((this.GesamtPreisField.Equals(value) != true)) {
                    this.GesamtPreisField = value;
                    this.RaisePropertyChanged("GesamtPreis");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int KundenId {
            get {
                return this.KundenIdField;
            }
            set {
                if ((this.KundenIdField.Equals(value) != true)) {
                    this.KundenIdField = value;
                    this.RaisePropertyChanged("KundenId");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int LabelId {
            get {
                return this.LabelIdField;
            }
            set {
                if ((this.LabelIdField.Equals(value) != true)) {
                    this.LabelIdField = value;
                    this.RaisePropertyChanged("LabelId");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lieferanschrift {
            get {
                return this.LieferanschriftField;
            }
            set {
                if ((object.ReferenceEquals(this.LieferanschriftField, value) != true)) {
                    this.LieferanschriftField = value;
                    this.RaisePropertyChanged("Lieferanschrift");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Lieferdatum {
            get {
                return this.LieferdatumField;
            }
            set {
                if ((this.LieferdatumField.Equals(value) != true)) {
                    this.LieferdatumField = value;
                    this.RaisePropertyChanged("Lieferdatum");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int Liefermenge {
            get {
                return this.LiefermengeField;
            }
            set {
                if ((this.LiefermengeField.Equals(value) != true)) {
                    this.LiefermengeField = value;
                    this.RaisePropertyChanged("Liefermenge");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string LieferscheinNummer {
            get {
                return this.LieferscheinNummerField;
            }
            set {
                if ((object.ReferenceEquals(this.LieferscheinNummerField, value) != true)) {
                    this.LieferscheinNummerField = value;
                    this.RaisePropertyChanged("LieferscheinNummer");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public double Rabatt {
            get {
                return this.RabattField;
            }
            set {
                if ((this.RabattField.Equals(value) != true)) {
                    this.RabattField = value;
                    this.RaisePropertyChanged("Rabatt");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string RechnungsNummer {
            get {
                return this.RechnungsNummerField;
            }
            set {
                if ((object.ReferenceEquals(this.RechnungsNummerField, value) != true)) {
                    this.RechnungsNummerField = value;
                    this.RaisePropertyChanged("RechnungsNummer");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VeröffentlichungsDatum {
            get {
                return this.VeröffentlichungsDatumField;
            }
            set {
                if ((this.VeröffentlichungsDatumField.Equals(value) != true)) {
                    this.VeröffentlichungsDatumField = value;
                    this.RaisePropertyChanged("VeröffentlichungsDatum");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int WarengruppenId {
            get {
                return this.WarengruppenIdField;
            }
            set {
                if ((this.WarengruppenIdField.Equals(value) != true)) {
                    this.WarengruppenIdField = value;
                    this.RaisePropertyChanged("WarengruppenId");
                }
            }
        }
        /// <summary>
        /// Eigene Nummer der Filiale aus den lokalen Kundendaten; "" wenn sie nicht zu finden ist.
        /// </summary>
        public string EigeneFilialKennung {
            get {
                try {
                    return App.Shared.Orm.IKundendatenListHelper.FindAdresse(App.Shared.Lieferanten.LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten(), KundenId, FilialId).EigeneNummer;
                }
                catch {
                    return "";
                }
            }
        }
        
        /// <summary>
        /// Eigene Kennung der Filiale aus den lokalen Kundendaten; "" wenn sie nicht zu finden ist.
        /// </summary>
        public string EigeneFilialbezeichnung {
            get {
                try {
                    return App.Shared.Orm.IKundendatenListHelper.FindAdresse(App.Shared.Lieferanten.LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten(), KundenId, FilialId).EigeneKennung;
                }
                catch {
                    return "";
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuswahlEintrag", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
        "ess.Orm")]
    [System.SerializableAttribute()]
    public partial class AuswahlEintrag : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged, Rallerel.Bestellclient.App.Shared.Orm.IPickupEntry {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnzeigetextField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Anzeigetext {
            get {
                return this.AnzeigetextField;
            }
            set {
                if ((object.ReferenceEquals(this.AnzeigetextField, value) != true)) {
                    this.AnzeigetextField = value;
                    this.RaisePropertyChanged("Anzeigetext");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
                private string _EigeneKennung;
        public string EigeneKennung {
            get { return _EigeneKennung; }
            set { _EigeneKennung = value; }
        }
        
        private string _EigeneNummer;
        public string EigeneNummer {
            get { return _EigeneNummer; }
            set { _EigeneNummer = value; }
        }
        
        private string _Aufwandskonto;
        public string Aufwandskonto {
            get { return _Aufwandskonto; }
            set { _Aufwandskonto = value; }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
    [System.SerializableAttribute()]
    public partial class RemoteException : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionTypeField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionType {
            get {
                return this.ExceptionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionTypeField, value) != true)) {
                    this.ExceptionTypeField = value;
                    this.RaisePropertyChanged("ExceptionType");
                }
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginRequiredException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
    [System.SerializableAttribute()]
    public partial class LoginRequiredException : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnsupportetVersionException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice")]
    [System.SerializableAttribute()]
    public partial class UnsupportetVersionException : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NoDatabaseException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
        "ess")]
    [System.SerializableAttribute()]
    public partial class NoDatabaseException : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecordLimitExidetException", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
        "ess")]
    [System.SerializableAttribute()]
    public partial class RecordLimitExidetException : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
                [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
                [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
                [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
