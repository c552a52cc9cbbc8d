/*
 * Maps rows of dbo.OptionsKategorien, which form a tree: a category may point to a parent through
 * the nullable ElternKategorieId and lists its children in Kategorien, and it also holds the
 * Optionen that reference it. ElternKategorie and Kategorien are the two ends of one
 * self-referencing association, so setting a child's ElternKategorie adds it to the parent's
 * Kategorien, and adding to Kategorien sets the child's ElternKategorie through attach_Kategorien.
 * Scalar setters use the same hook-and-event sequence as the other entities.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OptionsKategorien")]
	public partial class OptionsKategorien : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _KategorienId;
		
		private string _Bezeichnung;
		
		/// <summary>
		/// Null marks a category without a parent, a root of the tree.
		/// </summary>
		private System.Nullable<System.Guid> _ElternKategorieId;
		
		private EntitySet<Optionen> _Optionen;
		
		/// <summary>
		/// This field and _Kategorien are the two ends of FK_OptionsKategorien_OptionsKategorien:
		/// this one the parent, _Kategorien the children found by their ElternKategorieId.
		/// </summary>
		private EntityRef<OptionsKategorien> _ElternKategorie;
		
		private EntitySet<OptionsKategorien> _Kategorien;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnKategorienIdChanging(System.Guid value);
		partial void OnKategorienIdChanged();
		partial void OnBezeichnungChanging(string value);
		partial void OnBezeichnungChanged();
		partial void OnElternKategorieIdChanging(System.Nullable<System.Guid> value);
		partial void OnElternKategorieIdChanged();
		#endregion

		public OptionsKategorien()
		{
			this._Optionen = new EntitySet<Optionen>(new Action<Optionen>(this.attach_Optionen), new Action<Optionen>(this.detach_Optionen));
			this._ElternKategorie = default(EntityRef<OptionsKategorien>);
			this._Kategorien = new EntitySet<OptionsKategorien>(new Action<OptionsKategorien>(this.attach_Kategorien), new Action<OptionsKategorien>(this.detach_Kategorien));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KategorienId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.OnKategorienIdChanging(value);
					this.SendPropertyChanging();
					this._KategorienId = value;
					this.SendPropertyChanged("KategorienId");
					this.OnKategorienIdChanged();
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
					this.OnBezeichnungChanging(value);
					this.SendPropertyChanging();
					this._Bezeichnung = value;
					this.SendPropertyChanged("Bezeichnung");
					this.OnBezeichnungChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElternKategorieId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ElternKategorieId
		{
			get
			{
				return this._ElternKategorieId;
			}
			set
			{
				// The lifted != treats null and a Guid as different, so moving between no parent
				// and a parent counts as a change; once ElternKategorie is loaded or assigned the
				// id may only change through it.
				if ((this._ElternKategorieId != value))
				{
					if (this._ElternKategorie.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnElternKategorieIdChanging(value);
					this.SendPropertyChanging();
					this._ElternKategorieId = value;
					this.SendPropertyChanged("ElternKategorieId");
					this.OnElternKategorieIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Optionen_OptionsKategorien", Storage="_Optionen", OtherKey="KategorienId", DeleteRule="NO ACTION")]
		public EntitySet<Optionen> Optionen
		{
			get
			{
				return this._Optionen;
			}
			set
			{
				this._Optionen.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_OptionsKategorien_OptionsKategorien", Storage="_ElternKategorie", ThisKey="ElternKategorieId", IsForeignKey=true)]
		public OptionsKategorien ElternKategorie
		{
			get
			{
				return this._ElternKategorie.Entity;
			}
			set
			{
				OptionsKategorien previousValue = this._ElternKategorie.Entity;
				if (((previousValue != value) 
							|| (this._ElternKategorie.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old parent's Kategorien.Remove calls detach_Kategorien, which re-enters
					// this setter with null; clearing the reference first makes that call a no-op.
					// Likewise the new reference is stored before value.Kategorien.Add, whose
					// attach_Kategorien sets it again.
					if ((previousValue != null))
					{
						this._ElternKategorie.Entity = null;
						previousValue.Kategorien.Remove(this);
					}
					this._ElternKategorie.Entity = value;
					if ((value != null))
					{
						value.Kategorien.Add(this);
						this._ElternKategorieId = value.KategorienId;
					}
					else
					{
						// Without a parent the key becomes null rather than Guid.Empty, because
						// the column is nullable.
						this._ElternKategorieId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("ElternKategorie");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_OptionsKategorien_OptionsKategorien", Storage="_Kategorien", OtherKey="ElternKategorieId", DeleteRule="NO ACTION")]
		public EntitySet<OptionsKategorien> Kategorien
		{
			get
			{
				return this._Kategorien;
			}
			set
			{
				this._Kategorien.Assign(value);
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
		/// Runs as options are added to or removed from Optionen; setting the option's
		/// OptionsKategorien also moves its KategorienId to this category's id, or to Guid.Empty in
		/// detach_Optionen.
		/// </summary>
		private void attach_Optionen(Optionen entity)
		{
			this.SendPropertyChanging();
			entity.OptionsKategorien = this;
		}
		
		private void detach_Optionen(Optionen entity)
		{
			this.SendPropertyChanging();
			entity.OptionsKategorien = null;
		}
		
		/// <summary>
		/// Keep the tree consistent when children enter or leave Kategorien: the child's
		/// ElternKategorie, and with it ElternKategorieId, follows this category or becomes null.
		/// </summary>
		private void attach_Kategorien(OptionsKategorien entity)
		{
			this.SendPropertyChanging();
			entity.ElternKategorie = this;
		}
		
		private void detach_Kategorien(OptionsKategorien entity)
		{
			this.SendPropertyChanging();
			entity.ElternKategorie = null;
		}
	}
}
#pragma warning restore 1591
