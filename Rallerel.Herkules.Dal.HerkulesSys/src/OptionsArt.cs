/*
 * Maps rows of dbo.OptionsArt, each holding an integer and a link to one Optionen row, with the
 * same hook-and-event sequence in every scalar setter. The parent is held both as the OptionenId
 * key and as the Optionen reference; setting the reference updates the key and the parent's
 * OptionsArt set, while the key setter refuses changes once the reference is in use.
 */
#pragma warning disable 1591

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OptionsArt")]
	public partial class OptionsArt : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _OptionsArtenId;
		
		private System.Guid _OptionenId;
		
		private int _OptionsArt1;
		
		private EntityRef<Optionen> _Optionen;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnOptionsArtenIdChanging(System.Guid value);
		partial void OnOptionsArtenIdChanged();
		partial void OnOptionenIdChanging(System.Guid value);
		partial void OnOptionenIdChanged();
		partial void OnOptionsArt1Changing(int value);
		partial void OnOptionsArt1Changed();
		#endregion

		public OptionsArt()
		{
			this._Optionen = default(EntityRef<Optionen>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionsArtenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid OptionsArtenId
		{
			get
			{
				return this._OptionsArtenId;
			}
			set
			{
				if ((this._OptionsArtenId != value))
				{
					this.OnOptionsArtenIdChanging(value);
					this.SendPropertyChanging();
					this._OptionsArtenId = value;
					this.SendPropertyChanged("OptionsArtenId");
					this.OnOptionsArtenIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionenId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid OptionenId
		{
			get
			{
				return this._OptionenId;
			}
			set
			{
				if ((this._OptionenId != value))
				{
					// Throws once the Optionen reference is loaded or assigned, since the
					// reference setter alone may then change the key; before that OptionenId can
					// be set freely, for example when a new row is built by id.
					if (this._Optionen.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnOptionenIdChanging(value);
					this.SendPropertyChanging();
					this._OptionenId = value;
					this.SendPropertyChanged("OptionenId");
					this.OnOptionenIdChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is named OptionsArt, but a C# member cannot share its enclosing type's name,
		/// so the property is OptionsArt1 and Name maps it back to the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="OptionsArt", Storage="_OptionsArt1", DbType="Int NOT NULL")]
		public int OptionsArt1
		{
			get
			{
				return this._OptionsArt1;
			}
			set
			{
				if ((this._OptionsArt1 != value))
				{
					this.OnOptionsArt1Changing(value);
					this.SendPropertyChanging();
					this._OptionsArt1 = value;
					this.SendPropertyChanged("OptionsArt1");
					this.OnOptionsArt1Changed();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_OptionsArt_Optionen", Storage="_Optionen", ThisKey="OptionenId", IsForeignKey=true)]
		public Optionen Optionen
		{
			get
			{
				return this._Optionen.Entity;
			}
			set
			{
				// Same ordering as the category setter in Optionen: the reference is nulled before
				// Remove and set before Add, because both calls re-enter this setter through the
				// parent's callbacks and must find no change there. The key is then copied from
				// the new parent, or reset to Guid.Empty when value is null.
				Optionen previousValue = this._Optionen.Entity;
				if (((previousValue != value) 
							|| (this._Optionen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Optionen.Entity = null;
						previousValue.OptionsArt.Remove(this);
					}
					this._Optionen.Entity = value;
					if ((value != null))
					{
						value.OptionsArt.Add(this);
						this._OptionenId = value.OptionenId;
					}
					else
					{
						this._OptionenId = default(System.Guid);
					}
					this.SendPropertyChanged("Optionen");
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
	}
}
#pragma warning restore 1591
