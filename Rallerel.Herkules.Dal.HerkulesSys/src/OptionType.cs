namespace Rallerel.Herkules.Dal
{
	/// <summary>
	/// Art einer Option, wie sie in OptionsArt.OptionsArt gespeichert ist. Die Zahlen entsprechen
	/// SharedInterfaces.Options.OptionType (Global, Computer, Terminal, User), das der Kernel beim
	/// Schreiben in int umwandelt; eine globale Option gilt je Filiale.
	/// </summary>
	public enum OptionType
	{
		Filiale = 0,
		Computer = 1,
		Terminal = 2,
		Benutzer = 3
	}
}
