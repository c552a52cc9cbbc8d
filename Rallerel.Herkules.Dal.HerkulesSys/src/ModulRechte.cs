/*
 * Maps the dbo.ModulRechte link table for LINQ to SQL, where each row pairs a module id with a
 * rights id as a composite primary key. Each key can be set directly or through its association
 * property. Setting an association copies the related entity's key into the field and keeps that
 * entity's ModulRechte collection in step, removing this row from the old parent and adding it to
 * the new one. Once an association is loaded or assigned, changing the matching raw key throws, so
 * set keys before touching associations. Setters raise PropertyChanging before a change and
 * PropertyChanged after it so a change tracker can follow them.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ModulRechte")]
	public partial class ModulRechte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance with an empty name is reused for every PropertyChanging event, so
		/// these events never name the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ModulId;
		
		private System.Guid _RechteId;

		private EntityRef<Module> _Module;

		private EntityRef<Rechte> _Rechte;
		
		public ModulRechte()
		{
			// A default EntityRef holds no entity and reports no loaded value, which lets the key
			// setters run before any association is set.
			this._Module = default(EntityRef<Module>);
			this._Rechte = default(EntityRef<Rechte>);
			OnCreated();
		}

		#region Spaltenspezifikationen

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModulId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ModulId
		{
			get
			{
				return this._ModulId;
			}
			set
			{
				// Assigning the current Guid does nothing and raises no events.
				if ((this._ModulId != value))
				{
					// The key must match the associated Module, so it cannot be changed once that
					// reference is loaded or assigned; assign Module instead.
					if (this._Module.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnModulIdChanging(value);
					this.SendPropertyChanging();
					this._ModulId = value;
					this.SendPropertyChanged("ModulId");
					this.OnModulIdChanged();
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
		#endregion
		
		#region Zuordnungen
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ModulRechte_Module", Storage="_Module", ThisKey="ModulId", IsForeignKey=true)]
		public Module Module
		{
			get
			{
				return this._Module.Entity;
			}
			set
			{
				Module previousValue = this._Module.Entity;
				// The second test lets a first assignment go through even when it matches, so
				// assigning null to a new row still runs and leaves ModulId as Guid.Empty.
				if (((previousValue != value) 
							|| (this._Module.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old parent's
						// collection, so at that point it already has no parent.
						this._Module.Entity = null;
						previousValue.ModulRechte.Remove(this);
					}
					this._Module.Entity = value;
					if ((value != null))
					{
						value.ModulRechte.Add(this);
						// The field is written directly, which skips ModulId's guard and its
						// change events.
						this._ModulId = value.ModulId;
					}
					else
					{
						this._ModulId = default(System.Guid);
					}
					this.SendPropertyChanged("Module");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ModulRechte_Rechte", Storage="_Rechte", ThisKey="RechteId", IsForeignKey=true)]
		public Rechte Rechte
		{
			get
			{
				return this._Rechte.Entity;
			}
			set
			{
				Rechte previousValue = this._Rechte.Entity;
				// Follows the same rules as Module, but for the rights side and RechteId.
				if (((previousValue != value) 
							|| (this._Rechte.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rechte.Entity = null;
						previousValue.ModulRechte.Remove(this);
					}
					this._Rechte.Entity = value;
					if ((value != null))
					{
						value.ModulRechte.Add(this);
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

		#endregion

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// With no subscribers the event is null, so nothing is raised.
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
		
		#region Änderungssyncronisationspunkte
		/// <summary>
		/// Partial hooks; calls to any hook without an implementation are removed at compile time.
		/// </summary>
		partial void OnCreated();
		partial void OnModulIdChanging(System.Guid value);
		partial void OnModulIdChanged();
		partial void OnRechteIdChanging(System.Guid value);
		partial void OnRechteIdChanged();
		#endregion
	}
}
