namespace Rallerel.Herkules.Dal.HerkulesSys {
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System;
    using System.ComponentModel;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TerminalRechte")]
	public class TerminalRechte : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _TerminalId;

		private System.Guid _RechteId;

		private bool _IstErlaubt;

		private bool _IstVerweigert;

		private System.DateTime _UpdateDatum;

		private bool _Archiv;

		private System.Guid _ProgrammId;

		private EntityRef<Programme> _Programme;

		private EntityRef<Rechte> _Rechte;

		private EntityRef<Terminals> _Terminals;

		public TerminalRechte()
		{
			this._Programme = default(EntityRef<Programme>);
			this._Rechte = default(EntityRef<Rechte>);
			this._Terminals = default(EntityRef<Terminals>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminalId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid TerminalId
		{
			get
			{
				return this._TerminalId;
			}
			set
			{
				if ((this._TerminalId != value))
				{
					if (this._Terminals.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TerminalId = value;
					this.SendPropertyChanged("TerminalId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RechteId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid RechteId
		{
			get
			{
				return this._RechteId;
			}
			set
			{
				if ((this._RechteId != value))
				{
					if (this._Rechte.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RechteId = value;
					this.SendPropertyChanged("RechteId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstErlaubt", DbType="Bit NOT NULL")]
		public bool IstErlaubt
		{
			get
			{
				return this._IstErlaubt;
			}
			set
			{
				if ((this._IstErlaubt != value))
				{
					this.SendPropertyChanging();
					this._IstErlaubt = value;
					this.SendPropertyChanged("IstErlaubt");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstVerweigert", DbType="Bit NOT NULL")]
		public bool IstVerweigert
		{
			get
			{
				return this._IstVerweigert;
			}
			set
			{
				if ((this._IstVerweigert != value))
				{
					this.SendPropertyChanging();
					this._IstVerweigert = value;
					this.SendPropertyChanged("IstVerweigert");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDatum", DbType="DateTime NOT NULL")]
		public System.DateTime UpdateDatum
		{
			get
			{
				return this._UpdateDatum;
			}
			set
			{
				if ((this._UpdateDatum != value))
				{
					this.SendPropertyChanging();
					this._UpdateDatum = value;
					this.SendPropertyChanged("UpdateDatum");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Archiv", DbType="Bit NOT NULL")]
		public bool Archiv
		{
			get
			{
				return this._Archiv;
			}
			set
			{
				if ((this._Archiv != value))
				{
					this.SendPropertyChanging();
					this._Archiv = value;
					this.SendPropertyChanged("Archiv");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProgrammId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ProgrammId
		{
			get
			{
				return this._ProgrammId;
			}
			set
			{
				if ((this._ProgrammId != value))
				{
					if (this._Programme.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProgrammId = value;
					this.SendPropertyChanged("ProgrammId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalRechte_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
		public Programme Programme
		{
			get
			{
				return this._Programme.Entity;
			}
			set
			{
				Programme previousValue = this._Programme.Entity;
				if (((previousValue != value) 
							|| (this._Programme.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Programme.Entity = null;
						previousValue.TerminalRechte.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.TerminalRechte.Add(this);
						this._ProgrammId = value.ProgrammId;
					}
					else
					{
						this._ProgrammId = default(System.Guid);
					}
					this.SendPropertyChanged("Programme");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalRechte_Rechte", Storage="_Rechte", ThisKey="RechteId", IsForeignKey=true)]
		public Rechte Rechte
		{
			get
			{
				return this._Rechte.Entity;
			}
			set
			{
				Rechte previousValue = this._Rechte.Entity;
				if (((previousValue != value) 
							|| (this._Rechte.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rechte.Entity = null;
						previousValue.TerminalRechte.Remove(this);
					}
					this._Rechte.Entity = value;
					if ((value != null))
					{
						value.TerminalRechte.Add(this);
						this._RechteId = value.RechteId;
					}
					else
					{
						this._RechteId = default(System.Guid);
					}
					this.SendPropertyChanged("Rechte");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalRechte_Terminals", Storage="_Terminals", ThisKey="TerminalId", IsForeignKey=true)]
		public Terminals Terminals
		{
			get
			{
				return this._Terminals.Entity;
			}
			set
			{
				Terminals previousValue = this._Terminals.Entity;
				if (((previousValue != value) 
							|| (this._Terminals.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Terminals.Entity = null;
						previousValue.TerminalRechte.Remove(this);
					}
					this._Terminals.Entity = value;
					if ((value != null))
					{
						value.TerminalRechte.Add(this);
						this._TerminalId = value.TerminalId;
					}
					else
					{
						this._TerminalId = default(System.Guid);
					}
					this.SendPropertyChanged("Terminals");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
