/*
 * Maps rows of the dbo.Computer table for LINQ to SQL, keyed by ComputerId, with two child
 * collections of ComputerOptionen and ComputerRechte rows whose ComputerId matches this one. Every
 * scalar setter follows the same sequence: compare, raise PropertyChanging, store the field, raise
 * PropertyChanged. An assignment of the current value therefore stays silent. The constructor
 * builds both EntitySets with attach and detach callbacks, which set or clear each child's
 * Computer back-reference as rows join or leave a collection.
 */
namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Computer")]
	public class Computer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every PropertyChanging event, so no argument object is
		/// allocated per change, and the event carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _ComputerId;

		private string _Bezeichnung;

		private string _Domainname;

		private EntitySet<ComputerOptionen> _ComputerOptionen;

		private EntitySet<ComputerRechte> _ComputerRechte;

		/// <summary>
		/// Returns the Bezeichnung column, which is still null on a newly constructed object until
		/// it is assigned.
		/// </summary>
		public override string ToString() => Bezeichnung;

		public Computer()
		{
			// The sets must exist before any load or Add, since the callbacks passed here keep
			// each child's Computer reference in step with its membership.
			this._ComputerOptionen = new EntitySet<ComputerOptionen>(new Action<ComputerOptionen>(this.attach_ComputerOptionen), new Action<ComputerOptionen>(this.detach_ComputerOptionen));
			this._ComputerRechte = new EntitySet<ComputerRechte>(new Action<ComputerRechte>(this.attach_ComputerRechte), new Action<ComputerRechte>(this.detach_ComputerRechte));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComputerId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ComputerId
		{
			get
			{
				return this._ComputerId;
			}
			set
			{
				// Comparing first means that assigning the current value again raises no events
				// and does not report the object as changed.
				if ((this._ComputerId != value))
				{
					// This is raised before the field is overwritten, so a listener can still read
					// the old value.
					this.SendPropertyChanging();
					this._ComputerId = value;
					this.SendPropertyChanged("ComputerId");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Domainname", DbType="NVarChar(250)")]
		public string Domainname
		{
			get
			{
				return this._Domainname;
			}
			set
			{
				if ((this._Domainname != value))
				{
					this.SendPropertyChanging();
					this._Domainname = value;
					this.SendPropertyChanged("Domainname");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerOptionen_Computer", Storage="_ComputerOptionen", OtherKey="ComputerId", DeleteRule="NO ACTION")]
		public EntitySet<ComputerOptionen> ComputerOptionen
		{
			get
			{
				return this._ComputerOptionen;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the EntitySet
				// instance, so the callbacks wired in the constructor stay in force.
				this._ComputerOptionen.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerRechte_Computer", Storage="_ComputerRechte", OtherKey="ComputerId", DeleteRule="NO ACTION")]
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
		/// The EntitySet calls this when a child is added. The parent first announces a change on
		/// itself, then points the child at this Computer.
		/// </summary>
		private void attach_ComputerOptionen(ComputerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Computer = this;
		}

		private void detach_ComputerOptionen(ComputerOptionen entity)
		{
			// This runs when a child leaves the set and clears the child's Computer reference, so
			// the removed row no longer points here.
			this.SendPropertyChanging();
			entity.Computer = null;
		}

		private void attach_ComputerRechte(ComputerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Computer = this;
		}

		private void detach_ComputerRechte(ComputerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Computer = null;
		}
	}
}
