/*
 * Maps the user and user group tables of the HerkulesSys database for LINQ to SQL. Benutzer
 * carries a user's columns and four child collections; Benutzergruppen carries a group's key and
 * two child collections. Both classes raise PropertyChanging before and PropertyChanged after each
 * column write that actually changes a value, which lets the DataContext's change tracker record
 * edits as they happen. Each EntitySet is built in the constructor with attach and detach
 * callbacks, which set or clear the child's back reference whenever a child is added or removed.
 * BenutzergruppenMitglieder is a child of both classes and links users to groups.
 */
namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps to dbo.Benutzer. Password holds the encrypted password, which GetBenutzer(login, password) compares in SQL.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Benutzer")]
	public class Benutzer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every SendPropertyChanging call; the empty property name means the event names
		/// no single property, so one cached instance serves all changes without a new allocation.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Primary key; the four child sets join on it through their own BenutzerId column, given
		/// as OtherKey in their association attributes.
		/// </summary>
		private System.Guid _BenutzerId;

		private string _Name;

		private string _LoginName;

		private string _EMail;

		/// <summary>
		/// Mapped without CanBeNull=false, so null is accepted here, unlike Name and LoginName.
		/// </summary>
		private string _Password;

		/// <summary>
		/// Nullable, so a user can exist without an address row; null compares equal to null in the
		/// setter below.
		/// </summary>
		private System.Nullable<System.Guid> _AdressenId;

		private EntitySet<BenutzerOptionen> _BenutzerOptionen;

		private EntitySet<BenutzerProgrammAbfragen> _BenutzerProgrammAbfragen;

		private EntitySet<BenutzerRechte> _BenutzerRechte;

		private EntitySet<BenutzergruppenMitglieder> _BenutzergruppenMitglieder;

		/// <summary>
		/// Each set gets this object's attach and detach methods, which EntitySet calls when an
		/// item is added or removed; so an item added through BenutzerRechte.Add also has its
		/// Benutzer property pointed back at this user.
		/// </summary>
		public Benutzer()
		{
			this._BenutzerOptionen = new EntitySet<BenutzerOptionen>(new Action<BenutzerOptionen>(this.attach_BenutzerOptionen), new Action<BenutzerOptionen>(this.detach_BenutzerOptionen));
			this._BenutzerProgrammAbfragen = new EntitySet<BenutzerProgrammAbfragen>(new Action<BenutzerProgrammAbfragen>(this.attach_BenutzerProgrammAbfragen), new Action<BenutzerProgrammAbfragen>(this.detach_BenutzerProgrammAbfragen));
			this._BenutzerRechte = new EntitySet<BenutzerRechte>(new Action<BenutzerRechte>(this.attach_BenutzerRechte), new Action<BenutzerRechte>(this.detach_BenutzerRechte));
			this._BenutzergruppenMitglieder = new EntitySet<BenutzergruppenMitglieder>(new Action<BenutzergruppenMitglieder>(this.attach_BenutzergruppenMitglieder), new Action<BenutzergruppenMitglieder>(this.detach_BenutzergruppenMitglieder));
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
				// Assigning the key it already holds raises neither event, so the write is not
				// recorded as a change.
				if ((this._BenutzerId != value))
				{
					// PropertyChanging must fire while the field still holds the old value, so the
					// tracker can capture it; swapping these two lines would let it see only the
					// new value.
					this.SendPropertyChanging();
					this._BenutzerId = value;
					this.SendPropertyChanged("BenutzerId");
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
				// String != compares by content, so setting Name from "A" to a different string
				// object holding "A" raises no events.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginName", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string LoginName
		{
			get
			{
				return this._LoginName;
			}
			set
			{
				if ((this._LoginName != value))
				{
					this.SendPropertyChanging();
					this._LoginName = value;
					this.SendPropertyChanged("LoginName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMail", DbType="NVarChar(250)")]
		public string EMail
		{
			get
			{
				return this._EMail;
			}
			set
			{
				if ((this._EMail != value))
				{
					this.SendPropertyChanging();
					this._EMail = value;
					this.SendPropertyChanged("EMail");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(MAX)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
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
				// Nullable comparison: null to null is no change, while null to a Guid, or a Guid
				// to null, raises both events.
				if ((this._AdressenId != value))
				{
					this.SendPropertyChanging();
					this._AdressenId = value;
					this.SendPropertyChanged("AdressenId");
				}
			}
		}

		/// <summary>
		/// ThisKey is not given, so LINQ to SQL joins on this class's primary key BenutzerId
		/// against the child's BenutzerId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerOptionen_Benutzer", Storage="_BenutzerOptionen", OtherKey="BenutzerId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzerOptionen> BenutzerOptionen
		{
			get
			{
				return this._BenutzerOptionen;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the
				// EntitySet object, so the attach and detach callbacks wired in the constructor
				// stay in place.
				this._BenutzerOptionen.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerProgrammAbfragen_Benutzer", Storage="_BenutzerProgrammAbfragen", OtherKey="BenutzerId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzerProgrammAbfragen> BenutzerProgrammAbfragen
		{
			get
			{
				return this._BenutzerProgrammAbfragen;
			}
			set
			{
				this._BenutzerProgrammAbfragen.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerRechte_Benutzer", Storage="_BenutzerRechte", OtherKey="BenutzerId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzerRechte> BenutzerRechte
		{
			get
			{
				return this._BenutzerRechte;
			}
			set
			{
				this._BenutzerRechte.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzergruppenMitglieder_Benutzer", Storage="_BenutzergruppenMitglieder", OtherKey="BenutzerId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzergruppenMitglieder> BenutzergruppenMitglieder
		{
			get
			{
				return this._BenutzergruppenMitglieder;
			}
			set
			{
				this._BenutzergruppenMitglieder.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is subscribed, for example on a Benutzer created in code
		/// and not yet attached to a DataContext.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing event, this one carries the property name, so listeners can react to
		/// that single property; a new args object is built per call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by the EntitySet when an item is added: it first announces a change on this user,
		/// then points the item's Benutzer at this object.
		/// </summary>
		private void attach_BenutzerOptionen(BenutzerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = this;
		}

		/// <summary>
		/// Called when an item is removed from the set; clearing Benutzer means the removed item no
		/// longer refers to this user.
		/// </summary>
		private void detach_BenutzerOptionen(BenutzerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = null;
		}

		private void attach_BenutzerProgrammAbfragen(BenutzerProgrammAbfragen entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = this;
		}

		private void detach_BenutzerProgrammAbfragen(BenutzerProgrammAbfragen entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = null;
		}

		private void attach_BenutzerRechte(BenutzerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = this;
		}

		private void detach_BenutzerRechte(BenutzerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = null;
		}

		/// <summary>
		/// A membership row is also attached by Benutzergruppen, so it ends up with both a Benutzer
		/// and a Benutzergruppen reference, each set by its own parent.
		/// </summary>
		private void attach_BenutzergruppenMitglieder(BenutzergruppenMitglieder entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = this;
		}

		private void detach_BenutzergruppenMitglieder(BenutzergruppenMitglieder entity)
		{
			this.SendPropertyChanging();
			entity.Benutzer = null;
		}
	}

	/// <summary>
	/// Maps to dbo.Benutzergruppen. Members and rights of a group hang off its BenutzergruppenId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Benutzergruppen")]
	public class Benutzergruppen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Same cached empty-name args as in Benutzer, used for every changing notification of a
		/// group.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Primary key; BenutzergruppenMitglieder and BenutzergruppenRechte rows join on it through
		/// their BenutzergruppenId column.
		/// </summary>
		private System.Guid _BenutzergruppenId;

		private EntitySet<BenutzergruppenMitglieder> _BenutzergruppenMitglieder;

		private EntitySet<BenutzergruppenRechte> _BenutzergruppenRechte;

		/// <summary>
		/// As in Benutzer, the callbacks keep each child's Benutzergruppen reference in step with
		/// the set it is in.
		/// </summary>
		public Benutzergruppen()
		{
			this._BenutzergruppenMitglieder = new EntitySet<BenutzergruppenMitglieder>(new Action<BenutzergruppenMitglieder>(this.attach_BenutzergruppenMitglieder), new Action<BenutzergruppenMitglieder>(this.detach_BenutzergruppenMitglieder));
			this._BenutzergruppenRechte = new EntitySet<BenutzergruppenRechte>(new Action<BenutzergruppenRechte>(this.attach_BenutzergruppenRechte), new Action<BenutzergruppenRechte>(this.detach_BenutzergruppenRechte));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BenutzergruppenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid BenutzergruppenId
		{
			get
			{
				return this._BenutzergruppenId;
			}
			set
			{
				if ((this._BenutzergruppenId != value))
				{
					this.SendPropertyChanging();
					this._BenutzergruppenId = value;
					this.SendPropertyChanged("BenutzergruppenId");
				}
			}
		}

		/// <summary>
		/// The join uses this class's primary key against the BenutzergruppenId column of the
		/// membership rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzergruppenMitglieder_BenutzerGruppen", Storage="_BenutzergruppenMitglieder", OtherKey="BenutzergruppenId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzergruppenMitglieder> BenutzergruppenMitglieder
		{
			get
			{
				return this._BenutzergruppenMitglieder;
			}
			set
			{
				this._BenutzergruppenMitglieder.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzergruppenRechte_Benutzergruppen", Storage="_BenutzergruppenRechte", OtherKey="BenutzergruppenId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzergruppenRechte> BenutzergruppenRechte
		{
			get
			{
				return this._BenutzergruppenRechte;
			}
			set
			{
				this._BenutzergruppenRechte.Assign(value);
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
		/// Runs when a membership is added to this group: announces the change, then sets the
		/// item's Benutzergruppen to this group.
		/// </summary>
		private void attach_BenutzergruppenMitglieder(BenutzergruppenMitglieder entity)
		{
			this.SendPropertyChanging();
			entity.Benutzergruppen = this;
		}

		private void detach_BenutzergruppenMitglieder(BenutzergruppenMitglieder entity)
		{
			this.SendPropertyChanging();
			entity.Benutzergruppen = null;
		}

		/// <summary>
		/// Same pattern for group rights: an added BenutzergruppenRechte item points back at this
		/// group.
		/// </summary>
		private void attach_BenutzergruppenRechte(BenutzergruppenRechte entity)
		{
			this.SendPropertyChanging();
			entity.Benutzergruppen = this;
		}

		/// <summary>
		/// A right removed from the set has its group reference cleared, so it no longer points at
		/// this group.
		/// </summary>
		private void detach_BenutzergruppenRechte(BenutzergruppenRechte entity)
		{
			this.SendPropertyChanging();
			entity.Benutzergruppen = null;
		}
	}
}
