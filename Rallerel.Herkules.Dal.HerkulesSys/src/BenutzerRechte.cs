/*
 * Maps a row of dbo.BenutzerRechte for LINQ to SQL, keyed by the three Guid columns BenutzerId,
 * RechteId and ProgrammId. Each of these keys is also a foreign key to a Benutzer, Rechte or
 * Programme parent held in an EntityRef. Two Bit flags, a DateTime and an Archiv Bit are plain
 * columns whose setters skip unchanged values and otherwise run hook, changing event, store,
 * changed event and hook in turn. Each parent reference setter unlinks this row from the old
 * parent's BenutzerRechte list, links it into the new one and copies that parent's key into the
 * matching field. After a parent is loaded or assigned, writing its key column directly throws, so
 * keys and references stay in agreement.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BenutzerRechte")]
	public partial class BenutzerRechte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging event; its empty name tells listeners that something is
		/// about to change without saying what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Key fields are written either by their own setters, with events, or directly by the
		/// matching reference setter, which raises only the reference's event.
		/// </summary>
		private System.Guid _BenutzerId;
		
		private System.Guid _RechteId;
		
		/// <summary>
		/// IstErlaubt and IstVerweigert are separate NOT NULL columns; setting one leaves the other
		/// as it is.
		/// </summary>
		private bool _IstErlaubt;
		
		private bool _IstVerweigert;
		
		private System.DateTime _UpdateDatum;
		
		private bool _Archiv;
		
		private System.Guid _ProgrammId;
		
		/// <summary>
		/// One holder per foreign key; each one's HasLoadedOrAssignedValue locks the matching key
		/// setter once it turns true.
		/// </summary>
		private EntityRef<Benutzer> _Benutzer;
		
		private EntityRef<Programme> _Programme;
		
		private EntityRef<Rechte> _Rechte;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Without an implementing part of the class, C# removes the calls to these hooks.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnBenutzerIdChanging(System.Guid value);
    partial void OnBenutzerIdChanged();
    partial void OnRechteIdChanging(System.Guid value);
    partial void OnRechteIdChanged();
    partial void OnIstErlaubtChanging(bool value);
    partial void OnIstErlaubtChanged();
    partial void OnIstVerweigertChanging(bool value);
    partial void OnIstVerweigertChanged();
    partial void OnUpdateDatumChanging(System.DateTime value);
    partial void OnUpdateDatumChanged();
    partial void OnArchivChanging(bool value);
    partial void OnArchivChanged();
    partial void OnProgrammIdChanging(System.Guid value);
    partial void OnProgrammIdChanged();
    #endregion
		
		/// <summary>
		/// All three references start unassigned, so every key setter works on a new object until a
		/// parent is set; OnCreated runs after that reset.
		/// </summary>
		public BenutzerRechte()
		{
			this._Benutzer = default(EntityRef<Benutzer>);
			this._Programme = default(EntityRef<Programme>);
			this._Rechte = default(EntityRef<Rechte>);
			OnCreated();
		}
		
		/// <summary>
		/// First of three composite-key columns; the row is identified only by the combination of
		/// BenutzerId, RechteId and ProgrammId.
		/// </summary>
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
					// With Benutzer loaded or assigned, a direct key change would split key and
					// reference apart, so it throws; assign Benutzer to move the row instead.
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
					// Guarded by the Rechte reference exactly as BenutzerId is guarded by
					// Benutzer.
					if (this._Rechte.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRechteIdChanging(value);
					this.SendPropertyChanging();
					this._RechteId = value;
					this.SendPropertyChanged("RechteId");
					this.OnRechteIdChanged();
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
				// Equal values end the setter here, so repeated assignments of the same flag raise
				// no events.
				if ((this._IstErlaubt != value))
				{
					this.OnIstErlaubtChanging(value);
					this.SendPropertyChanging();
					this._IstErlaubt = value;
					this.SendPropertyChanged("IstErlaubt");
					this.OnIstErlaubtChanged();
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
					this.OnIstVerweigertChanging(value);
					this.SendPropertyChanging();
					this._IstVerweigert = value;
					this.SendPropertyChanged("IstVerweigert");
					this.OnIstVerweigertChanged();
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
				// DateTime != compares ticks only, so a value that differs from the stored one
				// just in Kind counts as unchanged and raises no events.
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
					// Guarded by the Programme reference; once Programme is loaded or assigned,
					// ProgrammId changes only through it.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerRechte_Benutzer", Storage="_Benutzer", ThisKey="BenutzerId", IsForeignKey=true)]
		public Benutzer Benutzer
		{
			get
			{
				return this._Benutzer.Entity;
			}
			set
			{
				// Enters on a different parent, or on any assignment while nothing was loaded or
				// assigned yet, so a first assignment of null still marks the reference as
				// assigned.
				if (((this._Benutzer.Entity != value) 
							|| (this._Benutzer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Benutzer.Entity != null))
					{
						// The reference is nulled before the old parent's BenutzerRechte list
						// removes this row, so the row has no parent while that removal runs.
						Benutzer previousBenutzer = this._Benutzer.Entity;
						this._Benutzer.Entity = null;
						previousBenutzer.BenutzerRechte.Remove(this);
					}
					this._Benutzer.Entity = value;
					if ((value != null))
					{
						value.BenutzerRechte.Add(this);
						// Sets the key field directly, since the BenutzerId setter would now
						// throw; a BenutzerId change is therefore announced only through the
						// Benutzer event.
						this._BenutzerId = value.BenutzerId;
					}
					else
					{
						// A null parent resets BenutzerId to default(Guid), so the old key does
						// not linger after unlinking.
						this._BenutzerId = default(System.Guid);
					}
					this.SendPropertyChanged("Benutzer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerRechte_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
		public Programme Programme
		{
			get
			{
				return this._Programme.Entity;
			}
			set
			{
				// Same steps as Benutzer for the Programme parent, keeping ProgrammId equal to the
				// assigned Programme's ProgrammId.
				if (((this._Programme.Entity != value) 
							|| (this._Programme.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Programme.Entity != null))
					{
						Programme previousProgramme = this._Programme.Entity;
						this._Programme.Entity = null;
						previousProgramme.BenutzerRechte.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.BenutzerRechte.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerRechte_Rechte", Storage="_Rechte", ThisKey="RechteId", IsForeignKey=true)]
		public Rechte Rechte
		{
			get
			{
				return this._Rechte.Entity;
			}
			set
			{
				// Old Rechte parent loses this row from its BenutzerRechte list, the new one gains
				// it, and RechteId is copied from it or reset to default(Guid).
				if (((this._Rechte.Entity != value) 
							|| (this._Rechte.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((this._Rechte.Entity != null))
					{
						Rechte previousRechte = this._Rechte.Entity;
						this._Rechte.Entity = null;
						previousRechte.BenutzerRechte.Remove(this);
					}
					this._Rechte.Entity = value;
					if ((value != null))
					{
						value.BenutzerRechte.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skips raising when nothing is subscribed, avoiding a NullReferenceException on an empty
		/// event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is built per call so each notification names its own property.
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
