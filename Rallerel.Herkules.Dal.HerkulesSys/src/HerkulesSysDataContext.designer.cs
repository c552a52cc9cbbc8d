namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RechteKategorien")]
	public partial class RechteKategorien : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _KategorienId;
		
		private string _Bezeichnung;
		
		private System.Nullable<System.Guid> _ElternKategorienId;
		
		private EntitySet<Rechte> _Rechte;
		
		private EntityRef<RechteKategorien> _ElternKategorien;
		
		private EntitySet<RechteKategorien> _Kategorien;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnKategorienIdChanging(System.Guid value);
    partial void OnKategorienIdChanged();
    partial void OnBezeichnungChanging(string value);
    partial void OnBezeichnungChanged();
    partial void OnElternKategorienIdChanging(System.Nullable<System.Guid> value);
    partial void OnElternKategorienIdChanged();
    #endregion

		public RechteKategorien()
		{
			this._Rechte = new EntitySet<Rechte>(new Action<Rechte>(this.attach_Rechte), new Action<Rechte>(this.detach_Rechte));
			this._ElternKategorien = default(EntityRef<RechteKategorien>);
			this._Kategorien = new EntitySet<RechteKategorien>(new Action<RechteKategorien>(this.attach_Kategorien), new Action<RechteKategorien>(this.detach_Kategorien));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KategorienId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid KategorienId
		{
			get
			{
				return this._KategorienId;
			}
			set
			{
				if ((this._KategorienId != value))
				{
					this.OnKategorienIdChanging(value);
					this.SendPropertyChanging();
					this._KategorienId = value;
					this.SendPropertyChanged("KategorienId");
					this.OnKategorienIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bezeichnung", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string Bezeichnung
		{
			get
			{
				return this._Bezeichnung;
			}
			set
			{
				if ((this._Bezeichnung != value))
				{
					this.OnBezeichnungChanging(value);
					this.SendPropertyChanging();
					this._Bezeichnung = value;
					this.SendPropertyChanged("Bezeichnung");
					this.OnBezeichnungChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElternKategorienId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ElternKategorienId
		{
			get
			{
				return this._ElternKategorienId;
			}
			set
			{
				if ((this._ElternKategorienId != value))
				{
					if (this._ElternKategorien.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnElternKategorienIdChanging(value);
					this.SendPropertyChanging();
					this._ElternKategorienId = value;
					this.SendPropertyChanged("ElternKategorienId");
					this.OnElternKategorienIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Rechte_RechteKategorien", Storage="_Rechte", OtherKey="KategorienId", DeleteRule="NO ACTION")]
		public EntitySet<Rechte> Rechte
		{
			get
			{
				return this._Rechte;
			}
			set
			{
				this._Rechte.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_RechteKategorien_RechteKategorien", Storage="_ElternKategorien", ThisKey="ElternKategorienId", IsForeignKey=true)]
		public RechteKategorien ElternKategorien
		{
			get
			{
				return this._ElternKategorien.Entity;
			}
			set
			{
				RechteKategorien previousValue = this._ElternKategorien.Entity;
				if (((previousValue != value) 
							|| (this._ElternKategorien.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ElternKategorien.Entity = null;
						previousValue.Kategorien.Remove(this);
					}
					this._ElternKategorien.Entity = value;
					if ((value != null))
					{
						value.Kategorien.Add(this);
						this._ElternKategorienId = value.KategorienId;
					}
					else
					{
						this._ElternKategorienId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("ElternKategorien");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_RechteKategorien_RechteKategorien", Storage="_Kategorien", OtherKey="ElternKategorienId", DeleteRule="NO ACTION")]
		public EntitySet<RechteKategorien> Kategorien
		{
			get
			{
				return this._Kategorien;
			}
			set
			{
				this._Kategorien.Assign(value);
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

		private void attach_Rechte(Rechte entity)
		{
			this.SendPropertyChanging();
			entity.RechteKategorien = this;
		}
		
		private void detach_Rechte(Rechte entity)
		{
			this.SendPropertyChanging();
			entity.RechteKategorien = null;
		}
		
		private void attach_Kategorien(RechteKategorien entity)
		{
			this.SendPropertyChanging();
			entity.ElternKategorien = this;
		}
		
		private void detach_Kategorien(RechteKategorien entity)
		{
			this.SendPropertyChanging();
			entity.ElternKategorien = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TerminalOptionen")]
	public partial class TerminalOptionen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _TerminalId;
		
		private System.Guid _OptionenId;
		
		private string _Wert;
		
		private System.DateTime _UpdateDatum;
		
		private bool _Archiv;
		
		private System.Guid _ProgrammId;
		
		private EntityRef<Optionen> _Optionen;
		
		private EntityRef<Programme> _Programme;
		
		private EntityRef<Terminals> _Terminals;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnTerminalIdChanging(System.Guid value);
    partial void OnTerminalIdChanged();
    partial void OnOptionenIdChanging(System.Guid value);
    partial void OnOptionenIdChanged();
    partial void OnWertChanging(string value);
    partial void OnWertChanged();
    partial void OnUpdateDatumChanging(System.DateTime value);
    partial void OnUpdateDatumChanged();
    partial void OnArchivChanging(bool value);
    partial void OnArchivChanged();
    partial void OnProgrammIdChanging(System.Guid value);
    partial void OnProgrammIdChanged();
    #endregion

		public TerminalOptionen()
		{
			this._Optionen = default(EntityRef<Optionen>);
			this._Programme = default(EntityRef<Programme>);
			this._Terminals = default(EntityRef<Terminals>);
			OnCreated();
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
					this.OnTerminalIdChanging(value);
					this.SendPropertyChanging();
					this._TerminalId = value;
					this.SendPropertyChanged("TerminalId");
					this.OnTerminalIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid OptionenId
		{
			get
			{
				return this._OptionenId;
			}
			set
			{
				if ((this._OptionenId != value))
				{
					if (this._Optionen.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnOptionenIdChanging(value);
					this.SendPropertyChanging();
					this._OptionenId = value;
					this.SendPropertyChanged("OptionenId");
					this.OnOptionenIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wert", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Wert
		{
			get
			{
				return this._Wert;
			}
			set
			{
				if ((this._Wert != value))
				{
					this.OnWertChanging(value);
					this.SendPropertyChanging();
					this._Wert = value;
					this.SendPropertyChanged("Wert");
					this.OnWertChanged();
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
					this.OnUpdateDatumChanging(value);
					this.SendPropertyChanging();
					this._UpdateDatum = value;
					this.SendPropertyChanged("UpdateDatum");
					this.OnUpdateDatumChanged();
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
					this.OnArchivChanging(value);
					this.SendPropertyChanging();
					this._Archiv = value;
					this.SendPropertyChanged("Archiv");
					this.OnArchivChanged();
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
					this.OnProgrammIdChanging(value);
					this.SendPropertyChanging();
					this._ProgrammId = value;
					this.SendPropertyChanged("ProgrammId");
					this.OnProgrammIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalOptionen_Optionen", Storage="_Optionen", ThisKey="OptionenId", IsForeignKey=true)]
		public Optionen Optionen
		{
			get
			{
				return this._Optionen.Entity;
			}
			set
			{
				Optionen previousValue = this._Optionen.Entity;
				if (((previousValue != value) 
							|| (this._Optionen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Optionen.Entity = null;
						previousValue.TerminalOptionen.Remove(this);
					}
					this._Optionen.Entity = value;
					if ((value != null))
					{
						value.TerminalOptionen.Add(this);
						this._OptionenId = value.OptionenId;
					}
					else
					{
						this._OptionenId = default(System.Guid);
					}
					this.SendPropertyChanged("Optionen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalOptionen_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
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
						previousValue.TerminalOptionen.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.TerminalOptionen.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalOptionen_Terminals", Storage="_Terminals", ThisKey="TerminalId", IsForeignKey=true)]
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
						previousValue.TerminalOptionen.Remove(this);
					}
					this._Terminals.Entity = value;
					if ((value != null))
					{
						value.TerminalOptionen.Add(this);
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
#pragma warning restore 1591
