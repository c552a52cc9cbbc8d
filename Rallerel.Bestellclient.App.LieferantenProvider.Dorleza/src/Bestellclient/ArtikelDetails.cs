namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArtikelDetails", Namespace="http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservic" +
        "e.Business.Orm")]
    [System.SerializableAttribute()]
    public class ArtikelDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged, Rallerel.Bestellclient.App.Shared.Orm.IArtikelDetails {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ArtikelIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] DarstellerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InhaltsbeschreibungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] RegieField;
        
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
        public string CoverUrl {
            get {
                return this.CoverUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverUrlField, value) != true)) {
                    this.CoverUrlField = value;
                    this.RaisePropertyChanged("CoverUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Darsteller {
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
        public string Inhaltsbeschreibung {
            get {
                return this.InhaltsbeschreibungField;
            }
            set {
                if ((object.ReferenceEquals(this.InhaltsbeschreibungField, value) != true)) {
                    this.InhaltsbeschreibungField = value;
                    this.RaisePropertyChanged("Inhaltsbeschreibung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Regie {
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler e = PropertyChanged;
            if (e != null)
            {
                e(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
