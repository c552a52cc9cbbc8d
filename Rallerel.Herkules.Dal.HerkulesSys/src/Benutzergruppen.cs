/*
 * Maps two LINQ to SQL link tables for user groups. BenutzergruppenMitglieder pairs a group with a
 * Benutzer and is keyed by both Guids together. BenutzergruppenRechte pairs a group with a Rechte
 * entry under a Programme, is keyed by three Guids, and carries allow and deny flags, an update
 * timestamp and an archive flag. Each foreign key exists as a raw Guid and as an EntityRef.
 * Assigning a parent copies its key and moves the row between the parents' collections, and a raw
 * key is locked once its reference is set.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	/// <summary>
	/// This class has no columns besides the two keys, so a membership is represented only by the
	/// pair of Guids.
	/// </summary>
	[Table(Name="dbo.BenutzergruppenMitglieder")]
	public class BenutzergruppenMitglieder : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private global::System.Guid _BenutzergruppenId;

		private global::System.Guid _BenutzerId;

		private EntityRef<Benutzer> _Benutzer;

		private EntityRef<Benutzergruppen> _Benutzergruppen;

		/// <summary>
		/// This empty-name argument is shared by every PropertyChanging call of this class, so
		/// listeners are not told which property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		public BenutzergruppenMitglieder()
		{
			this._Benutzer = default(EntityRef<Benutzer>);
			this._Benutzergruppen = default(EntityRef<Benutzergruppen>);
		}

		[Column(Storage="_BenutzergruppenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid BenutzergruppenId
		{
			get
			{
				return this._BenutzergruppenId;
			}
			set
			{
				if ((this._BenutzergruppenId != value))
				{
					// After Benutzergruppen has been loaded or assigned, changing
					// BenutzergruppenId throws, because the key would no longer match the
					// referenced group. A write of the same value is skipped before this check.
					if (this._Benutzergruppen.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BenutzergruppenId = value;
					this.SendPropertyChanged("BenutzergruppenId");
				}
			}
		}

		[Column(Storage="_BenutzerId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid BenutzerId
		{
			get
			{
				return this._BenutzerId;
			}
			set
			{
				if ((this._BenutzerId != value))
				{
					// This uses the same guard as above, applied to the Benutzer reference.
					if (this._Benutzer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BenutzerId = value;
					this.SendPropertyChanged("BenutzerId");
				}
			}
		}

		[Association(Name="FK_BenutzergruppenMitglieder_Benutzer", Storage="_Benutzer", ThisKey="BenutzerId", IsForeignKey=true)]
		public Benutzer Benutzer
		{
			get
			{
				return this._Benutzer.Entity;
			}
			set
			{
				Benutzer previousValue = this._Benutzer.Entity;
				// The block runs on a real change, or on the first assignment to a reference that
				// was never loaded or assigned, even when the new value equals the current one.
				if (((previousValue != value) 
							|| (this._Benutzer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old
						// Benutzer's collection, so the row no longer points at that Benutzer
						// during the removal.
						this._Benutzer.Entity = null;
						previousValue.BenutzergruppenMitglieder.Remove(this);
					}
					this._Benutzer.Entity = value;
					if ((value != null))
					{
						value.BenutzergruppenMitglieder.Add(this);
						// The key goes straight into the field because the BenutzerId setter would
						// throw now that the reference holds a value.
						this._BenutzerId = value.BenutzerId;
					}
					else
					{
						// Detaching resets the key to Guid.Empty.
						this._BenutzerId = default(global::System.Guid);
					}
					this.SendPropertyChanged("Benutzer");
				}
			}
		}

		[Association(Name="FK_BenutzergruppenMitglieder_BenutzerGruppen", Storage="_Benutzergruppen", ThisKey="BenutzergruppenId", IsForeignKey=true)]
		public Benutzergruppen Benutzergruppen
		{
			get
			{
				return this._Benutzergruppen.Entity;
			}
			set
			{
				Benutzergruppen previousValue = this._Benutzergruppen.Entity;
				// Moving a membership from group A to group B removes the row from A's
				// BenutzergruppenMitglieder and adds it to B's. It then sets BenutzergruppenId to
				// B's key, raising one Changing and Changed pair named "Benutzergruppen".
				if (((previousValue != value) 
							|| (this._Benutzergruppen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Benutzergruppen.Entity = null;
						previousValue.BenutzergruppenMitglieder.Remove(this);
					}
					this._Benutzergruppen.Entity = value;
					if ((value != null))
					{
						value.BenutzergruppenMitglieder.Add(this);
						// The key is copied directly, bypassing the guarded BenutzergruppenId
						// setter, which would reject it at this point.
						this._BenutzergruppenId = value.BenutzergruppenId;
					}
					else
					{
						this._BenutzergruppenId = default(global::System.Guid);
					}
					this.SendPropertyChanged("Benutzergruppen");
				}
			}
		}

		/// <summary>
		/// This is called before any field is written, and does nothing without subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// This is called after the write. Association setters report their own name rather than
		/// the key they also changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Table(Name="dbo.BenutzergruppenRechte")]
	public class BenutzergruppenRechte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private global::System.Guid _BenutzergruppenId;

		private global::System.Guid _RechteId;

		/// <summary>
		/// IstErlaubt and IstVerweigert are separate bit columns, and nothing in this class
		/// prevents both from being true at once.
		/// </summary>
		private bool _IstErlaubt;

		private bool _IstVerweigert;

		private global::System.DateTime _UpdateDatum;

		private bool _Archiv;

		private global::System.Guid _ProgrammId;

		private EntityRef<Benutzergruppen> _Benutzergruppen;

		private EntityRef<Programme> _Programme;

		private EntityRef<Rechte> _Rechte;

		/// <summary>
		/// This is a static instance separate from the one in BenutzergruppenMitglieder, and it
		/// serves every PropertyChanging call here.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		public BenutzergruppenRechte()
		{
			this._Benutzergruppen = default(EntityRef<Benutzergruppen>);
			this._Programme = default(EntityRef<Programme>);
			this._Rechte = default(EntityRef<Rechte>);
		}

		[Column(Storage="_BenutzergruppenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid BenutzergruppenId
		{
			get
			{
				return this._BenutzergruppenId;
			}
			set
			{
				if ((this._BenutzergruppenId != value))
				{
					if (this._Benutzergruppen.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BenutzergruppenId = value;
					this.SendPropertyChanged("BenutzergruppenId");
				}
			}
		}

		[Column(Storage="_RechteId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid RechteId
		{
			get
			{
				return this._RechteId;
			}
			set
			{
				if ((this._RechteId != value))
				{
					// Once Rechte is loaded or assigned, RechteId can only change by assigning a
					// different Rechte. A direct change throws
					// ForeignKeyReferenceAlreadyHasValueException.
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

		[Column(Storage="_IstErlaubt", DbType="Bit NOT NULL")]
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

		[Column(Storage="_IstVerweigert", DbType="Bit NOT NULL")]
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

		[Column(Storage="_UpdateDatum", DbType="DateTime NOT NULL")]
		public global::System.DateTime UpdateDatum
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

		[Column(Storage="_Archiv", DbType="Bit NOT NULL")]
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

		/// <summary>
		/// ProgrammId is the third part of the primary key, so the same group and right can have a
		/// separate row for each Programme.
		/// </summary>
		[Column(Storage="_ProgrammId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid ProgrammId
		{
			get
			{
				return this._ProgrammId;
			}
			set
			{
				if ((this._ProgrammId != value))
				{
					// This is locked like the other keys once the Programme reference holds a
					// value.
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

		[Association(Name="FK_BenutzergruppenRechte_Benutzergruppen", Storage="_Benutzergruppen", ThisKey="BenutzergruppenId", IsForeignKey=true)]
		public Benutzergruppen Benutzergruppen
		{
			get
			{
				return this._Benutzergruppen.Entity;
			}
			set
			{
				Benutzergruppen previousValue = this._Benutzergruppen.Entity;
				// The clause after || makes the first assignment run even when the value matches
				// the current entity, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Benutzergruppen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Benutzergruppen.Entity = null;
						previousValue.BenutzergruppenRechte.Remove(this);
					}
					this._Benutzergruppen.Entity = value;
					if ((value != null))
					{
						value.BenutzergruppenRechte.Add(this);
						// The Guid is taken from the new group, keeping key and reference equal
						// without the guarded setter.
						this._BenutzergruppenId = value.BenutzergruppenId;
					}
					else
					{
						this._BenutzergruppenId = default(global::System.Guid);
					}
					this.SendPropertyChanged("Benutzergruppen");
				}
			}
		}

		[Association(Name="FK_BenutzergruppenRechte_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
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
						// The reference is already cleared here, so removing the row from the old
						// Programme's collection sees it detached.
						previousValue.BenutzergruppenRechte.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.BenutzergruppenRechte.Add(this);
						this._ProgrammId = value.ProgrammId;
					}
					else
					{
						this._ProgrammId = default(global::System.Guid);
					}
					this.SendPropertyChanged("Programme");
				}
			}
		}

		[Association(Name="FK_BenutzergruppenRechte_Rechte", Storage="_Rechte", ThisKey="RechteId", IsForeignKey=true)]
		public Rechte Rechte
		{
			get
			{
				return this._Rechte.Entity;
			}
			set
			{
				Rechte previousValue = this._Rechte.Entity;
				// For example, Rechte = null removes the row from the old right's
				// BenutzergruppenRechte collection and resets RechteId to Guid.Empty. The
				// notifications are raised only under the name "Rechte".
				if (((previousValue != value) 
							|| (this._Rechte.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rechte.Entity = null;
						previousValue.BenutzergruppenRechte.Remove(this);
					}
					this._Rechte.Entity = value;
					if ((value != null))
					{
						value.BenutzergruppenRechte.Add(this);
						this._RechteId = value.RechteId;
					}
					else
					{
						this._RechteId = default(global::System.Guid);
					}
					this.SendPropertyChanged("Rechte");
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A fresh PropertyChangedEventArgs is created per call, carrying the name passed by the
		/// setter.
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
