namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PagedRechnungenResult", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Bu" +
        "siness.Orm")]
    [System.SerializableAttribute()]
    public partial class PagedRechnungenResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasNextPageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPreviusPageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RechnungsPosition[] RechnungenField;
        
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
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.RechnungsPosition[] Rechnungen {
            get {
                return this.RechnungenField;
            }
            set {
                if ((object.ReferenceEquals(this.RechnungenField, value) != true)) {
                    this.RechnungenField = value;
                    this.RaisePropertyChanged("Rechnungen");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RechnungsPosition", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Bu" +
        "siness.Orm")]
    [System.SerializableAttribute()]
    public partial class RechnungsPosition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ArtikelIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime BestelldatumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BestellmengeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double EinzelPreisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FaelligkeitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FibuNrField;
        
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
        private double NettoErmMwStField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double NettoNullsatzField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double NettoVollMwStField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RabattField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RechnungsDatumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RechnungsEmpfaengerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RechnungsNummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SkontoFaelligkeitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SkontosatzField;
        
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
        public System.DateTime Faelligkeit {
            get {
                return this.FaelligkeitField;
            }
            set {
                if ((this.FaelligkeitField.Equals(value) != true)) {
                    this.FaelligkeitField = value;
                    this.RaisePropertyChanged("Faelligkeit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FibuNr {
            get {
                return this.FibuNrField;
            }
            set {
                if ((object.ReferenceEquals(this.FibuNrField, value) != true)) {
                    this.FibuNrField = value;
                    this.RaisePropertyChanged("FibuNr");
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
        public double NettoErmMwSt {
            get {
                return this.NettoErmMwStField;
            }
            set {
                if ((this.NettoErmMwStField.Equals(value) != true)) {
                    this.NettoErmMwStField = value;
                    this.RaisePropertyChanged("NettoErmMwSt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double NettoNullsatz {
            get {
                return this.NettoNullsatzField;
            }
            set {
                if ((this.NettoNullsatzField.Equals(value) != true)) {
                    this.NettoNullsatzField = value;
                    this.RaisePropertyChanged("NettoNullsatz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double NettoVollMwSt {
            get {
                return this.NettoVollMwStField;
            }
            set {
                if ((this.NettoVollMwStField.Equals(value) != true)) {
                    this.NettoVollMwStField = value;
                    this.RaisePropertyChanged("NettoVollMwSt");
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
        public System.Nullable<System.DateTime> RechnungsDatum {
            get {
                return this.RechnungsDatumField;
            }
            set {
                if ((this.RechnungsDatumField.Equals(value) != true)) {
                    this.RechnungsDatumField = value;
                    this.RaisePropertyChanged("RechnungsDatum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RechnungsEmpfaenger {
            get {
                return this.RechnungsEmpfaengerField;
            }
            set {
                if ((object.ReferenceEquals(this.RechnungsEmpfaengerField, value) != true)) {
                    this.RechnungsEmpfaengerField = value;
                    this.RaisePropertyChanged("RechnungsEmpfaenger");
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
        public System.DateTime SkontoFaelligkeit {
            get {
                return this.SkontoFaelligkeitField;
            }
            set {
                if ((this.SkontoFaelligkeitField.Equals(value) != true)) {
                    this.SkontoFaelligkeitField = value;
                    this.RaisePropertyChanged("SkontoFaelligkeit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Skontosatz {
            get {
                return this.SkontosatzField;
            }
            set {
                if ((this.SkontosatzField.Equals(value) != true)) {
                    this.SkontosatzField = value;
                    this.RaisePropertyChanged("Skontosatz");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Order", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Bu" +
        "siness.Orm")]
    [System.SerializableAttribute()]
    public partial class Order : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FilialIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KundenIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PlanerNrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.OrderPosition[] PositionenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenzTextField;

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
        public int PlanerNr {
            get {
                return this.PlanerNrField;
            }
            set {
                if ((this.PlanerNrField.Equals(value) != true)) {
                    this.PlanerNrField = value;
                    this.RaisePropertyChanged("PlanerNr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient.OrderPosition[] Positionen {
            get {
                return this.PositionenField;
            }
            set {
                if ((object.ReferenceEquals(this.PositionenField, value) != true)) {
                    this.PositionenField = value;
                    this.RaisePropertyChanged("Positionen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenzText {
            get {
                return this.ReferenzTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenzTextField, value) != true)) {
                    this.ReferenzTextField = value;
                    this.RaisePropertyChanged("ReferenzText");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderPosition", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Bu" +
        "siness.Orm")]
    [System.SerializableAttribute()]
    public partial class OrderPosition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ArtikelIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MengeField;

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
        public int Menge {
            get {
                return this.MengeField;
            }
            set {
                if ((this.MengeField.Equals(value) != true)) {
                    this.MengeField = value;
                    this.RaisePropertyChanged("Menge");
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
