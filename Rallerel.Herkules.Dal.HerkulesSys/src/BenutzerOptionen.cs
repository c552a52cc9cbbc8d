/*
 * Maps one row of dbo.BenutzerOptionen for LINQ to SQL, keyed by three Guid columns together:
 * BenutzerId, OptionenId and ProgrammId. Each key exists twice, as a raw Guid and as an EntityRef
 * to its parent entity, and the setters keep the two in step. Assigning a parent copies its key
 * and moves this row between the parents' BenutzerOptionen collections, while a raw key can no
 * longer change once its parent reference is set. Every effective change raises PropertyChanging
 * before the field is written and PropertyChanged after.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;


namespace Rallerel.Herkules.Dal.HerkulesSys
{
	[Table(Name="dbo.BenutzerOptionen")]
	public class BenutzerOptionen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private global::System.Guid _BenutzerId;

		private global::System.Guid _OptionenId;

		private string _Wert;

		private global::System.DateTime _UpdateDatum;

		private bool _Archiv;

		private global::System.Guid _ProgrammId;

		private EntityRef<Benutzer> _Benutzer;

		private EntityRef<Optionen> _Optionen;

		private EntityRef<Programme> _Programme;

		/// <summary>
		/// This single instance, with an empty property name, serves every PropertyChanging call,
		/// so nothing is allocated per change, and listeners cannot tell from it which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		public BenutzerOptionen()
		{
			this._Benutzer = default(EntityRef<Benutzer>);
			this._Optionen = default(EntityRef<Optionen>);
			this._Programme = default(EntityRef<Programme>);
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
					// The key and the Benutzer reference must agree, so once a parent is loaded or
					// assigned the Guid can only change through the Benutzer property. For
					// example, after Benutzer = b, setting BenutzerId to any Guid other than b's
					// throws, while the same Guid is skipped by the equality check above.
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

		[Column(Storage="_OptionenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid OptionenId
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
					this.SendPropertyChanging();
					this._OptionenId = value;
					this.SendPropertyChanged("OptionenId");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency comparison, so
		/// the original value of Wert is not checked when an update is written.
		/// </summary>
		[Column(Storage="_Wert", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Wert = value;
					this.SendPropertyChanged("Wert");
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

		[Association(Name="FK_BenutzerOptionen_Benutzer", Storage="_Benutzer", ThisKey="BenutzerId", IsForeignKey=true)]
		public Benutzer Benutzer
		{
			get
			{
				return this._Benutzer.Entity;
			}
			set
			{
				Benutzer previousValue = this._Benutzer.Entity;
				// The second clause lets the first assignment through even when the value equals
				// the current entity, such as null into a reference that was never loaded. The
				// reference is then marked as assigned.
				if (((previousValue != value) 
							|| (this._Benutzer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before the old parent's collection is touched, so
					// this row no longer points at that parent while the collection changes.
					if ((previousValue != null))
					{
						this._Benutzer.Entity = null;
						previousValue.BenutzerOptionen.Remove(this);
					}
					this._Benutzer.Entity = value;
					if ((value != null))
					{
						value.BenutzerOptionen.Add(this);
						// The key is written straight to the field because the guarded BenutzerId
						// setter would throw now that the reference holds a value.
						this._BenutzerId = value.BenutzerId;
					}
					else
					{
						// With no parent, the key falls back to Guid.Empty, since a Guid cannot be
						// null.
						this._BenutzerId = default(global::System.Guid);
					}
					this.SendPropertyChanged("Benutzer");
				}
			}
		}

		[Association(Name="FK_BenutzerOptionen_Optionen", Storage="_Optionen", ThisKey="OptionenId", IsForeignKey=true)]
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
						previousValue.BenutzerOptionen.Remove(this);
					}
					this._Optionen.Entity = value;
					if ((value != null))
					{
						value.BenutzerOptionen.Add(this);
						this._OptionenId = value.OptionenId;
					}
					else
					{
						this._OptionenId = default(global::System.Guid);
					}
					this.SendPropertyChanged("Optionen");
				}
			}
		}

		[Association(Name="FK_BenutzerOptionen_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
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
						previousValue.BenutzerOptionen.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.BenutzerOptionen.Add(this);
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

		/// <summary>
		/// Each setter calls this before writing, so subscribers still see the old value. Nothing
		/// happens when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Association setters pass their own name here, such as "Benutzer", and never the key's
		/// name, even though they also rewrite the key field.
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
