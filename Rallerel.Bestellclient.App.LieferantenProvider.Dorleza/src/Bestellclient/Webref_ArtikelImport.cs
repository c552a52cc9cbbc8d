namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Produkt", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Bus" +
        "iness.Orm")]
    [System.SerializableAttribute()]
    public class Produkt : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged, Rallerel.Bestellclient.App.Shared.Orm.IArtikel {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AltersfreigabeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BestellSchlussField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DarstellerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double EinkaufsPreisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double EmpfVerkaufsPreisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ErscheinungsDatumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GenreIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IstIndiziertField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IstLieferbarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabelIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LagerbestandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RabattsatzField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SteuerSatzField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SystemIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WarengruppenIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        public int Artikelnummer {
            get {
                return this.Id;
            }
        }
        
        public string Titel {
            get {
                return this.Name;
            }
        }
        
        public System.Nullable<System.DateTime> Bestellschluss {
            get {
                return this.BestellSchluss;
            }
        }
        
        public System.Collections.Generic.List<Rallerel.Bestellclient.App.Shared.Orm.ArtikelVeröffentlichungsDatum> VeroeffentlichungsDatum {
            get {
                return new System.Collections.Generic.List<Rallerel.Bestellclient.App.Shared.Orm.ArtikelVeröffentlichungsDatum>();
            }
        }
        
        public System.Nullable<System.DateTime> Auslieferungsdatum {
            get {
                return this.ErscheinungsDatum;
            }
        }
        
        public decimal Einkaufspreis {
            get {
                return ((decimal)(this.EinkaufsPreis));
            }
        }
        
        public decimal EmpfohlenerVerkaufspreis {
            get {
                return ((decimal)(this.EmpfVerkaufsPreis));
            }
        }
        
        public double Rabatt {
            get {
                return this.Rabattsatz;
            }
        }
        
        public bool IstAktionsPreis {
            get {
                return false;
            }
        }
        
        public override string ToString() {
            return string.Format("{0} {1}", this.Artikelnummer, this.Titel);
        }

        public decimal NettoEinkaufspreis
        {
            get
            {
                return Math.Round(
                   this.Einkaufspreis - (this.Einkaufspreis * ((decimal)(this.Rabatt) / 100)), 2);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Altersfreigabe {
            get {
                return this.AltersfreigabeField;
            }
            set {
                if ((this.AltersfreigabeField.Equals(value) != true)) {
                    this.AltersfreigabeField = value;
                    this.RaisePropertyChanged("Altersfreigabe");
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
        public System.Nullable<System.DateTime> BestellSchluss {
            get {
                return this.BestellSchlussField;
            }
            set {
                if ((this.BestellSchlussField.Equals(value) != true)) {
                    this.BestellSchlussField = value;
                    this.RaisePropertyChanged("BestellSchluss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Darsteller {
            get {
                return this.DarstellerField;
            }
            set {
                if ((object.ReferenceEquals(this.DarstellerField, value) != true)) {
                    this.DarstellerField = value;
                    this.RaisePropertyChanged("Darsteller");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double EinkaufsPreis {
            get {
                return this.EinkaufsPreisField;
            }
            set {
                if ((this.EinkaufsPreisField.Equals(value) != true)) {
                    this.EinkaufsPreisField = value;
                    this.RaisePropertyChanged("EinkaufsPreis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double EmpfVerkaufsPreis {
            get {
                return this.EmpfVerkaufsPreisField;
            }
            set {
                if ((this.EmpfVerkaufsPreisField.Equals(value) != true)) {
                    this.EmpfVerkaufsPreisField = value;
                    this.RaisePropertyChanged("EmpfVerkaufsPreis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ErscheinungsDatum {
            get {
                return this.ErscheinungsDatumField;
            }
            set {
                if ((this.ErscheinungsDatumField.Equals(value) != true)) {
                    this.ErscheinungsDatumField = value;
                    this.RaisePropertyChanged("ErscheinungsDatum");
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IstIndiziert {
            get {
                return this.IstIndiziertField;
            }
            set {
                if ((this.IstIndiziertField.Equals(value) != true)) {
                    this.IstIndiziertField = value;
                    this.RaisePropertyChanged("IstIndiziert");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IstLieferbar {
            get {
                return this.IstLieferbarField;
            }
            set {
                if ((this.IstLieferbarField.Equals(value) != true)) {
                    this.IstLieferbarField = value;
                    this.RaisePropertyChanged("IstLieferbar");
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
        public int Lagerbestand {
            get {
                return this.LagerbestandField;
            }
            set {
                if ((this.LagerbestandField.Equals(value) != true)) {
                    this.LagerbestandField = value;
                    this.RaisePropertyChanged("Lagerbestand");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Rabattsatz {
            get {
                return this.RabattsatzField;
            }
            set {
                if ((this.RabattsatzField.Equals(value) != true)) {
                    this.RabattsatzField = value;
                    this.RaisePropertyChanged("Rabattsatz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Regie {
            get {
                return this.RegieField;
            }
            set {
                if ((object.ReferenceEquals(this.RegieField, value) != true)) {
                    this.RegieField = value;
                    this.RaisePropertyChanged("Regie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SteuerSatz {
            get {
                return this.SteuerSatzField;
            }
            set {
                if ((this.SteuerSatzField.Equals(value) != true)) {
                    this.SteuerSatzField = value;
                    this.RaisePropertyChanged("SteuerSatz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemId {
            get {
                return this.SystemIdField;
            }
            set {
                if ((this.SystemIdField.Equals(value) != true)) {
                    this.SystemIdField = value;
                    this.RaisePropertyChanged("SystemId");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged2;
				System.ComponentModel.PropertyChangedEventHandler PropertyChanged3 = this.propertyChangedField;
                do {
                    PropertyChanged2 = PropertyChanged3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChanged4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChanged2, value)));
                    PropertyChanged3 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, PropertyChanged4, PropertyChanged2);
                } 
                while (((object)PropertyChanged3 != (object)PropertyChanged2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged2;
				System.ComponentModel.PropertyChangedEventHandler PropertyChanged3 = this.propertyChangedField;
                do {
                    PropertyChanged2 = PropertyChanged3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChanged4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChanged2, value)));
                    PropertyChanged3 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, PropertyChanged4, PropertyChanged2);
                } 
                while (((object)PropertyChanged3 != (object)PropertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Kunde", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Bus" +
        "iness.Orm")]
    [System.SerializableAttribute()]
    public class Kunde : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged, Rallerel.Bestellclient.App.Shared.Orm.IKundendaten {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FilialIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KundenIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlzField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrasseField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        public string Bezeichnung { get { return Name; } }
        public string Telefon { get { return ""; } }
        public string Telefax { get { return ""; } }

        private string _EigeneNummer;
        public string EigeneNummer
        {
            get { return _EigeneNummer; }
            set { _EigeneNummer = value; }
        }

        private string _EigeneKennung;
        public string EigeneKennung
        {
            get { return _EigeneKennung; }
            set { _EigeneKennung = value; }
        }

        private string _Aufwandskonto;
        public string Aufwandskonto
        {
            get { return _Aufwandskonto; }
            set { _Aufwandskonto = value; }
        }


        public override string ToString()
        {
            if (EigeneKennung != null && EigeneKennung.Length > 0)
                return EigeneKennung;
            return string.Format("{0} {1} {2} {3}", this.Name, this.Strasse, this.Plz, this.Ort);
        }

        public string KundenFilialId
        {
            get
            {
                return KundenId.ToString() + FilialId.ToString();
            }
        }

        [System.ComponentModel.Browsable(false)]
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
        public string Land {
            get {
                return this.LandField;
            }
            set {
                if ((object.ReferenceEquals(this.LandField, value) != true)) {
                    this.LandField = value;
                    this.RaisePropertyChanged("Land");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ort {
            get {
                return this.OrtField;
            }
            set {
                if ((object.ReferenceEquals(this.OrtField, value) != true)) {
                    this.OrtField = value;
                    this.RaisePropertyChanged("Ort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Plz {
            get {
                return this.PlzField;
            }
            set {
                if ((object.ReferenceEquals(this.PlzField, value) != true)) {
                    this.PlzField = value;
                    this.RaisePropertyChanged("Plz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Strasse {
            get {
                return this.StrasseField;
            }
            set {
                if ((object.ReferenceEquals(this.StrasseField, value) != true)) {
                    this.StrasseField = value;
                    this.RaisePropertyChanged("Strasse");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged2;
				System.ComponentModel.PropertyChangedEventHandler PropertyChanged3 = this.propertyChangedField;
                do {
                    PropertyChanged2 = PropertyChanged3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChanged4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChanged2, value)));
                    PropertyChanged3 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, PropertyChanged4, PropertyChanged2);
                } 
                while (((object)PropertyChanged3 != (object)PropertyChanged2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged2;
				System.ComponentModel.PropertyChangedEventHandler PropertyChanged3 = this.propertyChangedField;
                do {
                    PropertyChanged2 = PropertyChanged3;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChanged4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChanged2, value)));
                    PropertyChanged3 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, PropertyChanged4, PropertyChanged2);
                } 
                while (((object)PropertyChanged3 != (object)PropertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
