/*
 * Maps one row of dbo.BenutzerProgrammAbfragen to a LINQ to SQL object. The row is identified by
 * three Guid key columns, AbfrageId, ProgrammId and BenutzerId, and also holds a Bit flag and a
 * nullable Int. Each scalar setter does nothing when the value is unchanged; otherwise it calls
 * its Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged and calls
 * its Changed hook, in that order. The Benutzer and Programme references keep the BenutzerId and
 * ProgrammId fields in step and move this row between the parents' BenutzerProgrammAbfragen lists.
 * Once a parent reference is loaded or assigned, the matching key setter throws.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BenutzerProgrammAbfragen")]
	public partial class BenutzerProgrammAbfragen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name goes with every PropertyChanging event,
		/// so listeners learn that the object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _AbfrageId;
		
		private System.Guid _ProgrammId;
		
		private System.Guid _BenutzerId;
		
		private bool _ErneutNachfragen;
		
		/// <summary>
		/// A null here stands for NULL in the Int column; the setter's != treats two nulls as
		/// equal, so assigning null over null raises no events.
		/// </summary>
		private System.Nullable<int> _AutoAntwort;
		
		/// <summary>
		/// Holders for the two parents; their HasLoadedOrAssignedValue decides whether the
		/// ProgrammId and BenutzerId setters may still run.
		/// </summary>
		private EntityRef<Benutzer> _Benutzer;
		
		private EntityRef<Programme> _Programme;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks; where no other part of the class implements one, C# removes its calls, so the
    /// setters then cost only the comparison and the events.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnAbfrageIdChanging(System.Guid value);
    partial void OnAbfrageIdChanged();
    partial void OnProgrammIdChanging(System.Guid value);
    partial void OnProgrammIdChanged();
    partial void OnBenutzerIdChanging(System.Guid value);
    partial void OnBenutzerIdChanged();
    partial void OnErneutNachfragenChanging(bool value);
    partial void OnErneutNachfragenChanged();
    partial void OnAutoAntwortChanging(System.Nullable<int> value);
    partial void OnAutoAntwortChanged();
    #endregion
		
		/// <summary>
		/// Both references start in their default, unassigned state, so the key setters work until
		/// a parent is loaded or set; OnCreated runs last and sees that state.
		/// </summary>
		public BenutzerProgrammAbfragen()
		{
			this._Benutzer = default(EntityRef<Benutzer>);
			this._Programme = default(EntityRef<Programme>);
			OnCreated();
		}
		
		/// <summary>
		/// One of three composite-key columns, and the only one with no parent reference, so no
		/// assigned-entity check guards it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AbfrageId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid AbfrageId
		{
			get
			{
				return this._AbfrageId;
			}
			set
			{
				// Because of this equality test, assigning the current value fires neither hooks
				// nor events.
				if ((this._AbfrageId != value))
				{
					this.OnAbfrageIdChanging(value);
					this.SendPropertyChanging();
					this._AbfrageId = value;
					this.SendPropertyChanged("AbfrageId");
					this.OnAbfrageIdChanged();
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
					// Once Programme is loaded or assigned, a raw key change would let key and
					// reference disagree, so the setter throws; change the key by setting
					// Programme instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BenutzerId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid BenutzerId
		{
			get
			{
				return this._BenutzerId;
			}
			set
			{
				if ((this._BenutzerId != value))
				{
					// Same rule as ProgrammId, tied to the Benutzer reference.
					if (this._Benutzer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBenutzerIdChanging(value);
					this.SendPropertyChanging();
					this._BenutzerId = value;
					this.SendPropertyChanged("BenutzerId");
					this.OnBenutzerIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErneutNachfragen", DbType="Bit NOT NULL")]
		public bool ErneutNachfragen
		{
			get
			{
				return this._ErneutNachfragen;
			}
			set
			{
				if ((this._ErneutNachfragen != value))
				{
					this.OnErneutNachfragenChanging(value);
					this.SendPropertyChanging();
					this._ErneutNachfragen = value;
					this.SendPropertyChanged("ErneutNachfragen");
					this.OnErneutNachfragenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoAntwort", DbType="Int")]
		public System.Nullable<int> AutoAntwort
		{
			get
			{
				return this._AutoAntwort;
			}
			set
			{
				if ((this._AutoAntwort != value))
				{
					this.OnAutoAntwortChanging(value);
					this.SendPropertyChanging();
					this._AutoAntwort = value;
					this.SendPropertyChanged("AutoAntwort");
					this.OnAutoAntwortChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerProgrammAbfragen_Benutzer", Storage="_Benutzer", ThisKey="BenutzerId", IsForeignKey=true)]
		public Benutzer Benutzer
		{
			get
			{
				return this._Benutzer.Entity;
			}
			set
			{
				// Runs when a different parent is given, and also when the reference was never
				// loaded or assigned even if the same value, such as null, is given, so a first
				// assignment always registers.
				if (((this._Benutzer.Entity != value) 
							|| (this._Benutzer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Benutzer.Entity != null))
					{
						// The reference is cleared before the old parent's list drops this row, so
						// during that removal this row already has no parent.
						Benutzer previousBenutzer = this._Benutzer.Entity;
						this._Benutzer.Entity = null;
						previousBenutzer.BenutzerProgrammAbfragen.Remove(this);
					}
					this._Benutzer.Entity = value;
					if ((value != null))
					{
						value.BenutzerProgrammAbfragen.Add(this);
						// Writes the key field directly rather than through BenutzerId, whose
						// setter would throw now that the reference is assigned; only the Benutzer
						// change event is raised, none for BenutzerId.
						this._BenutzerId = value.BenutzerId;
					}
					else
					{
						// Clearing the parent also resets the key to default(Guid), so a row whose
						// Benutzer is set to null no longer carries its former BenutzerId.
						this._BenutzerId = default(System.Guid);
					}
					this.SendPropertyChanged("Benutzer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerProgrammAbfragen_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
		public Programme Programme
		{
			get
			{
				return this._Programme.Entity;
			}
			set
			{
				// Same steps as Benutzer, moving this row between Programme parents'
				// BenutzerProgrammAbfragen lists and copying or resetting ProgrammId.
				if (((this._Programme.Entity != value) 
							|| (this._Programme.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Programme.Entity != null))
					{
						Programme previousProgramme = this._Programme.Entity;
						this._Programme.Entity = null;
						previousProgramme.BenutzerProgrammAbfragen.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.BenutzerProgrammAbfragen.Add(this);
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
		/// Checks for subscribers first, since invoking an event with none attached would throw a
		/// NullReferenceException.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds new arguments that carry the property name,
		/// for column and reference properties alike.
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
