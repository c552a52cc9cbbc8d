/*
 * Opens the HerkulesSys database for LINQ to SQL and exposes one Table property per mapped entity
 * class, from Programme through Terminals. Each property calls GetTable on this context, so every
 * query built from it runs on this context's connection and falls under its change tracking.
 */
namespace Rallerel.Herkules.Dal.HerkulesSys
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// DataContext der HerkulesSys-Datenbank. DalHerkulesSys legt je Thread eine Instanz an; die
	/// Tabellen sind die, die der DataAccessLayer abfragt.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="HerkulesSys")]
	public class HerkulesSys : DataContext
	{
		/// <summary>
		/// Built once and shared by all instances; AttributeMappingSource reads the Table, Column
		/// and Association attributes of the entity classes, so sharing it spares every new context
		/// from rereading them.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();

		/// <summary>
		/// Legt den Kontext für die Verbindungszeichenfolge an.
		/// </summary>
		public HerkulesSys(string connection) : base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Each property is a thin wrapper over GetTable and stores nothing in this class.
		/// </summary>
		public Table<Programme> Programme { get { return this.GetTable<Programme>(); } }

		public Table<Module> Module { get { return this.GetTable<Module>(); } }

		public Table<ProgrammModule> ProgrammModule { get { return this.GetTable<ProgrammModule>(); } }

		public Table<OptionsKategorien> OptionsKategorien { get { return this.GetTable<OptionsKategorien>(); } }

		public Table<RechteKategorien> RechteKategorien { get { return this.GetTable<RechteKategorien>(); } }

		public Table<Optionen> Optionen { get { return this.GetTable<Optionen>(); } }

		public Table<OptionsArt> OptionsArt { get { return this.GetTable<OptionsArt>(); } }

		public Table<ComputerOptionen> ComputerOptionen { get { return this.GetTable<ComputerOptionen>(); } }

		public Table<TerminalOptionen> TerminalOptionen { get { return this.GetTable<TerminalOptionen>(); } }

		public Table<BenutzerOptionen> BenutzerOptionen { get { return this.GetTable<BenutzerOptionen>(); } }

		public Table<FilialOptionen> FilialOptionen { get { return this.GetTable<FilialOptionen>(); } }

		public Table<Rechte> Rechte { get { return this.GetTable<Rechte>(); } }

		public Table<FilialRechte> FilialRechte { get { return this.GetTable<FilialRechte>(); } }

		public Table<ComputerRechte> ComputerRechte { get { return this.GetTable<ComputerRechte>(); } }

		public Table<TerminalRechte> TerminalRechte { get { return this.GetTable<TerminalRechte>(); } }

		public Table<BenutzergruppenRechte> BenutzergruppenRechte { get { return this.GetTable<BenutzergruppenRechte>(); } }

		public Table<BenutzerRechte> BenutzerRechte { get { return this.GetTable<BenutzerRechte>(); } }

		public Table<Filialen> Filialen { get { return this.GetTable<Filialen>(); } }

		/// <summary>
		/// Users loaded through this table belong to this context, so their child sets such as
		/// BenutzerRechte are loaded through the same connection.
		/// </summary>
		public Table<Benutzer> Benutzer { get { return this.GetTable<Benutzer>(); } }

		public Table<Benutzergruppen> Benutzergruppen { get { return this.GetTable<Benutzergruppen>(); } }

		public Table<Computer> Computer { get { return this.GetTable<Computer>(); } }

		public Table<Terminals> Terminals { get { return this.GetTable<Terminals>(); } }
	}
}
