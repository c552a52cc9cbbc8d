/*
 * Maps rows of the dbo.Rechte table to objects for LINQ to SQL and reports every real change to
 * its listeners. Each scalar setter raises PropertyChanging before it stores a new value and
 * PropertyChanged after, and does nothing when the value is unchanged. The collections of linked
 * rows are EntitySets whose attach and detach callbacks set or clear each child's Rechte
 * back-reference. The RechteKategorien reference keeps KategorienId in step with it. Once that
 * reference has been loaded or assigned, change the category through RechteKategorien, because
 * setting KategorienId then throws.
 */
#pragma warning disable 1591

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Stellt Programmrechte für die aktue Benutzergruppe dar.
	///<para/> Diese Rechte (EntityKind.Rechte) werden für Module (EntityKind.Module) genutzt
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Rechte")]
	public class Rechte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every changing notification, so SendPropertyChanging allocates
		/// nothing and never names the changed property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _RechteId;
		
		private string _Bezeichnung;
		
		private string _Beschreibung;
		
		private System.Guid _KategorienId;
		
		private EntitySet<BenutzergruppenRechte> _BenutzergruppenRechte;
		
		private EntitySet<BenutzerRechte> _BenutzerRechte;
		
		private EntitySet<ComputerRechte> _ComputerRechte;
		
		private EntitySet<FilialRechte> _FilialRechte;
		
		private EntitySet<ModulRechte> _ModulRechte;
		
		/// <summary>
		/// Holds the category entity, and its key is mirrored in _KategorienId; the
		/// RechteKategorien setter keeps the two consistent.
		/// </summary>
		private EntityRef<RechteKategorien> _RechteKategorien;
		
		private EntitySet<TerminalRechte> _TerminalRechte;

		public Rechte()
		{
			// Each set gets this entity's attach and detach callbacks, so adding a child to the
			// set links the child back to this Rechte, and removing it unlinks it.
			this._BenutzergruppenRechte = new EntitySet<BenutzergruppenRechte>(new Action<BenutzergruppenRechte>(this.attach_BenutzergruppenRechte), new Action<BenutzergruppenRechte>(this.detach_BenutzergruppenRechte));
			this._BenutzerRechte = new EntitySet<BenutzerRechte>(new Action<BenutzerRechte>(this.attach_BenutzerRechte), new Action<BenutzerRechte>(this.detach_BenutzerRechte));
			this._ComputerRechte = new EntitySet<ComputerRechte>(new Action<ComputerRechte>(this.attach_ComputerRechte), new Action<ComputerRechte>(this.detach_ComputerRechte));
			this._FilialRechte = new EntitySet<FilialRechte>(new Action<FilialRechte>(this.attach_FilialRechte), new Action<FilialRechte>(this.detach_FilialRechte));
			this._ModulRechte = new EntitySet<ModulRechte>(new Action<ModulRechte>(this.attach_ModulRechte), new Action<ModulRechte>(this.detach_ModulRechte));
			// A default EntityRef has no loaded or assigned value, so KategorienId can be set
			// freely until the category is loaded or assigned.
			this._RechteKategorien = default(EntityRef<RechteKategorien>);
			this._TerminalRechte = new EntitySet<TerminalRechte>(new Action<TerminalRechte>(this.attach_TerminalRechte), new Action<TerminalRechte>(this.detach_TerminalRechte));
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
				// Because of this guard, assigning the current value raises no events and leaves
				// the entity unmarked. Notifying before the store lets a listener read the old
				// value.
				if ((this._RechteId != value))
				{
					this.SendPropertyChanging();
					this._RechteId = value;
					this.SendPropertyChanged("RechteId");
				}
			}
		}

		/// <summary>
		/// Speichert die Bezeichnung des Rechtes
		/// <para> Lampenbestellung, Telefonrechnung</para>
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bezeichnung", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Bezeichnung
		{
			get
			{
				return this._Bezeichnung;
			}
			set
			{
				// String inequality compares content, so null and an empty string count as
				// different values and trigger notifications.
				if ((this._Bezeichnung != value))
				{
					this.SendPropertyChanging();
					this._Bezeichnung = value;
					this.SendPropertyChanged("Bezeichnung");
				}
			}
		}

		/// <summary>
		/// Genauere Beschreibung der Aufgabe des Rechtes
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
				// The column is mapped with UpdateCheck.Never, so this value is left out of the
				// concurrency check when the row is updated.
				if ((this._Beschreibung != value))
				{
					this.SendPropertyChanging();
					this._Beschreibung = value;
					this.SendPropertyChanged("Beschreibung");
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
					// Example: after the category is loaded, setting KategorienId to another Guid
					// throws ForeignKeyReferenceAlreadyHasValueException instead of letting the
					// key and the loaded reference disagree.
					if (this._RechteKategorien.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._KategorienId = value;
					this.SendPropertyChanged("KategorienId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzergruppenRechte_Rechte", Storage="_BenutzergruppenRechte", OtherKey="RechteId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzergruppenRechte> BenutzergruppenRechte
		{
			get
			{
				return this._BenutzergruppenRechte;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the
				// instance, so the callbacks registered in the constructor stay in place.
				this._BenutzergruppenRechte.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerRechte_Rechte", Storage="_BenutzerRechte", OtherKey="RechteId", DeleteRule="NO ACTION")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerRechte_Rechte", Storage="_ComputerRechte", OtherKey="RechteId", DeleteRule="NO ACTION")]
		public EntitySet<ComputerRechte> ComputerRechte
		{
			get
			{
				return this._ComputerRechte;
			}
			set
			{
				this._ComputerRechte.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialRechte_Rechte", Storage="_FilialRechte", OtherKey="RechteId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ModulRechte_Rechte", Storage="_ModulRechte", OtherKey="RechteId", DeleteRule="NO ACTION")]
		public EntitySet<ModulRechte> ModulRechte
		{
			get
			{
				return this._ModulRechte;
			}
			set
			{
				this._ModulRechte.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Rechte_RechteKategorien", Storage="_RechteKategorien", ThisKey="KategorienId", IsForeignKey=true)]
		public RechteKategorien RechteKategorien
		{
			get
			{
				return this._RechteKategorien.Entity;
			}
			set
			{
				RechteKategorien previousValue = this._RechteKategorien.Entity;
				// The second condition makes the first assignment go through even when it repeats
				// the current value, for example null, so that the reference is then marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._RechteKategorien.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this entity is removed from the old
						// category's Rechte collection. Any callback from that collection which
						// sets this property back then finds the reference already null with
						// nothing left to change.
						this._RechteKategorien.Entity = null;
						previousValue.Rechte.Remove(this);
					}
					// Trace for a switch from category P to Q: clear the reference, remove this
					// from P.Rechte, store Q, add this to Q.Rechte, then copy Q.KategorienId.
					this._RechteKategorien.Entity = value;
					if ((value != null))
					{
						value.Rechte.Add(this);
						// The field is written directly because the KategorienId setter would
						// throw now that the reference has an assigned value.
						this._KategorienId = value.KategorienId;
					}
					else
					{
						// Clearing the category leaves Guid.Empty as the key.
						this._KategorienId = default(System.Guid);
					}
					this.SendPropertyChanged("RechteKategorien");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalRechte_Rechte", Storage="_TerminalRechte", OtherKey="RechteId", DeleteRule="NO ACTION")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The check skips the call when no handler is subscribed. The method is virtual, so
		/// subclasses can change how notifications are raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created per call because, unlike the changing event,
		/// this one names the property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// This entity raises PropertyChanging first because the link changes its association.
		/// Setting entity.Rechte then has the child's own setter record the relation.
		/// </summary>
		private void attach_BenutzergruppenRechte(BenutzergruppenRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = this;
		}
		
		/// <summary>
		/// Clearing the child's Rechte unlinks it after it has been removed from this set.
		/// </summary>
		private void detach_BenutzergruppenRechte(BenutzergruppenRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = null;
		}
		
		private void attach_BenutzerRechte(BenutzerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = this;
		}
		
		private void detach_BenutzerRechte(BenutzerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = null;
		}
		
		private void attach_ComputerRechte(ComputerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = this;
		}
		
		private void detach_ComputerRechte(ComputerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = null;
		}
		
		private void attach_FilialRechte(FilialRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = this;
		}
		
		private void detach_FilialRechte(FilialRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = null;
		}
		
		private void attach_ModulRechte(ModulRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = this;
		}
		
		private void detach_ModulRechte(ModulRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = null;
		}

		/// <summary>
		/// Same linking pattern as the other attach callbacks, here applied to TerminalRechte rows.
		/// </summary>
		private void attach_TerminalRechte(TerminalRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = this;
		}
		
		private void detach_TerminalRechte(TerminalRechte entity)
		{
			this.SendPropertyChanging();
			entity.Rechte = null;
		}
	}
}
#pragma warning restore 1591
