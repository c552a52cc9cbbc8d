/*
 * Maps rows of dbo.Filialen for LINQ to SQL, keyed by FilialenId, with an optional AdressenId
 * column and three child sets: FilialOptionen, FilialRechte and Terminals. Scalar setters use the
 * same compare, PropertyChanging, store, PropertyChanged sequence, so unchanged assignments raise
 * nothing. Each EntitySet gets attach and detach callbacks that set or clear the child's Filialen
 * reference. For Terminals, the reference setter in Terminals.cs also adds the terminal to this
 * set or removes it. The two sides stop re-entering each other because that setter returns early
 * once it already holds the value.
 */
namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Filialen")]
	public class Filialen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance serves every PropertyChanging event, so no argument object is
		/// allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _FilialenId;

		private string _Bezeichnung;

		/// <summary>
		/// This is nullable to match the UniqueIdentifier column, which has no NOT NULL, so a
		/// Filialen can exist without an address id.
		/// </summary>
		private System.Nullable<System.Guid> _AdressenId;

		private EntitySet<FilialOptionen> _FilialOptionen;

		private EntitySet<FilialRechte> _FilialRechte;

		private EntitySet<Terminals> _Terminals;

		public override string ToString() => Bezeichnung;

		public Filialen()
		{
			// Each set is created with its callbacks before any use. Without them, adding a child
			// would not update that child's Filialen reference.
			this._FilialOptionen = new EntitySet<FilialOptionen>(new Action<FilialOptionen>(this.attach_FilialOptionen), new Action<FilialOptionen>(this.detach_FilialOptionen));
			this._FilialRechte = new EntitySet<FilialRechte>(new Action<FilialRechte>(this.attach_FilialRechte), new Action<FilialRechte>(this.detach_FilialRechte));
			this._Terminals = new EntitySet<Terminals>(new Action<Terminals>(this.attach_Terminals), new Action<Terminals>(this.detach_Terminals));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilialenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._FilialenId = value;
					this.SendPropertyChanged("FilialenId");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdressenId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> AdressenId
		{
			get
			{
				return this._AdressenId;
			}
			set
			{
				// This is a lifted comparison on Guid?: null against null counts as equal and
				// raises nothing, while null against a Guid counts as a change.
				if ((this._AdressenId != value))
				{
					this.SendPropertyChanging();
					this._AdressenId = value;
					this.SendPropertyChanged("AdressenId");
				}
			}
		}

		/// <summary>
		/// OtherKey names the property on the child that holds this row's key. Each child type
		/// spells it differently (FilialId, Filialenid, FilialenId), so a new association must use
		/// the child's own property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialOptionen_Filialen", Storage="_FilialOptionen", OtherKey="FilialId", DeleteRule="NO ACTION")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialRechte_Filialen", Storage="_FilialRechte", OtherKey="Filialenid", DeleteRule="NO ACTION")]
		public EntitySet<FilialRechte> FilialRechte
		{
			get
			{
				return this._FilialRechte;
			}
			set
			{
				this._FilialRechte.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Terminals_Filialen", Storage="_Terminals", OtherKey="FilialenId", DeleteRule="NO ACTION")]
		public EntitySet<Terminals> Terminals
		{
			get
			{
				return this._Terminals;
			}
			set
			{
				// Assign replaces the contents of the existing set, keeping the attach and detach
				// callbacks wired in the constructor.
				this._Terminals.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Subscribers get the shared argument object, so they cannot tell from it which
				// property is about to change.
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

		private void attach_FilialOptionen(FilialOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Filialen = this;
		}

		private void detach_FilialOptionen(FilialOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Filialen = null;
		}

		private void attach_FilialRechte(FilialRechte entity)
		{
			this.SendPropertyChanging();
			entity.Filialen = this;
		}

		private void detach_FilialRechte(FilialRechte entity)
		{
			this.SendPropertyChanging();
			entity.Filialen = null;
		}

		/// <summary>
		/// This runs when a terminal is added to Terminals. Setting entity.Filialen to this enters
		/// the Terminals.Filialen setter, so the terminal ends up holding this Filialen and its
		/// FilialenId. When that setter itself caused the Add, it already holds this entity and
		/// returns at once.
		/// </summary>
		private void attach_Terminals(Terminals entity)
		{
			this.SendPropertyChanging();
			entity.Filialen = this;
		}

		/// <summary>
		/// This runs when a terminal leaves Terminals. Setting its reference to null makes the
		/// Terminals.Filialen setter reset FilialenId to default(Guid), unless that setter started
		/// the removal itself, in which case the call does nothing.
		/// </summary>
		private void detach_Terminals(Terminals entity)
		{
			this.SendPropertyChanging();
			entity.Filialen = null;
		}
	}
}
