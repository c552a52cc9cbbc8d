using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Rallerel.Bestellclient.App.Shared.Storage;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
	/// <summary>
	/// Saves, loads and looks up the user's own settings per customer and branch.
	/// </summary>
	public static class IKundendatenListHelper
	{
		/// <summary>
		/// Im Kundenliste wird das Kundendaten-Element gesucht, das den übergebenen Kunden repräsentiert
		/// </summary>
		/// <returns>Gefundene Kundendaten oder null, wenn nicht gefunden</returns>
		public static IKundendaten FindAdresse(this List<IKundendaten> kundenListe, int kundenId, int filialId)
		{
			foreach (IKundendaten kl in kundenListe)
			{
				// Only the first entry with a matching pair is returned; later duplicates are
				// never found.
				if (kl.KundenId == kundenId && kl.FilialId == filialId)
				{
					return kl;
				}
			}
			return null;
		}

		/// <summary>
		/// Speichert alle lokalen anwenderspezifischen Einstellungen zu Kunden
		/// Die Kunden werden als Liststeeinträge aus der KundenDatenVeraltereklasse an die Kundenliste übergeben
		/// </summary>
		public static bool SaveEigeneDaten(this List<IKundendaten> kundenListe, string lieferant)
		{
			List<KundenDatenLocalSettings> settingsListe = new List<KundenDatenLocalSettings>();
			KundenDatenLocalSettings settings;
			foreach (IKundendaten kl in kundenListe)
			{
				settings = new KundenDatenLocalSettings();
				settings.KundenId   = kl.KundenId;
				settings.FilialId   = kl.FilialId;
				settings.EigeneId	= kl.EigeneNummer;
				settings.EigeneKennung = kl.EigeneKennung;
				settings.AufwandsKonto = kl.Aufwandskonto;
				settingsListe.Add(settings);
			}

			// Each supplier gets its own subfolder under the user settings folder, created on
			// demand by both save and load.
			string filialDatei = Path.Combine(DefaultDirectories.UserSettingsDir, lieferant);
			if (!Directory.Exists(filialDatei))
			{
				Directory.CreateDirectory(filialDatei);
			}
			filialDatei = Path.Combine(filialDatei, "FilialSettings.config");
			try
			{
				if (File.Exists(filialDatei))
				{
					// The old file is deleted before writing, so if the write fails afterwards no
					// settings file is left and the method returns false.
					File.Delete(filialDatei);
				}
				using (TextWriter writer = new StreamWriter(filialDatei))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(List<KundenDatenLocalSettings>));
					serializer.Serialize(writer, settingsListe);
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Laden der lokalen anwenderspezifischen Kundendaten
		/// </summary>
		public static List<IKundendaten> LoadEigeneDaten(this List<IKundendaten> kundenListe, string lieferant)
		{
			string filialDatei = Path.Combine(DefaultDirectories.UserSettingsDir, lieferant);
			if (!Directory.Exists(filialDatei))
			{
				Directory.CreateDirectory(filialDatei);
			}
			filialDatei = Path.Combine(filialDatei, "FilialSettings.config");
			try
			{
				if (File.Exists(filialDatei))
				{
					using (TextReader reader = new StreamReader(filialDatei))
					{
						XmlSerializer serializer = new XmlSerializer(typeof(List<KundenDatenLocalSettings>));
						List<KundenDatenLocalSettings> settingsListe = (List<KundenDatenLocalSettings>)serializer.Deserialize(reader);
						// A missing or empty file leaves every entry unchanged.
						if (settingsListe != null && settingsListe.Count > 0)
						{
							KundenDatenLocalSettings settings;
							foreach (IKundendaten kl in kundenListe)
							{
								// Settings are matched by the customer and branch pair; entries
								// with no stored setting keep their current values.
								settings = settingsListe.FindSetting(kl.KundenId, kl.FilialId);
								if (settings != null)
								{
									kl.EigeneNummer = settings.EigeneId;
									kl.EigeneKennung = settings.EigeneKennung;
									kl.Aufwandskonto = settings.AufwandsKonto;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			// The same list is returned, changed in place; a read error is swallowed, so entries
			// may be only partly updated.
			return kundenListe;
		}

		/// <summary>
		/// Aus der Liste der lokalen Anwendereinstellungen wird der Liste jene gesucht, die den übergebenen Kunden repräsentiert
		/// </summary>
		/// <returns>Gefundene Kundendaten oder null, wenn nicht gefunden</returns>
		public static KundenDatenLocalSettings FindSetting(this List<KundenDatenLocalSettings> liste, int kundenId, int filialId)
		{
			foreach (KundenDatenLocalSettings kl in liste)
			{
				if (kl.KundenId == kundenId && kl.FilialId == filialId)
				{
					return kl;
				}
			}
			return null;
		}
	}
}
