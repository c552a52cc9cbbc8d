/*
 * Maps a row of dbo.ComputerOptionen for LINQ to SQL, keyed by the three Guid columns ComputerId,
 * OptionenId and ProgrammId. Each key is also a foreign key to a Computer, Optionen or Programme
 * parent. The string column Wert, a DateTime, and an Archiv Bit are plain columns whose setters
 * ignore unchanged values and otherwise run hook, changing event, store, changed event and hook.
 * Each reference setter moves this row from the old parent's ComputerOptionen list to the new
 * one's and copies the parent's key. After a parent is loaded or assigned, its key setter throws.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComputerOptionen")]
	public partial class ComputerOptionen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-named argument object is reused for every PropertyChanging event, so listeners
		/// cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ComputerId;
		
		private System.Guid _OptionenId;
		
		/// <summary>
		/// Holds the NVarChar(MAX) value; the mapping declares it non-nullable and excluded from
		/// update checks.
		/// </summary>
		private string _Wert;
		
		private System.DateTime _UpdateDatum;
		
		private bool _Archiv;
		
		private System.Guid _ProgrammId;
		
		/// <summary>
		/// Parent holders; each one, once loaded or assigned, blocks direct writes to its key
		/// column.
		/// </summary>
		private EntityRef<Computer> _Computer;
		
		private EntityRef<Optionen> _Optionen;
		
		private EntityRef<Programme> _Programme;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Calls to any hook not implemented in another part of the class are removed by C#.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnComputerIdChanging(System.Guid value);
    partial void OnComputerIdChanged();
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
		
		/// <summary>
		/// References start unassigned so all three key setters can be used on a new object;
		/// OnCreated runs after the reset.
		/// </summary>
		public ComputerOptionen()
		{
			this._Computer = default(EntityRef<Computer>);
			this._Optionen = default(EntityRef<Optionen>);
			this._Programme = default(EntityRef<Programme>);
			OnCreated();
		}
		
		/// <summary>
		/// One of three composite-key columns; the row is identified by ComputerId, OptionenId and
		/// ProgrammId together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComputerId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ComputerId
		{
			get
			{
				return this._ComputerId;
			}
			set
			{
				if ((this._ComputerId != value))
				{
					// Throws once Computer is loaded or assigned, so key and reference cannot
					// drift apart; set Computer to change the key.
					if (this._Computer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnComputerIdChanging(value);
					this.SendPropertyChanging();
					this._ComputerId = value;
					this.SendPropertyChanged("ComputerId");
					this.OnComputerIdChanged();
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
					// Guarded by the Optionen reference in the same way as ComputerId by Computer.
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
		
		/// <summary>
		/// UpdateCheck.Never leaves Wert out of LINQ to SQL's optimistic concurrency check, so a
		/// differing Wert in the database alone does not cause a change conflict on update or
		/// delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wert", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Wert
		{
			get
			{
				return this._Wert;
			}
			set
			{
				// String != compares contents, so assigning an equal string from another source
				// raises no events.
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
				// DateTime != compares ticks only; a value differing just in Kind is treated as
				// unchanged.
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
					// Guarded by the Programme reference; once it is loaded or assigned,
					// ProgrammId changes only by setting Programme.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerOptionen_Computer", Storage="_Computer", ThisKey="ComputerId", IsForeignKey=true)]
		public Computer Computer
		{
			get
			{
				return this._Computer.Entity;
			}
			set
			{
				// Enters for a different parent, or for any assignment while nothing was loaded or
				// assigned yet, so even a first null assignment marks the reference as assigned.
				if (((this._Computer.Entity != value) 
							|| (this._Computer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Computer.Entity != null))
					{
						// The reference is cleared before the old parent's ComputerOptionen list
						// removes this row, so the row already has no parent during that removal.
						Computer previousComputer = this._Computer.Entity;
						this._Computer.Entity = null;
						previousComputer.ComputerOptionen.Remove(this);
					}
					this._Computer.Entity = value;
					if ((value != null))
					{
						value.ComputerOptionen.Add(this);
						// Writes the key field directly because the ComputerId setter would now
						// throw; no ComputerId event is raised, only the Computer one.
						this._ComputerId = value.ComputerId;
					}
					else
					{
						// A null parent resets ComputerId to default(Guid).
						this._ComputerId = default(System.Guid);
					}
					this.SendPropertyChanged("Computer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerOptionen_Optionen", Storage="_Optionen", ThisKey="OptionenId", IsForeignKey=true)]
		public Optionen Optionen
		{
			get
			{
				return this._Optionen.Entity;
			}
			set
			{
				// Same steps as Computer for the Optionen parent, keeping OptionenId equal to the
				// assigned Optionen's OptionenId.
				if (((this._Optionen.Entity != value) 
							|| (this._Optionen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Optionen.Entity != null))
					{
						Optionen previousOptionen = this._Optionen.Entity;
						this._Optionen.Entity = null;
						previousOptionen.ComputerOptionen.Remove(this);
					}
					this._Optionen.Entity = value;
					if ((value != null))
					{
						value.ComputerOptionen.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerOptionen_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
		public Programme Programme
		{
			get
			{
				return this._Programme.Entity;
			}
			set
			{
				// Same steps again for Programme, moving the row between ComputerOptionen lists
				// and copying or resetting ProgrammId.
				if (((this._Programme.Entity != value) 
							|| (this._Programme.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Programme.Entity != null))
					{
						Programme previousProgramme = this._Programme.Entity;
						this._Programme.Entity = null;
						previousProgramme.ComputerOptionen.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.ComputerOptionen.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises only when someone is subscribed, avoiding a NullReferenceException.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates fresh arguments naming the changed column or reference property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
