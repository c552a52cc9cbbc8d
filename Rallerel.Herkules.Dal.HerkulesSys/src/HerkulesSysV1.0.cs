/*
 * Maps a Module table and a ModulOptionen link table to classes for LINQ to SQL, with each column
 * and foreign-key link exposed as a property. Module owns three EntitySet collections, and their
 * attach and detach callbacks set or clear the back-reference on each child. The reference setters
 * in ModulOptionen keep both sides of a link and the Guid key column in step. Every change raises
 * a changing notification before the write and a changed notification after it. Once a reference
 * is loaded or assigned, its key must change through the reference and not through the Guid
 * property.
 */
namespace Rallerel.Herkules.Dal.HerkulesSys {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="dbo.Module")]
	public class Module : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// A single shared instance with an empty property name serves every changing notification,
		/// so those notifications never say which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ModulId;
		
		private string _Bezeichnung;
		
		private EntitySet<ModulOptionen> _ModulOptionen;
		
		private EntitySet<ModulRechte> _ModulRechte;
		
		private EntitySet<ProgrammModule> _ProgrammModule;

		/// <summary>
		/// The collections are created with callbacks, so adding a child to a collection points the
		/// child back at this Module and removing it clears that link.
		/// </summary>
		public Module() {
			this._ModulOptionen = new EntitySet<ModulOptionen>(this.attach_ModulOptionen, this.detach_ModulOptionen);
			this._ModulRechte = new EntitySet<ModulRechte>(this.attach_ModulRechte, this.detach_ModulRechte);
			this._ProgrammModule = new EntitySet<ProgrammModule>(this.attach_ProgrammModule, this.detach_ProgrammModule);
		}

		[Column(Storage="_ModulId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ModulId {
			get {
				return this._ModulId;
			}
			set {
				// Assigning an equal value returns early, so no notification fires and the entity
				// is not marked as changed.
				if ((this._ModulId != value)) {
					// The changing notification comes before the field write so that a listener
					// can still read the old value.
					this.SendPropertyChanging();
					this._ModulId = value;
					this.SendPropertyChanged("ModulId");
				}
			}
		}

		[Column(Storage="_Bezeichnung", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string Bezeichnung {
			get {
				return this._Bezeichnung;
			}
			set {
				if ((this._Bezeichnung != value)) {
					this.SendPropertyChanging();
					this._Bezeichnung = value;
					this.SendPropertyChanged("Bezeichnung");
				}
			}
		}

		[Association(Name="FK_ModulOptionen_Module", Storage="_ModulOptionen", OtherKey="ModulId", DeleteRule="NO ACTION")]
		public EntitySet<ModulOptionen> ModulOptionen {
			get {
				return this._ModulOptionen;
			}
			set {
				// Assign replaces the contents of the existing set and keeps the same instance, so
				// the attach and detach callbacks stay wired.
				this._ModulOptionen.Assign(value);
			}
		}
		
		[Association(Name="FK_ModulRechte_Module", Storage="_ModulRechte", OtherKey="ModulId", DeleteRule="NO ACTION")]
		public EntitySet<ModulRechte> ModulRechte {
			get {
				return this._ModulRechte;
			}
			set {
				this._ModulRechte.Assign(value);
			}
		}
		
		[Association(Name="FK_ProgrammModule_Module", Storage="_ProgrammModule", OtherKey="ModulId", DeleteRule="NO ACTION")]
		public EntitySet<ProgrammModule> ProgrammModule {
			get {
				return this._ProgrammModule;
			}
			set {
				this._ProgrammModule.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Setting the child's reference runs that child's Module setter, which also copies this
		/// ModulId into the child's key.
		/// </summary>
		private void attach_ModulOptionen(ModulOptionen entity) {
			this.SendPropertyChanging();
			entity.Module = this;
		}
		
		private void detach_ModulOptionen(ModulOptionen entity) {
			// Clearing the reference through the child's setter also resets the child's ModulId to
			// an empty Guid.
			this.SendPropertyChanging();
			entity.Module = null;
		}
		
		private void attach_ModulRechte(ModulRechte entity) {
			this.SendPropertyChanging();
			entity.Module = this;
		}
		
		private void detach_ModulRechte(ModulRechte entity) {
			this.SendPropertyChanging();
			entity.Module = null;
		}
		
		private void attach_ProgrammModule(ProgrammModule entity) {
			this.SendPropertyChanging();
			entity.Module = this;
		}
		
		private void detach_ProgrammModule(ProgrammModule entity) {
			this.SendPropertyChanging();
			entity.Module = null;
		}
	}
}

namespace Rallerel.Herkules.Dal.HerkulesSys {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="dbo.ModulOptionen")]
	public class ModulOptionen : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ModulId;
		
		private System.Guid _OptionenId;
		
		private EntityRef<Module> _Module;
		
		private EntityRef<Optionen> _Optionen;

		/// <summary>
		/// A default EntityRef has nothing loaded or assigned, so the key properties can be set
		/// freely until a reference is set.
		/// </summary>
		public ModulOptionen() {
			this._Module = default(EntityRef<Module>);
			this._Optionen = default(EntityRef<Optionen>);
		}

		[Column(Storage="_ModulId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ModulId {
			get {
				return this._ModulId;
			}
			set {
				if ((this._ModulId != value)) {
					// Once the reference is loaded or assigned, writing the key directly throws,
					// so the key cannot drift away from the referenced Module. Change it through
					// the Module property instead.
					if (this._Module.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ModulId = value;
					this.SendPropertyChanged("ModulId");
				}
			}
		}

		[Column(Storage="_OptionenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid OptionenId {
			get {
				return this._OptionenId;
			}
			set {
				if ((this._OptionenId != value)) {
					if (this._Optionen.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OptionenId = value;
					this.SendPropertyChanged("OptionenId");
				}
			}
		}

		[Association(Name="FK_ModulOptionen_Module", Storage="_Module", ThisKey="ModulId", IsForeignKey=true)]
		public Module Module {
			get {
				return this._Module.Entity;
			}
			set {
				Module previousValue = this._Module.Entity;
				// The second test lets a first assignment go through even when both values are
				// null, so the reference counts as assigned and the key is set to its default.
				if (((previousValue != value) 
							|| (this._Module.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The reference is cleared before Remove. The old parent's detach callback
					// then sets Module to null again, finds the same, already assigned value and
					// returns, which stops the two setters from calling each other without end.
					if ((previousValue != null)) {
						this._Module.Entity = null;
						previousValue.ModulOptionen.Remove(this);
					}
					this._Module.Entity = value;
					if ((value != null)) {
						// Add runs the new parent's attach callback, which assigns this same
						// Module again. The setter then finds an equal, assigned value and does
						// nothing.
						value.ModulOptionen.Add(this);
						// This keeps the key column in line with the reference. A Module whose
						// ModulId is G leaves _ModulId equal to G.
						this._ModulId = value.ModulId;
					}
					else {
						// A null reference leaves the key as the empty Guid.
						this._ModulId = default(System.Guid);
					}
					this.SendPropertyChanged("Module");
				}
			}
		}
		
		[Association(Name="FK_ModulOptionen_Optionen", Storage="_Optionen", ThisKey="OptionenId", IsForeignKey=true)]
		public Optionen Optionen {
			get {
				return this._Optionen.Entity;
			}
			set {
				// Works the same way as the Module setter: it detaches from the old Optionen,
				// attaches to the new one and copies OptionenId into the key.
				Optionen previousValue = this._Optionen.Entity;
				if (((previousValue != value) 
							|| (this._Optionen.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Optionen.Entity = null;
						previousValue.ModulOptionen.Remove(this);
					}
					this._Optionen.Entity = value;
					if ((value != null)) {
						value.ModulOptionen.Add(this);
						this._OptionenId = value.OptionenId;
					}
					else {
						this._OptionenId = default(System.Guid);
					}
					this.SendPropertyChanged("Optionen");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Both notification helpers are virtual, so a subclass can change how notifications are
		/// raised.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
