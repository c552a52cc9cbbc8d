/*
 * Keeps the EigeneNummer, EigeneKennung and Aufwandskonto values of pickup entries in an XML file
 * for each lieferant and list type, and copies them back onto a newly obtained list.
 * SaveEigeneDaten copies these fields into PickUpEntryLocalSettings objects and serializes them to
 * UserSettingsDir/lieferant/typeSettings.config. LoadEigeneDaten reads the same path and uses
 * FindSetting to match the stored settings to entries by Id. Both methods build the path the same
 * way and create the lieferant folder if it is missing, so a change to the path scheme must be
 * made in both.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Rallerel.Bestellclient.App.Shared.Storage;


namespace Rallerel.Bestellclient.App.Shared.Orm
{
    public static class IPickupEntryListHelper
    {
        /// <summary>
        /// Returns true once the file is written, and false when deleting, opening or serializing
        /// throws. Directory creation sits outside the try, so an exception there reaches the
        /// caller.
        /// </summary>
        public static bool SaveEigeneDaten(this List<IPickupEntry> pickupListe, string lieferant, PickupListType type)
        {
            List<PickUpEntryLocalSettings> liste = new List<PickUpEntryLocalSettings>();
            foreach (IPickupEntry pe in pickupListe)
            {
                PickUpEntryLocalSettings sae = new PickUpEntryLocalSettings();
                sae.Id = pe.Id;
                sae.EigeneKennung = pe.EigeneKennung;
                sae.EigeneNummer = pe.EigeneNummer;
                sae.AufwandsKonto = pe.Aufwandskonto;
                liste.Add(sae);
            }
            string settingPath = Path.Combine(DefaultDirectories.UserSettingsDir, lieferant);
            if (!Directory.Exists(settingPath))
            {
                Directory.CreateDirectory(settingPath);
            }
            // The type value is formatted with ToString, so for an enum the file name is the
            // member name followed by Settings.config.
            settingPath = Path.Combine(settingPath, string.Format("{0}Settings.config", type));
            try
            {
                if (File.Exists(settingPath))
                {
                    File.Delete(settingPath);
                }
                using (TextWriter writer = new StreamWriter(settingPath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<PickUpEntryLocalSettings>));
                    serializer.Serialize(writer, liste);
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Changes the entries of pickupListe in place and returns that same list. A missing file,
        /// an empty stored list or any read or parse error leaves the entries unchanged, and the
        /// error is not reported.
        /// </summary>
        public static List<IPickupEntry> LoadEigeneDaten(this List<IPickupEntry> pickupListe, string lieferant, PickupListType type)
        {
            string settingPath = Path.Combine(DefaultDirectories.UserSettingsDir, lieferant);
            if (!Directory.Exists(settingPath))
            {
                Directory.CreateDirectory(settingPath);
            }
            settingPath = Path.Combine(settingPath, string.Format("{0}Settings.config", type));
            
            try
            {
                if (File.Exists(settingPath))
                {
                    using (TextReader reader = new StreamReader(settingPath))
                    {
                        XmlSerializer deserializer = new XmlSerializer(typeof(List<PickUpEntryLocalSettings>));
                        List<PickUpEntryLocalSettings> liste = (List<PickUpEntryLocalSettings>)deserializer.Deserialize(reader);
                        if (liste != null && liste.Count > 0)
                        {
                            PickUpEntryLocalSettings sae;
                            // Entries with no stored setting keep their current values. Stored
                            // settings whose Id is no longer in the list are ignored.
                            foreach (IPickupEntry pe in pickupListe)
                            {
                                sae = liste.FindSetting(pe.Id);
                                if (sae != null)
                                {
                                    pe.EigeneNummer = sae.EigeneNummer;
                                    pe.EigeneKennung = sae.EigeneKennung;
                                    pe.Aufwandskonto = sae.AufwandsKonto;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
            return pickupListe;
        }


        /// <summary>
        /// Linear scan that returns the first setting with a matching Id, or null if none matches.
        /// When Ids are duplicated, the later settings are never returned.
        /// </summary>
        public static PickUpEntryLocalSettings FindSetting(this List<PickUpEntryLocalSettings> liste, int id)
        {
            foreach (PickUpEntryLocalSettings sae in liste)
            {
                if (sae.Id == id)
                {
                    return sae;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Serialized form of one entry's local fields. XmlSerializer needs a public type with a
    /// parameterless constructor and public read/write properties, and this class provides them.
    /// </summary>
    public class PickUpEntryLocalSettings
    {
        public PickUpEntryLocalSettings() { }

        private int _Id;
        private string _EigeneNummer;
        private string _EigeneKennung;
        private string _AufwandsKonto;


        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string EigeneNummer
        {
            get { return _EigeneNummer; }
            set { _EigeneNummer = value; }
        }

        public string EigeneKennung
        {
            get { return _EigeneKennung; }
            set { _EigeneKennung = value; }
        }

        public string AufwandsKonto
        {
            get { return _AufwandsKonto; }
            set { _AufwandsKonto = value; }
        }
    }
}
