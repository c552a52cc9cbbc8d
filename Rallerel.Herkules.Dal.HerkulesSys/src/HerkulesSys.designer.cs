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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Programme")]
	public class Programme : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ProgrammId;
		
		private string _Bezeichnung;
		
		private EntitySet<BenutzergruppenRechte> _BenutzergruppenRechte;
		
		private EntitySet<BenutzerOptionen> _BenutzerOptionen;
		
		private EntitySet<BenutzerProgrammAbfragen> _BenutzerProgrammAbfragen;
		
		private EntitySet<BenutzerRechte> _BenutzerRechte;
		
		private EntitySet<ComputerOptionen> _ComputerOptionen;
		
		private EntitySet<ComputerRechte> _ComputerRechte;
		
		private EntitySet<FilialOptionen> _FilialOptionen;
		
		private EntitySet<FilialRechte> _FilialRechte;
		
		private EntitySet<ProgrammModule> _ProgrammModule;
		
		private EntitySet<TerminalOptionen> _TerminalOptionen;
		
		private EntitySet<TerminalRechte> _TerminalRechte;
		
		public Programme()
		{
			this._BenutzergruppenRechte = new EntitySet<BenutzergruppenRechte>(new Action<BenutzergruppenRechte>(this.attach_BenutzergruppenRechte), new Action<BenutzergruppenRechte>(this.detach_BenutzergruppenRechte));
			this._BenutzerOptionen = new EntitySet<BenutzerOptionen>(new Action<BenutzerOptionen>(this.attach_BenutzerOptionen), new Action<BenutzerOptionen>(this.detach_BenutzerOptionen));
			this._BenutzerProgrammAbfragen = new EntitySet<BenutzerProgrammAbfragen>(new Action<BenutzerProgrammAbfragen>(this.attach_BenutzerProgrammAbfragen), new Action<BenutzerProgrammAbfragen>(this.detach_BenutzerProgrammAbfragen));
			this._BenutzerRechte = new EntitySet<BenutzerRechte>(new Action<BenutzerRechte>(this.attach_BenutzerRechte), new Action<BenutzerRechte>(this.detach_BenutzerRechte));
			this._ComputerOptionen = new EntitySet<ComputerOptionen>(new Action<ComputerOptionen>(this.attach_ComputerOptionen), new Action<ComputerOptionen>(this.detach_ComputerOptionen));
			this._ComputerRechte = new EntitySet<ComputerRechte>(new Action<ComputerRechte>(this.attach_ComputerRechte), new Action<ComputerRechte>(this.detach_ComputerRechte));
			this._FilialOptionen = new EntitySet<FilialOptionen>(new Action<FilialOptionen>(this.attach_FilialOptionen), new Action<FilialOptionen>(this.detach_FilialOptionen));
			this._FilialRechte = new EntitySet<FilialRechte>(new Action<FilialRechte>(this.attach_FilialRechte), new Action<FilialRechte>(this.detach_FilialRechte));
			this._ProgrammModule = new EntitySet<ProgrammModule>(new Action<ProgrammModule>(this.attach_ProgrammModule), new Action<ProgrammModule>(this.detach_ProgrammModule));
			this._TerminalOptionen = new EntitySet<TerminalOptionen>(new Action<TerminalOptionen>(this.attach_TerminalOptionen), new Action<TerminalOptionen>(this.detach_TerminalOptionen));
			this._TerminalRechte = new EntitySet<TerminalRechte>(new Action<TerminalRechte>(this.attach_TerminalRechte), new Action<TerminalRechte>(this.detach_TerminalRechte));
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
					this.SendPropertyChanging();
					this._ProgrammId = value;
					this.SendPropertyChanged("ProgrammId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bezeichnung", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzergruppenRechte_Programme", Storage="_BenutzergruppenRechte", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerOptionen_Programme", Storage="_BenutzerOptionen", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
		public EntitySet<BenutzerOptionen> BenutzerOptionen
		{
			get
			{
				return this._BenutzerOptionen;
			}
			set
			{
				this._BenutzerOptionen.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerProgrammAbfragen_Programme", Storage="_BenutzerProgrammAbfragen", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BenutzerRechte_Programme", Storage="_BenutzerRechte", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerOptionen_Programme", Storage="_ComputerOptionen", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
		public EntitySet<ComputerOptionen> ComputerOptionen
		{
			get
			{
				return this._ComputerOptionen;
			}
			set
			{
				this._ComputerOptionen.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ComputerRechte_Programme", Storage="_ComputerRechte", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialOptionen_Programme", Storage="_FilialOptionen", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_FilialRechte_Programme", Storage="_FilialRechte", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ProgrammModule_Programme", Storage="_ProgrammModule", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
		public EntitySet<ProgrammModule> ProgrammModule
		{
			get
			{
				return this._ProgrammModule;
			}
			set
			{
				this._ProgrammModule.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalOptionen_Programme", Storage="_TerminalOptionen", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TerminalRechte_Programme", Storage="_TerminalRechte", OtherKey="ProgrammId", DeleteRule="NO ACTION")]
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
		
		private void attach_BenutzergruppenRechte(BenutzergruppenRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_BenutzergruppenRechte(BenutzergruppenRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_BenutzerOptionen(BenutzerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_BenutzerOptionen(BenutzerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_BenutzerProgrammAbfragen(BenutzerProgrammAbfragen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_BenutzerProgrammAbfragen(BenutzerProgrammAbfragen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_BenutzerRechte(BenutzerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_BenutzerRechte(BenutzerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_ComputerOptionen(ComputerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_ComputerOptionen(ComputerOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_ComputerRechte(ComputerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_ComputerRechte(ComputerRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_FilialOptionen(FilialOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_FilialOptionen(FilialOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_FilialRechte(FilialRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_FilialRechte(FilialRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_ProgrammModule(ProgrammModule entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_ProgrammModule(ProgrammModule entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_TerminalOptionen(TerminalOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_TerminalOptionen(TerminalOptionen entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
		
		private void attach_TerminalRechte(TerminalRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = this;
		}
		
		private void detach_TerminalRechte(TerminalRechte entity)
		{
			this.SendPropertyChanging();
			entity.Programme = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProgrammModule")]
	public class ProgrammModule : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ProgrammId;
		
		private System.Guid _ModulId;
		
		private EntityRef<Module> _Module;
		
		private EntityRef<Programme> _Programme;
		
		public ProgrammModule()
		{
			this._Module = default(EntityRef<Module>);
			this._Programme = default(EntityRef<Programme>);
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
					this.SendPropertyChanging();
					this._ProgrammId = value;
					this.SendPropertyChanged("ProgrammId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModulId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ModulId
		{
			get
			{
				return this._ModulId;
			}
			set
			{
				if ((this._ModulId != value))
				{
					if (this._Module.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ModulId = value;
					this.SendPropertyChanged("ModulId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ProgrammModule_Module", Storage="_Module", ThisKey="ModulId", IsForeignKey=true)]
		public Module Module
		{
			get
			{
				return this._Module.Entity;
			}
			set
			{
				Module previousValue = this._Module.Entity;
				if (((previousValue != value) 
							|| (this._Module.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Module.Entity = null;
						previousValue.ProgrammModule.Remove(this);
					}
					this._Module.Entity = value;
					if ((value != null))
					{
						value.ProgrammModule.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ProgrammModule_Programme", Storage="_Programme", ThisKey="ProgrammId", IsForeignKey=true)]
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
						previousValue.ProgrammModule.Remove(this);
					}
					this._Programme.Entity = value;
					if ((value != null))
					{
						value.ProgrammModule.Add(this);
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
