/*
 * Three LINQ to SQL entity classes map the dbo.ComputerRechte, dbo.FilialOptionen and
 * dbo.FilialRechte tables. Each row is keyed by three Guid columns, and each of those columns is
 * also the foreign key of one parent association. Scalar setters do nothing on an equal value;
 * otherwise they call a partial hook, raise PropertyChanging, store the value, raise
 * PropertyChanged and call a second hook. Association setters move the row from the old parent's
 * child collection to the new one and copy the new parent's key into the key field, so the
 * reference, the key and both collections stay in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Rallerel.Herkules.Dal.HerkulesSys
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComputerRechte")]
	public partial class ComputerRechte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object is used for every PropertyChanging raise. Its property name
		/// is empty, so a listener learns only that some property of this row is about to change,
		/// not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The Computer association setter writes this key field directly. That skips the guard in
		/// the ComputerId setter and raises no "ComputerId" notification.
		/// </summary>
		private System.Guid _ComputerId;
		
		private System.Guid _RechteId;
		
		private bool _IstErlaubt;
		
		private bool _IstVerweigert;
		
		/// <summary>
		/// Nothing in this class assigns this field, so a new instance holds DateTime.MinValue
		/// until a caller sets UpdateDatum. That value lies outside the range of the SQL datetime
		/// column type.
		/// </summary>
		private System.DateTime _UpdateDatum;
		
		private bool _Archiv;
		
		private System.Guid _ProgrammId;
		
		/// <summary>
		/// This reference holds the Computer parent once it is loaded or assigned. Its
		/// HasLoadedOrAssignedValue flag decides whether ComputerId may still be set directly.
		/// </summary>
		private EntityRef<Computer> _Computer;
		
		private EntityRef<Programme> _Programme;
		
		private EntityRef<Rechte> _Rechte;
		
    #region Erweiterbarkeitsmethoden definieren
    /// <summary>
    /// These partial declarations are optional extension points. If no other part of the class
    /// implements one, C# drops the method together with every call to it.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// The hook names use a lowercase letter after "On" (OncomputerIdChanging, OnrechteIdChanging,
    /// OnprogrammIdChanging) while the properties are capitalised. An implementing part must use
    /// these exact spellings, or it declares a new method that is never called.
    /// </summary>
    partial void OncomputerIdChanging(System.Guid value);
    partial void OncomputerIdChanged();
    partial void OnrechteIdChanging(System.Guid value);
    partial void OnrechteIdChanged();
    partial void OnIstErlaubtChanging(bool value);
    partial void OnIstErlaubtChanged();
    partial void OnIstVerweigertChanging(bool value);
    partial void OnIstVerweigertChanged();
    partial void OnUpdateDatumChanging(System.DateTime value);
    partial void OnUpdateDatumChanged();
    partial void OnArchivChanging(bool value);
    partial void OnArchivChanged();
    partial void OnprogrammIdChanging(System.Guid value);
    partial void OnprogrammIdChanged();
    #endregion
		
		/// <summary>
		/// A default EntityRef has no entity and no deferred source, and its
		/// HasLoadedOrAssignedValue is false. A new row therefore accepts direct key assignments
		/// until an association is set. OnCreated runs last so an implementation sees the
		/// initialised references.
		/// </summary>
		public ComputerRechte()
		{
			this._Computer = default(EntityRef<Computer>);
			this._Programme = default(EntityRef<Programme>);
			this._Rechte = default(EntityRef<Rechte>);
			OnCreated();
		}
		
		/// <summary>
		/// ComputerId is one of three primary-key columns, together with RechteId and ProgrammId. A
		/// row is identified only by the combination of all three.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComputerId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ComputerId
		{
			get
			{
				return this._ComputerId;
			}
			set
			{
				// An equal value returns at once, so no events fire and the change tracker records
				// nothing.
				if ((this._ComputerId != value))
				{
					// After row.Computer = c has been assigned, or the parent has been loaded, the
					// key belongs to that reference. Setting a different ComputerId then throws
					// ForeignKeyReferenceAlreadyHasValueException. To move the row, assign
					// row.Computer = c2 instead, which also updates the key.
					if (this._Computer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncomputerIdChanging(value);
					// The Changing event must come before the store. LINQ to SQL takes its
					// snapshot of the original values on this event, so storing first would lose
					// the old key.
					this.SendPropertyChanging();
					this._ComputerId = value;
					this.SendPropertyChanged("ComputerId");
					this.OncomputerIdChanged();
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
					// RechteId is guarded by the Rechte reference in the same way ComputerId is
					// guarded by Computer.
					if (this._Rechte.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnrechteIdChanging(value);
					this.SendPropertyChanging();
					this._RechteId = value;
					this.SendPropertyChanged("RechteId");
					this.OnrechteIdChanged();
				}
			}
		}
		
		/// <summary>
		/// IstErlaubt and IstVerweigert are separate NOT NULL bit columns. No code here stops both
		/// from being true, or both false, at the same time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstErlaubt", DbType="Bit NOT NULL")]
		public bool IstErlaubt
		{
			get
			{
				return this._IstErlaubt;
			}
			set
			{
				if ((this._IstErlaubt != value))
				{
					this.OnIstErlaubtChanging(value);
					this.SendPropertyChanging();
					this._IstErlaubt = value;
					this.SendPropertyChanged("IstErlaubt");
					this.OnIstErlaubtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstVerweigert", DbType="Bit NOT NULL")]
		public bool IstVerweigert
		{
			get
			{
				return this._IstVerweigert;
			}
			set
			{
				if ((this._IstVerweigert != value))
				{
					this.OnIstVerweigertChanging(value);
					this.SendPropertyChanging();
					this._IstVerweigert = value;
					this.SendPropertyChanged("IstVerweigert");
					this.OnIstVerweigertChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts any DateTime, including DateTime.MinValue, without checking it
		/// against the database column's range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDatum", DbType="DateTime NOT NULL")]
		public System.DateTime UpdateDatum
		{
			get
			{
				return this._UpdateDatum;
			}
			set
			{
				if ((this._UpdateDatum != value))
				{
					this.OnUpdateDatumChanging(value);
					this.SendPropertyChanging();
					this._UpdateDatum = value;
					this.SendPropertyChanged("UpdateDatum");
					this.OnUpdateDatumChanged();
				}
			}
		}
		
		/// <summary>
		/// Archiv is a plain bit column. Changing it goes through the same notify sequence and has
		/// no effect on the associations.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Archiv", DbType="Bit NOT NULL")]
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
					this.OnArchivChanging(value);
					this.SendPropertyChanging();
					this._Archiv = value;
					this.SendPropertyChanged("Archiv");
					this.OnArchivChanged();
				}
			}
		}
		
		/// <summary>
		/// ProgrammId is the third key part and is guarded by the Programme reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProgrammId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ProgrammId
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
					this.OnprogrammIdChanging(value);
					this.SendPropertyChanging();
					this._ProgrammId = value;
					this.SendPropertyChanged("ProgrammId");
					this.OnprogrammIdChanged();
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as the holder of the key: ThisKey names ComputerId as the
		/// local column that points at the Computer parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerRechte_Computer", Storage="_Computer", ThisKey="ComputerId", IsForeignKey=true)]
		public Computer Computer
		{
			get
			{
				return this._Computer.Entity;
			}
			set
			{
				// Reading Entity can load the parent from the database if a deferred source is
				// attached.
				Computer previousValue = this._Computer.Entity;
				// The body also runs when both values are equal but nothing has been loaded or
				// assigned. On a fresh row, assigning null therefore marks the reference as
				// assigned and resets ComputerId to Guid.Empty, and a later direct ComputerId
				// change then throws.
				if (((previousValue != value) 
							|| (this._Computer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If removing the row from the old
						// parent's collection leads back into this setter, previousValue reads
						// null and the detach is not repeated.
						this._Computer.Entity = null;
						previousValue.ComputerRechte.Remove(this);
					}
					this._Computer.Entity = value;
					if ((value != null))
					{
						// The row joins the new parent's ComputerRechte collection first, and then
						// the parent's ComputerId is copied into the key field. Only the
						// "Computer" notification is raised, not "ComputerId".
						value.ComputerRechte.Add(this);
						this._ComputerId = value.ComputerId;
					}
					else
					{
						// A null parent leaves Guid.Empty in a NOT NULL primary-key column. The
						// row then keeps that empty key part until a new parent is assigned.
						this._ComputerId = default(System.Guid);
					}
					this.SendPropertyChanged("Computer");
				}
			}
		}
		
		/// <summary>
		/// This setter follows the same steps as Computer, but on the Programme side the child
		/// collection is also named ComputerRechte.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerRechte_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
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
						previousValue.ComputerRechte.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.ComputerRechte.Add(this);
						// The key is copied from the parent's ProgrammId, so the key part changes
						// without passing the ProgrammId setter's guard.
						this._ProgrammId = value.ProgrammId;
					}
					else
					{
						this._ProgrammId = default(System.Guid);
					}
					this.SendPropertyChanged("Programme");
				}
			}
		}
		
		/// <summary>
		/// This association keeps RechteId and the Rechte parent's ComputerRechte collection in
		/// step, using the same detach-then-attach order.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerRechte_Rechte", Storage="_Rechte", ThisKey="RechteId", IsForeignKey=true)]
		public Rechte Rechte
		{
			get
			{
				return this._Rechte.Entity;
			}
			set
			{
				Rechte previousValue = this._Rechte.Entity;
				if (((previousValue != value) 
							|| (this._Rechte.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rechte.Entity = null;
						previousValue.ComputerRechte.Remove(this);
					}
					this._Rechte.Entity = value;
					if ((value != null))
					{
						value.ComputerRechte.Add(this);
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
		
		/// <summary>
		/// The DataContext subscribes to PropertyChanging for change tracking. Other listeners may
		/// subscribe to either event as well.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is virtual, so a derived class can intercept every change notification. It
		/// reuses the shared empty-name argument instead of allocating one per call.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object carrying the name is created on each call. Association setters
		/// pass the association name, for example "Computer", and never the key name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FilialOptionen")]
	public partial class FilialOptionen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The shared empty-name argument here serves FilialOptionen in the same way as in
		/// ComputerRechte.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The name differs between the two sides: this key is FilialId, but the association setter
		/// fills it from the parent's FilialenId.
		/// </summary>
		private System.Guid _FilialId;
		
		private System.Guid _OptionenId;
		
		/// <summary>
		/// This field is null on a new instance, although the column is NOT NULL and CanBeNull is
		/// false. A value must be assigned before the row is inserted.
		/// </summary>
		private string _Wert;
		
		private System.DateTime _UpdateDatum;
		
		private bool _Archiv;
		
		private System.Guid _ProgrammId;
		
		private EntityRef<Filialen> _Filialen;
		
		private EntityRef<Optionen> _Optionen;
		
		private EntityRef<Programme> _Programme;
		
    #region Erweiterbarkeitsmethoden definieren
    /// <summary>
    /// OnFilialIdChanging and OnOptionenIdChanging are capitalised, while OnprogrammIdChanging is
    /// not. An implementing part must copy each spelling exactly.
    /// </summary>
    partial void OnCreated();
    partial void OnFilialIdChanging(System.Guid value);
    partial void OnFilialIdChanged();
    partial void OnOptionenIdChanging(System.Guid value);
    partial void OnOptionenIdChanged();
    partial void OnWertChanging(string value);
    partial void OnWertChanged();
    partial void OnUpdateDatumChanging(System.DateTime value);
    partial void OnUpdateDatumChanged();
    partial void OnArchivChanging(bool value);
    partial void OnArchivChanged();
    partial void OnprogrammIdChanging(System.Guid value);
    partial void OnprogrammIdChanged();
    #endregion
		
		public FilialOptionen()
		{
			this._Filialen = default(EntityRef<Filialen>);
			this._Optionen = default(EntityRef<Optionen>);
			this._Programme = default(EntityRef<Programme>);
			OnCreated();
		}
		
		/// <summary>
		/// FilialId, OptionenId and ProgrammId together form the primary key. Each of them can
		/// change directly only while its association is unloaded and unassigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilialId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid FilialId
		{
			get
			{
				return this._FilialId;
			}
			set
			{
				if ((this._FilialId != value))
				{
					if (this._Filialen.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFilialIdChanging(value);
					this.SendPropertyChanging();
					this._FilialId = value;
					this.SendPropertyChanged("FilialId");
					this.OnFilialIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionenId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
		/// UpdateCheck.Never leaves Wert out of the optimistic concurrency check. A concurrent
		/// change to Wert alone therefore raises no conflict when this row is updated, while the
		/// other columns keep the default check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wert", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Wert
		{
			get
			{
				return this._Wert;
			}
			set
			{
				// C# string inequality compares content. Assigning an equal string held in a
				// different object fires nothing, while null and an empty string count as
				// different values.
				if ((this._Wert != value))
				{
					this.OnWertChanging(value);
					this.SendPropertyChanging();
					this._Wert = value;
					this.SendPropertyChanged("Wert");
					this.OnWertChanged();
				}
			}
		}
		
		/// <summary>
		/// As in ComputerRechte, no code in this class sets UpdateDatum, so its value comes from
		/// whoever saves the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDatum", DbType="DateTime NOT NULL")]
		public System.DateTime UpdateDatum
		{
			get
			{
				return this._UpdateDatum;
			}
			set
			{
				if ((this._UpdateDatum != value))
				{
					this.OnUpdateDatumChanging(value);
					this.SendPropertyChanging();
					this._UpdateDatum = value;
					this.SendPropertyChanged("UpdateDatum");
					this.OnUpdateDatumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Archiv", DbType="Bit NOT NULL")]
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
					this.OnArchivChanging(value);
					this.SendPropertyChanging();
					this._Archiv = value;
					this.SendPropertyChanged("Archiv");
					this.OnArchivChanged();
				}
			}
		}
		
		/// <summary>
		/// The ProgrammId guard reads the Programme reference, which the Programme association
		/// setter also writes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProgrammId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ProgrammId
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
					this.OnprogrammIdChanging(value);
					this.SendPropertyChanging();
					this._ProgrammId = value;
					this.SendPropertyChanged("ProgrammId");
					this.OnprogrammIdChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey is FilialId, which is the column filled by this setter at the key copy below.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialOptionen_Filialen", Storage="_Filialen", ThisKey="FilialId", IsForeignKey=true)]
		public Filialen Filialen
		{
			get
			{
				return this._Filialen.Entity;
			}
			set
			{
				Filialen previousValue = this._Filialen.Entity;
				if (((previousValue != value) 
							|| (this._Filialen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Filialen.Entity = null;
						// The old Filialen parent loses this row from its FilialOptionen
						// collection before the new parent is attached.
						previousValue.FilialOptionen.Remove(this);
					}
					this._Filialen.Entity = value;
					if ((value != null))
					{
						value.FilialOptionen.Add(this);
						// The key comes from FilialenId on the parent, a name that differs from
						// the local FilialId.
						this._FilialId = value.FilialenId;
					}
					else
					{
						this._FilialId = default(System.Guid);
					}
					this.SendPropertyChanged("Filialen");
				}
			}
		}
		
		/// <summary>
		/// This association owns OptionenId and keeps the Optionen parent's FilialOptionen
		/// collection in step with it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialOptionen_Optionen", Storage="_Optionen", ThisKey="OptionenId", IsForeignKey=true)]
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
						previousValue.FilialOptionen.Remove(this);
					}
					this._Optionen.Entity = value;
					if ((value != null))
					{
						value.FilialOptionen.Add(this);
						// OptionenId is copied from the new parent without passing through the
						// OptionenId setter.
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
		
		/// <summary>
		/// This setter links the row to Programme through its FilialOptionen collection, the same
		/// collection name used on the other parents.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialOptionen_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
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
						previousValue.FilialOptionen.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.FilialOptionen.Add(this);
						this._ProgrammId = value.ProgrammId;
					}
					else
					{
						// Clearing the parent resets ProgrammId to Guid.Empty, in the same way the
						// other associations reset their keys.
						this._ProgrammId = default(System.Guid);
					}
					this.SendPropertyChanged("Programme");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method passes the shared empty-name argument, as in ComputerRechte.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The property name passed in reaches listeners, for example "Wert" or "Optionen".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FilialRechte")]
	public partial class FilialRechte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// FilialRechte has the same shape as ComputerRechte, with a Filialen parent in place of
		/// the Computer parent.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Here the key is spelled Filialenid, with a lowercase "id". The property, the hook names
		/// and ThisKey="Filialenid" on the association all depend on this exact spelling.
		/// </summary>
		private System.Guid _Filialenid;
		
		private System.Guid _RechteId;
		
		private bool _IstErlaubt;
		
		private bool _IstVerweigert;
		
		private System.DateTime _UpdateDatum;
		
		private bool _Archiv;
		
		private System.Guid _ProgrammId;
		
		private EntityRef<Filialen> _Filialen;
		
		private EntityRef<Programme> _Programme;
		
		private EntityRef<Rechte> _Rechte;
		
    #region Erweiterbarkeitsmethoden definieren
    partial void OnCreated();
    /// <summary>
    /// The hook OnFilialenidChanging follows the lowercase spelling of the property, while
    /// OnrechteIdChanging and OnprogrammIdChanging lowercase the letter after "On".
    /// </summary>
    partial void OnFilialenidChanging(System.Guid value);
    partial void OnFilialenidChanged();
    partial void OnrechteIdChanging(System.Guid value);
    partial void OnrechteIdChanged();
    partial void OnIstErlaubtChanging(bool value);
    partial void OnIstErlaubtChanged();
    partial void OnIstVerweigertChanging(bool value);
    partial void OnIstVerweigertChanged();
    partial void OnUpdateDatumChanging(System.DateTime value);
    partial void OnUpdateDatumChanged();
    partial void OnArchivChanging(bool value);
    partial void OnArchivChanged();
    partial void OnprogrammIdChanging(System.Guid value);
    partial void OnprogrammIdChanged();
    #endregion
		
		public FilialRechte()
		{
			this._Filialen = default(EntityRef<Filialen>);
			this._Programme = default(EntityRef<Programme>);
			this._Rechte = default(EntityRef<Rechte>);
			OnCreated();
		}
		
		/// <summary>
		/// Filialenid, RechteId and ProgrammId together form the composite primary key of
		/// FilialRechte.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Filialenid", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Filialenid
		{
			get
			{
				return this._Filialenid;
			}
			set
			{
				if ((this._Filialenid != value))
				{
					// Direct changes are refused once Filialen is loaded or assigned. Move the row
					// by assigning Filialen instead.
					if (this._Filialen.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFilialenidChanging(value);
					this.SendPropertyChanging();
					this._Filialenid = value;
					this.SendPropertyChanged("Filialenid");
					this.OnFilialenidChanged();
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
					this.OnrechteIdChanging(value);
					this.SendPropertyChanging();
					this._RechteId = value;
					this.SendPropertyChanged("RechteId");
					this.OnrechteIdChanged();
				}
			}
		}
		
		/// <summary>
		/// As in ComputerRechte, IstErlaubt and IstVerweigert are stored independently, and no rule
		/// between the two is enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstErlaubt", DbType="Bit NOT NULL")]
		public bool IstErlaubt
		{
			get
			{
				return this._IstErlaubt;
			}
			set
			{
				if ((this._IstErlaubt != value))
				{
					this.OnIstErlaubtChanging(value);
					this.SendPropertyChanging();
					this._IstErlaubt = value;
					this.SendPropertyChanged("IstErlaubt");
					this.OnIstErlaubtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IstVerweigert", DbType="Bit NOT NULL")]
		public bool IstVerweigert
		{
			get
			{
				return this._IstVerweigert;
			}
			set
			{
				if ((this._IstVerweigert != value))
				{
					this.OnIstVerweigertChanging(value);
					this.SendPropertyChanging();
					this._IstVerweigert = value;
					this.SendPropertyChanged("IstVerweigert");
					this.OnIstVerweigertChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDatum", DbType="DateTime NOT NULL")]
		public System.DateTime UpdateDatum
		{
			get
			{
				return this._UpdateDatum;
			}
			set
			{
				if ((this._UpdateDatum != value))
				{
					this.OnUpdateDatumChanging(value);
					this.SendPropertyChanging();
					this._UpdateDatum = value;
					this.SendPropertyChanged("UpdateDatum");
					this.OnUpdateDatumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Archiv", DbType="Bit NOT NULL")]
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
					this.OnArchivChanging(value);
					this.SendPropertyChanging();
					this._Archiv = value;
					this.SendPropertyChanged("Archiv");
					this.OnArchivChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProgrammId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ProgrammId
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
					this.OnprogrammIdChanging(value);
					this.SendPropertyChanging();
					this._ProgrammId = value;
					this.SendPropertyChanged("ProgrammId");
					this.OnprogrammIdChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey names Filialenid, which must match the key property's exact spelling for the
		/// mapping to bind.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialRechte_Filialen", Storage="_Filialen", ThisKey="Filialenid", IsForeignKey=true)]
		public Filialen Filialen
		{
			get
			{
				return this._Filialen.Entity;
			}
			set
			{
				Filialen previousValue = this._Filialen.Entity;
				if (((previousValue != value) 
							|| (this._Filialen.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Filialen.Entity = null;
						// The row is removed from the old parent's FilialRechte collection after
						// the reference is cleared.
						previousValue.FilialRechte.Remove(this);
					}
					this._Filialen.Entity = value;
					if ((value != null))
					{
						value.FilialRechte.Add(this);
						// The parent exposes FilialenId, which is copied into the local Filialenid
						// field.
						this._Filialenid = value.FilialenId;
					}
					else
					{
						this._Filialenid = default(System.Guid);
					}
					this.SendPropertyChanged("Filialen");
				}
			}
		}
		
		/// <summary>
		/// The Programme association here updates Programme's FilialRechte collection, not its
		/// FilialOptionen.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialRechte_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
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
						previousValue.FilialRechte.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.FilialRechte.Add(this);
						this._ProgrammId = value.ProgrammId;
					}
					else
					{
						this._ProgrammId = default(System.Guid);
					}
					this.SendPropertyChanged("Programme");
				}
			}
		}
		
		/// <summary>
		/// The Rechte association keeps RechteId and the parent's FilialRechte collection
		/// consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialRechte_Rechte", Storage="_Rechte", ThisKey="RechteId", IsForeignKey=true)]
		public Rechte Rechte
		{
			get
			{
				return this._Rechte.Entity;
			}
			set
			{
				Rechte previousValue = this._Rechte.Entity;
				if (((previousValue != value) 
							|| (this._Rechte.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rechte.Entity = null;
						previousValue.FilialRechte.Remove(this);
					}
					this._Rechte.Entity = value;
					if ((value != null))
					{
						value.FilialRechte.Add(this);
						// RechteId is taken from the new parent, and only the "Rechte" change is
						// announced.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The shared empty-name argument is reused here for every FilialRechte change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Listeners receive the property name, for example "Filialen" after a parent change.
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
#pragma warning restore 1591
