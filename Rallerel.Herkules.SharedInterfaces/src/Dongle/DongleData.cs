using System;

namespace Rallerel.Herkules.SharedInterfaces.Dongle
{
    /// <summary>
    /// Beschreibt die im Kopierschutzdongle enthaltenen Informationen
    /// </summary>
    public class DongleData
    {
        private string _serialNumber;
        private int _internalProgrammID;
        private DongleType _dongleType;

       

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        public DongleData()
        {

        }
        /// <summary>
        /// Seriennummer des Kopierschutzdongles
        /// </summary>
        public string SerialNumber { get 
        {
                return _serialNumber;
        } 
        set {
             // A numeric serial is normalised through int, so " 00123 " is stored as "123"; a null
             // value throws inside the catch and escapes.
             try{
                _serialNumber = int.Parse(value.Trim()).ToString();
             }catch
             {
             // Values that are not a plain int, or that overflow int, keep their trimmed text.
             _serialNumber = value.Trim();
             }
             }
        }
        /// <summary>
        /// Inneres Programmkennzeichen im Dongle
        /// </summary>
        public int InternalProgrammID { get 
        {
            return _internalProgrammID;
        } 
        set {
            _internalProgrammID = value;
            } }
        /// <summary>
        /// Art des Dongles
        /// </summary>
        public DongleType DongleType { get 
        {
            return _dongleType;
        } 
        set {
            _dongleType = value;
            } }

        /// <summary>
        /// Gibt einen für die Datenbankablage geeigneten Zeichenkette zurück
        /// </summary>
        public override string ToString()
        {
            // Format is "Type;Serial;ID;", which Parse reads back; a serial containing ';' would
            // shift the fields.
            return this.DongleType + ";" + SerialNumber.Trim() + ";" + InternalProgrammID + ";";
        }

        /// <summary>
        /// Parst die angegebene Zeichenkette in ein DongleData Objekt
        /// </summary>
        /// <param name="dongelData">Zu parsende Zeichenkette</param>
        /// <returns>DongleData elementsprechend der Zeichenkette</returns>
        public static DongleData Parse(string dongelData)
        {
            DongleData retVal = new DongleData();
            try
            {
                string raw = dongelData;
                string[] tokenizedLine;
                tokenizedLine = raw.Split((char)';');
                // Enum.Parse accepts names and numeric strings and is case sensitive here.
                retVal.DongleType = (DongleType)Enum.Parse(typeof(DongleType), tokenizedLine[0]);
                retVal.SerialNumber = tokenizedLine[1].Trim();
                retVal.InternalProgrammID = int.Parse(tokenizedLine[2]);
            }
            catch
            {
                // Every parse failure, whether too few fields, an unknown type or a bad number, is
                // folded into this one message and the cause is dropped.
                throw new Exception("Der angegebene String ist kein gültiges Kopierschutzmodul");
            }
            return retVal;
        }
        

    }
}
