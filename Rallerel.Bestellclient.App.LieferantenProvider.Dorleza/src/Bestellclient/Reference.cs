using System;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderResponse", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
        "ess.Orm")]
    public class OrderResponse : object, App.Shared.Orm.IBestellungAntwort, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FehlerTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderResponsePosition[] PositionenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResultField;

        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public bool IstFehlerhaft {
            get {
                if (!String.IsNullOrEmpty(FehlerText))
                {
                    return true;
                }
                else
                {
                    foreach (var item in AntwortPositionen)
                    {
                        if (!String.IsNullOrEmpty(item.FehlerText))
                        {
                            return true;
                        }
                    }
                    return false;
                }
            } }
        
        public Shared.Orm.IBestellPositionenAntwort[] AntwortPositionen
        {
            get
            {
                return this.Positionen ?? new OrderResponsePosition[0];
            }
        }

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
        public string FehlerText {
            get {
                return this.FehlerTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FehlerTextField, value) != true)) {
                    this.FehlerTextField = value;
                    this.RaisePropertyChanged("FehlerText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderResponsePosition[] Positionen {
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
        public bool Result {
            get {
                return this.ResultField;
            }
            set {
                if ((this.ResultField.Equals(value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderResponsePosition", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice.Busin" +
        "ess.Orm")]
    public class OrderResponsePosition : object, App.Shared.Orm.IBestellPositionenAntwort, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ArtikelIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuftragsNrField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FehlerTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GebuchteMengeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IstGebuchtField;

        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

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
        public string AuftragsNr {
            get {
                return this.AuftragsNrField;
            }
            set {
                if ((object.ReferenceEquals(this.AuftragsNrField, value) != true)) {
                    this.AuftragsNrField = value;
                    this.RaisePropertyChanged("AuftragsNr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FehlerText {
            get {
                return this.FehlerTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FehlerTextField, value) != true)) {
                    this.FehlerTextField = value;
                    this.RaisePropertyChanged("FehlerText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GebuchteMenge {
            get {
                return this.GebuchteMengeField;
            }
            set {
                if ((this.GebuchteMengeField.Equals(value) != true)) {
                    this.GebuchteMengeField = value;
                    this.RaisePropertyChanged("GebuchteMenge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IstGebucht {
            get {
                return this.IstGebuchtField;
            }
            set {
                if ((this.IstGebuchtField.Equals(value) != true)) {
                    this.IstGebuchtField = value;
                    this.RaisePropertyChanged("IstGebucht");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
