/*
 * Maps rows of dbo.Terminals for LINQ to SQL. Each terminal belongs to one Filialen through the
 * FilialenId key and the Filialen reference, and owns TerminalOptionen and TerminalRechte child
 * sets. The Filialen setter keeps both sides in step: it moves the terminal from the old parent's
 * Terminals set to the new one and copies the parent's key into FilialenId. The FilialenId setter
 * refuses a direct change once the reference has been loaded or assigned. Scalar setters raise
 * PropertyChanging before and PropertyChanged after each real change.
 */
namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Terminals")]
	public class Terminals : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _TerminalId;

		private string _Bezeichnung;

		private string _Beschreibung;

		private System.Guid _FilialenId;

		private EntitySet<TerminalOptionen> _TerminalOptionen;

		private EntitySet<TerminalRechte> _TerminalRechte;

		private EntityRef<Filialen> _Filialen;

		public override string ToString() => Bezeichnung;

		public Terminals()
		{
			this._TerminalOptionen = new EntitySet<TerminalOptionen>(new Action<TerminalOptionen>(this.attach_TerminalOptionen), new Action<TerminalOptionen>(this.detach_TerminalOptionen));
			this._TerminalRechte = new EntitySet<TerminalRechte>(new Action<TerminalRechte>(this.attach_TerminalRechte), new Action<TerminalRechte>(this.detach_TerminalRechte));
			// A default EntityRef has no loaded or assigned value, so FilialenId can be set
			// directly until the reference is first loaded or assigned.
			this._Filialen = default(EntityRef<Filialen>);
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
					this.SendPropertyChanging();
					this._TerminalId = value;
					this.SendPropertyChanged("TerminalId");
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
					this.SendPropertyChanging();
					this._Bezeichnung = value;
					this.SendPropertyChanged("Bezeichnung");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency check when an
		/// update is written. A concurrent edit of the description therefore does not cause a
		/// conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Beschreibung", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string Beschreibung
		{
			get
			{
				return this._Beschreibung;
			}
			set
			{
				if ((this._Beschreibung != value))
				{
					this.SendPropertyChanging();
					this._Beschreibung = value;
					this.SendPropertyChanged("Beschreibung");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilialenId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid FilialenId
		{
			get
			{
				return this._FilialenId;
			}
			set
			{
				if ((this._FilialenId != value))
				{
					// Once the reference is loaded or assigned, the key may only change through
					// the Filialen setter, which keeps key and reference together. A direct change
					// here throws instead.
					if (this._Filialen.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._FilialenId = value;
					this.SendPropertyChanged("FilialenId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalOptionen_Terminals", Storage="_TerminalOptionen", OtherKey="TerminalId", DeleteRule="NO ACTION")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalRechte_Terminals", Storage="_TerminalRechte", OtherKey="TerminalId", DeleteRule="NO ACTION")]
		public EntitySet<TerminalRechte> TerminalRechte
		{
			get
			{
				return this._TerminalRechte;
			}
			set
			{
				this._TerminalRechte.Assign(value);
			}
		}

		/// <summary>
		/// ThisKey makes FilialenId the column that holds the parent's key, and IsForeignKey marks
		/// this side as the child end of FK_Terminals_Filialen.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Terminals_Filialen", Storage="_Filialen", ThisKey="FilialenId", IsForeignKey=true)]
		public Filialen Filialen
		{
			get
			{
				return this._Filialen.Entity;
			}
			set
			{
				Filialen previousValue = this._Filialen.Entity;
				// The setter also proceeds when the value is unchanged but nothing was loaded or
				// assigned yet. For example, assigning null to a new terminal still records the
				// assignment, sets FilialenId to default(Guid) and raises both events.
				if (((previousValue != value) 
							|| (this._Filialen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. The old parent's detach callback
						// then sets this property to null, finds previousValue already null with
						// the reference assigned, and returns without doing anything.
						this._Filialen.Entity = null;
						previousValue.Terminals.Remove(this);
					}
					// The new entity is stored before Add. The attach callback, which sets this
					// property to value, then sees the same entity and does not recurse.
					this._Filialen.Entity = value;
					if ((value != null))
					{
						value.Terminals.Add(this);
						// The key is copied from the parent so FilialenId matches the reference.
						// This direct field write bypasses the exception in the FilialenId setter.
						this._FilialenId = value.FilialenId;
					}
					else
					{
						this._FilialenId = default(System.Guid);
					}
					this.SendPropertyChanged("Filialen");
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

		/// <summary>
		/// The TerminalOptionen set calls this on add. It announces a change on this terminal, then
		/// points the option at it.
		/// </summary>
		private void attach_TerminalOptionen(TerminalOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Terminals = this;
		}

		private void detach_TerminalOptionen(TerminalOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Terminals = null;
		}

		private void attach_TerminalRechte(TerminalRechte entity)
		{
			this.SendPropertyChanging();
			entity.Terminals = this;
		}

		/// <summary>
		/// This runs when a right leaves TerminalRechte and clears that row's Terminals reference.
		/// </summary>
		private void detach_TerminalRechte(TerminalRechte entity)
		{
			this.SendPropertyChanging();
			entity.Terminals = null;
		}
	}
}
