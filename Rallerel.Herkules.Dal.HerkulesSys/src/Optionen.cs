/*
 * Maps rows of dbo.Optionen for LINQ to SQL and links each option to its category and to six child
 * collections. Scalar setters follow one sequence: skip unchanged values, call the partial
 * Changing hook, raise PropertyChanging, store, raise PropertyChanged with the property name, then
 * call the Changed hook. The category is held twice, as the KategorienId key and as the
 * OptionsKategorien reference. The reference setter keeps both in step and updates the category's
 * own Optionen set, while the child sets call back here to point each child at this option or at
 * null.
 */
#pragma warning disable 1591

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Optionen")]
	public partial class Optionen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// listeners learn that the entity is about to change but not which property, and no
		/// arguments are allocated per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _OptionenId;
		
		private string _Name;
		
		private string _DefaultValue;
		
		private string _DataTypeName;
		
		private System.DateTime _UpdateDatum;
		
		private bool _Archiv;
		
		private System.Guid _KategorienId;
		
		/// <summary>
		/// Child sets keyed by OptionenId on the child side; the constructor gives each one attach
		/// and detach callbacks, so adding or removing a child also sets or clears that child's
		/// Optionen reference.
		/// </summary>
		private EntitySet<BenutzerOptionen> _BenutzerOptionen;
		
		private EntitySet<ComputerOptionen> _ComputerOptionen;
		
		private EntitySet<FilialOptionen> _FilialOptionen;

    	private EntitySet<ModulOptionen> _ModulOptionen;

		/// <summary>
		/// Reference to the owning category; once it has been loaded or assigned, KategorienId can
		/// no longer be set directly.
		/// </summary>
		private EntityRef<OptionsKategorien> _OptionsKategorien;
		
		private EntitySet<OptionsArt> _OptionsArt;
		
		private EntitySet<TerminalOptionen> _TerminalOptionen;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Under the C# rules for partial methods, a hook that no other part of the class
		/// implements is dropped along with every call to it; Changing receives the new value
		/// before it is stored.
		/// </summary>
		partial void OnCreated();
		partial void OnOptionenIdChanging(System.Guid value);
		partial void OnOptionenIdChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnDefaultValueChanging(string value);
		partial void OnDefaultValueChanged();
		partial void OnDataTypeNameChanging(string value);
		partial void OnDataTypeNameChanged();
		partial void OnUpdateDatumChanging(System.DateTime value);
		partial void OnUpdateDatumChanged();
		partial void OnArchivChanging(bool value);
		partial void OnArchivChanged();
		partial void OnKategorienIdChanging(System.Guid value);
		partial void OnKategorienIdChanged();
		#endregion

		/// <summary>
		/// Each set is bound to this instance's attach/detach methods before OnCreated runs, so a
		/// hook implementation already sees working collections.
		/// </summary>
		public Optionen()
		{
			this._BenutzerOptionen = new EntitySet<BenutzerOptionen>(new Action<BenutzerOptionen>(this.attach_BenutzerOptionen), new Action<BenutzerOptionen>(this.detach_BenutzerOptionen));
			this._ComputerOptionen = new EntitySet<ComputerOptionen>(new Action<ComputerOptionen>(this.attach_ComputerOptionen), new Action<ComputerOptionen>(this.detach_ComputerOptionen));
			this._FilialOptionen = new EntitySet<FilialOptionen>(new Action<FilialOptionen>(this.attach_FilialOptionen), new Action<FilialOptionen>(this.detach_FilialOptionen));
            this._ModulOptionen = new EntitySet<ModulOptionen>(new Action<ModulOptionen>(this.attach_ModulOptionen), new Action<ModulOptionen>(this.detach_ModulOptionen));
			this._OptionsKategorien = default(EntityRef<OptionsKategorien>);
			this._OptionsArt = new EntitySet<OptionsArt>(new Action<OptionsArt>(this.attach_OptionsArt), new Action<OptionsArt>(this.detach_OptionsArt));
			this._TerminalOptionen = new EntitySet<TerminalOptionen>(new Action<TerminalOptionen>(this.attach_TerminalOptionen), new Action<TerminalOptionen>(this.detach_TerminalOptionen));
			OnCreated();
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
				// Equal values return early, so reassigning the current value raises no events and
				// calls no hooks; both Changing notifications fire while the old value is still in
				// the field.
				if ((this._OptionenId != value))
				{
					this.OnOptionenIdChanging(value);
					this.SendPropertyChanging();
					this._OptionenId = value;
					this.SendPropertyChanged("OptionenId");
					this.OnOptionenIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic-concurrency comparison LINQ
		/// to SQL makes on update, so a concurrent change to only this value goes undetected;
		/// unlike Name and DataTypeName it may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultValue", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultValue
		{
			get
			{
				return this._DefaultValue;
			}
			set
			{
				if ((this._DefaultValue != value))
				{
					this.OnDefaultValueChanging(value);
					this.SendPropertyChanging();
					this._DefaultValue = value;
					this.SendPropertyChanged("DefaultValue");
					this.OnDefaultValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataTypeName", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string DataTypeName
		{
			get
			{
				return this._DataTypeName;
			}
			set
			{
				if ((this._DataTypeName != value))
				{
					this.OnDataTypeNameChanging(value);
					this.SendPropertyChanging();
					this._DataTypeName = value;
					this.SendPropertyChanged("DataTypeName");
					this.OnDataTypeNameChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KategorienId", DbType="UniqueIdentifier NOT NULL")]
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
					// Once the OptionsKategorien reference is loaded or assigned, the key may only
					// change through that reference, so a direct set throws before any hook or
					// event runs.
					if (this._OptionsKategorien.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnKategorienIdChanging(value);
					this.SendPropertyChanging();
					this._KategorienId = value;
					this.SendPropertyChanged("KategorienId");
					this.OnKategorienIdChanged();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerOptionen_Optionen", Storage="_BenutzerOptionen", OtherKey="OptionenId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzerOptionen> BenutzerOptionen
		{
			get
			{
				return this._BenutzerOptionen;
			}
			set
			{
				// Assign refills the existing set rather than replacing the field, so the
				// callbacks registered in the constructor stay in place.
				this._BenutzerOptionen.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerOptionen_Optionen", Storage="_ComputerOptionen", OtherKey="OptionenId", DeleteRule="NO ACTION")]
		public EntitySet<ComputerOptionen> ComputerOptionen
		{
			get
			{
				return this._ComputerOptionen;
			}
			set
			{
				this._ComputerOptionen.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialOptionen_Optionen", Storage="_FilialOptionen", OtherKey="OptionenId", DeleteRule="NO ACTION")]
		public EntitySet<FilialOptionen> FilialOptionen
		{
			get
			{
				return this._FilialOptionen;
			}
			set
			{
				this._FilialOptionen.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_ModulOptionen_Optionen", Storage = "_ModulOptionen", OtherKey = "OptionenId", DeleteRule = "NO ACTION")]
        public EntitySet<ModulOptionen> ModulOptionen
        {
            get
            {
                return this._ModulOptionen;
            }
            set
            {
                this._ModulOptionen.Assign(value);
            }
        }

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Optionen_OptionsKategorien", Storage="_OptionsKategorien", ThisKey="KategorienId", IsForeignKey=true)]
		public OptionsKategorien OptionsKategorien
		{
			get
			{
				return this._OptionsKategorien.Entity;
			}
			set
			{
				OptionsKategorien previousValue = this._OptionsKategorien.Entity;
				// Also proceeds when nothing has been loaded or assigned yet, so a first
				// assignment runs even when it is null.
				if (((previousValue != value) 
							|| (this._OptionsKategorien.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove because Remove calls the category's detach
						// callback, which sets this property to null again; with the reference
						// already null and marked assigned, that nested call changes nothing.
						this._OptionsKategorien.Entity = null;
						previousValue.Optionen.Remove(this);
					}
					// Stored before Add for the same reason: Add calls the category's attach
					// callback, which sets this property to value again and finds no change.
					// Moving from category A to B removes the option from A.Optionen, adds it to
					// B.Optionen and copies B's KategorienId.
					this._OptionsKategorien.Entity = value;
					if ((value != null))
					{
						value.Optionen.Add(this);
						// Written to the field directly, since the KategorienId setter would throw
						// now that the reference is assigned; no KategorienId event is raised.
						this._KategorienId = value.KategorienId;
					}
					else
					{
						// Clearing the reference resets the non-nullable key to Guid.Empty.
						this._KategorienId = default(System.Guid);
					}
					this.SendPropertyChanged("OptionsKategorien");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_OptionsArt_Optionen", Storage="_OptionsArt", OtherKey="OptionenId", DeleteRule="NO ACTION")]
		public EntitySet<OptionsArt> OptionsArt
		{
			get
			{
				return this._OptionsArt;
			}
			set
			{
				this._OptionsArt.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalOptionen_Optionen", Storage="_TerminalOptionen", OtherKey="OptionenId", DeleteRule="NO ACTION")]
		public EntitySet<TerminalOptionen> TerminalOptionen
		{
			get
			{
				return this._TerminalOptionen;
			}
			set
			{
				this._TerminalOptionen.Assign(value);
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
		
		/// <summary>
		/// Runs when a child is added to BenutzerOptionen: PropertyChanging marks this option as
		/// changing, then the child's Optionen points here. Each detach counterpart clears it to
		/// null, and the other five pairs repeat this for their child types.
		/// </summary>
		private void attach_BenutzerOptionen(BenutzerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = this;
		}
		
		private void detach_BenutzerOptionen(BenutzerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = null;
		}
		
		private void attach_ComputerOptionen(ComputerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = this;
		}
		
		private void detach_ComputerOptionen(ComputerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = null;
		}
		
		private void attach_FilialOptionen(FilialOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = this;
		}
		
		private void detach_FilialOptionen(FilialOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = null;
		}

        private void attach_ModulOptionen(ModulOptionen entity)
        {
            this.SendPropertyChanging();
            entity.Optionen = this;
        }
		
        private void detach_ModulOptionen(ModulOptionen entity)
        {
            this.SendPropertyChanging();
            entity.Optionen = null;
        }
		
		private void attach_OptionsArt(OptionsArt entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = this;
		}
		
		private void detach_OptionsArt(OptionsArt entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = null;
		}
		
		private void attach_TerminalOptionen(TerminalOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = this;
		}
		
		private void detach_TerminalOptionen(TerminalOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Optionen = null;
		}
	}
}
#pragma warning restore 1591
