/*
 * Reads and writes the HerkulesSys system tables: programs, modules, option and rights categories,
 * options with their values per computer, branch, terminal and user, rights per scope, branches,
 * users, computers and terminals. Every static method goes through the one DalHerkulesSys held in
 * Instance, whose DataAccessLayer gives each thread its own HerkulesSys object built from the
 * connection parameters, so an instance must exist before any static call. Most writers look up
 * the key, then send an UPDATE or INSERT through ExecuteCommand and return false, after logging,
 * when there is no data layer or a call throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rallerel.Herkules.SharedInterfaces.DataBase;
using System.Reflection;
using System.Collections;
using Rallerel.Herkules.SharedInterfaces.Logging;
using Rallerel.Herkules.SharedInterfaces.Options;
using Rallerel.Herkules.SharedInterfaces.Encryption;
using System.Threading;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Rallerel.Herkules.Dal.HerkulesSys
{
    /// <summary>
    /// Builds on BaseDal, whose ConnectionParameters supply database, server, instance and
    /// credentials for InitConnectionString.
    /// </summary>
    public class DalHerkulesSys : BaseDal
    {

        #region 'Statische Definitionen'

        /// <summary>
        /// Holds the most recently constructed DalHerkulesSys; the constructor stores itself here,
        /// so a second construction replaces the first for every static method.
        /// </summary>
        private static DalHerkulesSys _instance;

        #region Programme

        /// <summary>
        /// Creates or renames a program keyed by ProgrammId. Returns true after either write, false
        /// when no data layer exists for this thread or a query or command throws. The null check
        /// runs outside the try, so a missing Instance surfaces as an exception to the caller.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteProgramm(Guid programmId, String name)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    // The existence test counts matching rows through the calling thread's own
                    // HerkulesSys object; any count above zero selects the UPDATE branch.
                    Boolean isExists = (from Prog in DalHerkulesSys.Instance.DataAccessLayer.Programme where Prog.ProgrammId == programmId select Prog).Count() > 0;

                    if (isExists)
                    {
                        // The placeholders are numbered by the order of the arguments that follow,
                        // not by their place in the text: {0} is programmId and {1} is name.
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE Programme SET Bezeichnung={1} WHERE ProgrammId={0}",
                            programmId, name);
                    }
                    else
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Programme (ProgrammId, Bezeichnung) VALUES ({0},{1})",
                            programmId, name);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Each catch in this class logs the full exception text at Error level, so the
                    // caller only sees the false result.
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Gives null both when no data layer exists and when the query fails, and an empty list
        /// when the table has no rows.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Programme> GetProgramme()
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    return DalHerkulesSys.Instance.DataAccessLayer.Programme.ToList();
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return null;
                }
            }
            else return null;
        }

        #endregion

        #region Module

        /// <summary>
        /// Same create-or-rename pattern as WriteProgramm, on the Module table keyed by ModulId.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteModul(Guid modulId, String name)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Prog in DalHerkulesSys.Instance.DataAccessLayer.Module where Prog.ModulId == modulId select Prog).Count() > 0;

                    if (isExists)
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE Module SET Bezeichnung={1} WHERE ModulId={0}",
                            modulId, name);
                    }
                    else
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Module (ModulId, Bezeichnung) VALUES ({0},{1})",
                            modulId, name);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Links a module to a program in ProgrammModule. An existing pair is left untouched, so
        /// repeated calls insert at most one row and still return true.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean AddModulToProgramm(Guid modulId, Guid programmId)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Prog in DalHerkulesSys.Instance.DataAccessLayer.ProgrammModule where Prog.ModulId == modulId && Prog.ProgrammId == programmId select Prog).Count() > 0;

                    if (!isExists)
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO ProgrammModule (ModulId, ProgrammId) VALUES ({0},{1})"
                        , modulId, programmId);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        #endregion

        #region Kategorien

        #region Optionen

        /// <summary>
        /// Writes a top-level option category by passing Guid.Empty as the parent.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteOptionsKategorie(Guid kategorienId, String name)
        {
            return WriteOptionsKategorie(kategorienId, name, Guid.Empty);
        }

        /// <summary>
        /// Creates or updates an option category. Guid.Empty as parent stands for no parent: an
        /// update then sets ElternKategorieId to NULL, detaching a category that had one, and an
        /// insert leaves the column out.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteOptionsKategorie(Guid kategorienId, String name, Guid parentKategorienId)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from OptKat in DalHerkulesSys.Instance.DataAccessLayer.OptionsKategorien where OptKat.KategorienId == kategorienId select OptKat).Count() > 0;

                    if (isExists)
                    {
                        // Only the UPDATE text differs between the two branches; the parent goes
                        // as {2} when it is set.
                        if (parentKategorienId != Guid.Empty)
                        {
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE OptionsKategorien SET Bezeichnung={1}, ElternKategorieId={2} WHERE KategorienId={0}",
                                                    kategorienId, name, parentKategorienId);
                        }
                        else
                        {
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE OptionsKategorien SET Bezeichnung={1}, ElternKategorieId=NULL WHERE KategorienId={0}",
                                                    kategorienId, name);
                        }
                    }
                    else
                    {
                        if (parentKategorienId != Guid.Empty)
                        {
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO OptionsKategorien (KategorienId, Bezeichnung, ElternKategorieId) VALUES ({0},{1},{2})",
                                                    kategorienId, name, parentKategorienId);
                        }
                        else
                        {
                            // The insert without a parent names only two columns, so
                            // ElternKategorieId gets whatever the table provides for an omitted
                            // column.
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO OptionsKategorien (KategorienId, Bezeichnung) VALUES ({0},{1})",
                                                    kategorienId, name);
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        #endregion

        #region Rechte

        /// <summary>
        /// Writes a top-level rights category by passing Guid.Empty as the parent.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteRechteKategorie(Guid kategorienId, String name)
        {
            return WriteRechteKategorie(kategorienId, name, Guid.Empty);
        }

        /// <summary>
        /// Same rules as WriteOptionsKategorie, on RechteKategorien, whose parent column is named
        /// ElternKategorienId; Guid.Empty again means NULL on update and an omitted column on
        /// insert.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteRechteKategorie(Guid kategorienId, String name, Guid parentKategorienId)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from OptKat in DalHerkulesSys.Instance.DataAccessLayer.RechteKategorien where OptKat.KategorienId == kategorienId select OptKat).Count() > 0;

                    if (isExists)
                    {
                        if (parentKategorienId != Guid.Empty)
                        {
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE RechteKategorien SET Bezeichnung={1}, ElternKategorienId={2} WHERE KategorienId={0}",
                                                    kategorienId, name, parentKategorienId);
                        }
                        else
                        {
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE RechteKategorien SET Bezeichnung={1}, ElternKategorienId=NULL WHERE KategorienId={0}",
                                                     kategorienId, name);
                        }
                    }
                    else
                    {
                        if (parentKategorienId != Guid.Empty)
                        {
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO RechteKategorien (KategorienId, Bezeichnung, ElternKategorienId) VALUES ({0},{1},{2})",
                                                    kategorienId, name, parentKategorienId);
                        }
                        else
                        {
                            DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO RechteKategorien (KategorienId, Bezeichnung) VALUES ({0},{1})",
                                                    kategorienId, name);
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        #endregion

        /// <summary>
        /// Has no data-layer check and no catch: with no data layer the access throws, and any
        /// query error reaches the caller unlogged.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<OptionsKategorien> GetOptionsKategorien()
        {
            return DalHerkulesSys.Instance.DataAccessLayer.OptionsKategorien.ToList();
        }

        /// <summary>
        /// Same as GetOptionsKategorien: no guard and no catch.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<RechteKategorien> GetRechteKategorien()
        {
            return DalHerkulesSys.Instance.DataAccessLayer.RechteKategorien.ToList();
        }

        #endregion

        #region Optionen

        /// <summary>
        /// Guarded by UseHerkulesSys, which also needs connection parameters; gives null when that
        /// is false, otherwise the options of the category, possibly an empty list.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Optionen> GetOptionenByKategorieId(Guid id)
        {
            if (UseHerkulesSys)
            {
                return (from option in DalHerkulesSys.Instance.DataAccessLayer.Optionen
                        where option.KategorienId == id
                        select option).ToList(); ;
            }
            else return null;
        }

        /// <summary>
        /// Creates or updates the definition of an option. The default value and the type are
        /// stored as text through ToString, e.g. 5 becomes "5" and typeof(int) becomes
        /// "System.Int32". Each write stamps UpdateDatum with the local DateTime.Now and resets
        /// Archiv to false. A null standardWert or datenTyp throws inside the try, which logs it
        /// and returns false.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteOption(Guid optionId, String name, Object standardWert, Type datenTyp, Guid kategorienId)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Opt in DalHerkulesSys.Instance.DataAccessLayer.Optionen where Opt.OptionenId == optionId select Opt).Count() > 0;

                    if (isExists)
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE Optionen SET Name={1}, DefaultValue={2}, DataTypeName={3}, UpdateDatum={4}, Archiv={5}, KategorienId={6} WHERE OptionenId={0}",
                            optionId, name, standardWert.ToString(), datenTyp.ToString(), DateTime.Now, false, kategorienId);
                    }
                    else
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Optionen (OptionenId, Name, DefaultValue, DataTypeName, UpdateDatum, Archiv, KategorienId) VALUES ({0},{1},{2},{3},{4},{5},{6})",
                            optionId, name, standardWert.ToString(), datenTyp.ToString(), DateTime.Now, false, kategorienId);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;

        }

        /// <summary>
        /// Sets the scope type of an option only if it has none yet; an existing OptionsArt row is
        /// kept unchanged and the call still returns true. GetOptionValue, SetOptionValue and
        /// DropOptionValue all need this row, so it must exist before values are written.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean SetDefaultOptionsArt(Guid optionId, Int32 optionsArt)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Opt in DalHerkulesSys.Instance.DataAccessLayer.OptionsArt where Opt.OptionenId == optionId select Opt).Count() > 0;

                    if (!isExists)
                    {
                        // Each new OptionsArt row gets a fresh Guid as OptionsArtenId; the option
                        // itself is matched through OptionenId.
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO OptionsArt (OptionenId, OptionsArt, OptionsArtenId) VALUES ({0},{1},{2})",
                            optionId, optionsArt, Guid.NewGuid());
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Like SetDefaultOptionsArt but overwrites an existing scope type. Values stored under the
        /// old scope stay in their table, but GetOptionValue then reads only the new scope's table.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean SetOptionsArt(Guid optionId, Int32 optionsArt)
        {
            if (DalHerkulesSys.Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Opt in DalHerkulesSys.Instance.DataAccessLayer.OptionsArt where Opt.OptionenId == optionId select Opt).Count() > 0;

                    if (isExists)
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("UPDATE OptionsArt SET OptionsArt={1} WHERE OptionenId={0}", optionId, optionsArt);
                    }
                    else
                    {
                        DalHerkulesSys.Instance.DataAccessLayer.ExecuteCommand("INSERT INTO OptionsArt (OptionenId, OptionsArt, OptionsArtenId) VALUES ({0},{1},{2})", optionId, optionsArt, Guid.NewGuid());
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        #endregion

        #region Options

        /// <summary>
        /// Creates or updates the value of an option for one computer within one program; the row
        /// key is the triple of option, computer and program. The value is stored as its ToString
        /// text, so a null wert fails and returns false after logging.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteComputerOptionValue(Guid optionId, Guid computerId, Guid progammId, Object wert)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    // The existence check compares all three key parts; the same option on another
                    // computer or program is a separate row.
                    Boolean isExists = (from Opt in Instance.DataAccessLayer.ComputerOptionen where Opt.OptionenId == optionId && Opt.ComputerId == computerId && Opt.ProgrammId == progammId select Opt).Count() > 0;

                    if (isExists)
                    {
                        // The value is {3}, then UpdateDatum {4} with local time and Archiv {5}
                        // reset to false, in the same order as the INSERT below.
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE ComputerOptionen SET Wert={3}, UpdateDatum={4}, Archiv={5} WHERE OptionenId={0} AND ComputerId = {1} AND ProgrammId = {2}",
                            optionId, computerId, progammId, wert.ToString(), DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO ComputerOptionen (OptionenId, ComputerId, ProgrammId, Wert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5})",
                              optionId, computerId, progammId, wert.ToString(), DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Deletes without checking for a row first, so it returns true whenever the command runs
        /// without an exception, even if nothing matched.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean DropComputerOptionValue(Guid optionId, Guid computerId, Guid progammId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Instance.DataAccessLayer.ExecuteCommand("DELETE FROM ComputerOptionen WHERE OptionenId={0} AND ComputerId = {1} AND ProgrammId = {2}",
                        optionId, computerId, progammId);

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Terminal counterpart of WriteComputerOptionValue, keyed by option, terminal and program
        /// in TerminalOptionen, with the same text conversion, timestamp and Archiv reset.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteTerminalOptionValue(Guid optionId, Guid terminalId, Guid progammId, Object wert)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Opt in Instance.DataAccessLayer.TerminalOptionen where Opt.OptionenId == optionId && Opt.TerminalId == terminalId && Opt.ProgrammId == progammId select Opt).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE TerminalOptionen SET Wert={3}, UpdateDatum={4}, Archiv={5} WHERE OptionenId={0} AND TerminalId = {1} AND ProgrammId = {2}",
                            optionId, terminalId, progammId, wert.ToString(), DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO TerminalOptionen (OptionenId, TerminalId, ProgrammId, Wert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5})",
                              optionId, terminalId, progammId, wert.ToString(), DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Deletes the terminal value of an option; true when the command completes, whether or not
        /// a row matched.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean DropTerminalOptionValue(Guid optionId, Guid terminalId, Guid progammId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Instance.DataAccessLayer.ExecuteCommand("DELETE FROM TerminalOptionen WHERE OptionenId={0} AND TerminalId = {1} AND ProgrammId = {2}",
                        optionId, terminalId, progammId);

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// User counterpart of WriteComputerOptionValue, keyed by option, user and program in
        /// BenutzerOptionen.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteBenutzerOptionValue(Guid optionId, Guid benutzerId, Guid progammId, Object wert)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Opt in Instance.DataAccessLayer.BenutzerOptionen where Opt.OptionenId == optionId && Opt.BenutzerId == benutzerId && Opt.ProgrammId == progammId select Opt).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE BenutzerOptionen SET Wert={3}, UpdateDatum={4}, Archiv={5} WHERE OptionenId={0} AND BenutzerId = {1} AND ProgrammId = {2}",
                            optionId, benutzerId, progammId, wert.ToString(), DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO BenutzerOptionen (OptionenId, BenutzerId, ProgrammId, Wert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5})",
                              optionId, benutzerId, progammId, wert.ToString(), DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Deletes the user value of an option; true when the command completes, whether or not a
        /// row matched.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean DropBenutzerOptionValue(Guid optionId, Guid benutzerId, Guid progammId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Instance.DataAccessLayer.ExecuteCommand("DELETE FROM BenutzerOptionen WHERE OptionenId={0} AND BenutzerId = {1} AND ProgrammId = {2}",
                        optionId, benutzerId, progammId);

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Branch counterpart of WriteComputerOptionValue, keyed by option, branch and program in
        /// FilialOptionen.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteFilialOptionValue(Guid optionId, Guid filialId, Guid progammId, Object wert)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Opt in Instance.DataAccessLayer.FilialOptionen where Opt.OptionenId == optionId && Opt.FilialId == filialId && Opt.ProgrammId == progammId select Opt).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE FilialOptionen SET Wert={3}, UpdateDatum={4}, Archiv={5} WHERE OptionenId={0} AND FilialId = {1} AND ProgrammId = {2}",
                            optionId, filialId, progammId, wert.ToString(), DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO FilialOptionen (OptionenId, FilialId, ProgrammId, Wert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5})",
                              optionId, filialId, progammId, wert.ToString(), DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Deletes the branch value of an option; true when the command completes, whether or not a
        /// row matched.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean DropFilialOptionValue(Guid optionId, Guid filialId, Guid progammId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Instance.DataAccessLayer.ExecuteCommand("DELETE FROM FilialOptionen WHERE OptionenId={0} AND FilialId = {1} AND ProgrammId = {2}",
                        optionId, filialId, progammId);

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Resolves an option value from the option's OptionsArt row. That row selects the one
        /// scope table to search, and only the id of that scope is used. For example, a Computer
        /// option with computerId A and programmId P returns the Wert of the ComputerOptionen row
        /// for A and P; without such a row it returns the option's DefaultValue from Optionen. An
        /// option without an OptionsArt row, a missing data layer or any exception gives "".
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static String GetOptionValue(Guid optionId, Guid programmId, Guid computerId, Guid benutzerId, Guid filialId, Guid terminalId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    // Two queries run here: one counts the OptionsArt rows, and the next fetches
                    // the first of them. With several rows for one option, only the first returned
                    // is used.
                    if ((from OArt in Instance.DataAccessLayer.OptionsArt where OArt.OptionenId == optionId select OArt).Count() > 0)
                    {
                        OptionsArt art = (from OArt in Instance.DataAccessLayer.OptionsArt where OArt.OptionenId == optionId select OArt).First();

                        // The stored integer is cast to OptionType; a value that matches no case
                        // skips the switch and falls through to the default value below.
                        switch ((OptionType)art.OptionsArt1)
                        {
                            case OptionType.Computer:

                                if ((from COptio in Instance.DataAccessLayer.ComputerOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.ComputerId == computerId select COptio).Count() > 0)
                                {
                                    ComputerOptionen value = (from COptio in Instance.DataAccessLayer.ComputerOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.ComputerId == computerId select COptio).First();
                                    return value.Wert;
                                }
                                // Breaking out rather than returning lets a missing override fall
                                // back to the option's DefaultValue.
                                break;

                            case OptionType.Filiale:

                                if ((from COptio in Instance.DataAccessLayer.FilialOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.FilialId == filialId select COptio).Count() > 0)
                                {
                                    FilialOptionen value = (from COptio in Instance.DataAccessLayer.FilialOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.FilialId == filialId select COptio).First();
                                    return value.Wert;
                                }

                                break;

                            case OptionType.Terminal:

                                if ((from COptio in Instance.DataAccessLayer.TerminalOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.TerminalId == terminalId select COptio).Count() > 0)
                                {
                                    TerminalOptionen value = (from COptio in Instance.DataAccessLayer.TerminalOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.TerminalId == terminalId select COptio).First();
                                    return value.Wert;
                                }
                                break;

                            case OptionType.Benutzer:

                                if ((from COptio in Instance.DataAccessLayer.BenutzerOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.BenutzerId == benutzerId select COptio).Count() > 0)
                                {
                                    BenutzerOptionen value = (from COptio in Instance.DataAccessLayer.BenutzerOptionen where COptio.OptionenId == optionId && COptio.ProgrammId == programmId && COptio.BenutzerId == benutzerId select COptio).First();
                                    return value.Wert;
                                }
                                break;
                        }

                        // First throws when the option row itself is missing; the catch below
                        // turns that into "" after logging.
                        Optionen std = (from Opt in Instance.DataAccessLayer.Optionen where Opt.OptionenId == optionId select Opt).First();
                        return std.DefaultValue;
                    }
                    else
                    {
                        // "" here means the option has no scope type; callers cannot tell it from
                        // a stored empty text or from a failure.
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return "";
                }
            }
            else return "";
        }

        /// <summary>
        /// Writes an option value into the scope table chosen by its OptionsArt row, using only the
        /// matching id. For example, a Benutzer option writes to BenutzerOptionen with benutzerId
        /// and programmId, and the computer, branch and terminal ids are ignored. Returns false
        /// when the option has no scope type or an unknown one, and otherwise the result of the
        /// scope's writer.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean SetOptionValue(Guid optionId, Guid programmId, Guid computerId, Guid benutzerId, Guid filialId, Guid terminalId, Object wert)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    if ((from OArt in Instance.DataAccessLayer.OptionsArt where OArt.OptionenId == optionId select OArt).Count() > 0)
                    {
                        OptionsArt art = (from OArt in Instance.DataAccessLayer.OptionsArt where OArt.OptionenId == optionId select OArt).First();

                        switch ((OptionType)art.OptionsArt1)
                        {
                            case OptionType.Computer:
                                return WriteComputerOptionValue(optionId, computerId, programmId, wert);

                            case OptionType.Filiale:
                                return WriteFilialOptionValue(optionId, filialId, programmId, wert);

                            case OptionType.Terminal:
                                return WriteTerminalOptionValue(optionId, terminalId, programmId, wert);

                            case OptionType.Benutzer:
                                return WriteBenutzerOptionValue(optionId, benutzerId, programmId, wert);
                            // An OptionsArt value outside the four handled types writes nothing.
                            default: return false;
                        }
                    }
                    else return false;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Removes the scope value of an option so that GetOptionValue then returns the option's
        /// DefaultValue. The scope is chosen from OptionsArt as in SetOptionValue; no scope type or
        /// an unknown one gives false.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean DropOptionValue(Guid optionId, Guid programmId, Guid computerId, Guid benutzerId, Guid filialId, Guid terminalId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    if ((from OArt in Instance.DataAccessLayer.OptionsArt where OArt.OptionenId == optionId select OArt).Count() > 0)
                    {
                        // As in GetOptionValue, the first OptionsArt row of the option decides the
                        // scope.
                        OptionsArt art = (from OArt in Instance.DataAccessLayer.OptionsArt where OArt.OptionenId == optionId select OArt).First();


                        switch ((OptionType)art.OptionsArt1)
                        {
                            case OptionType.Computer:
                                return DropComputerOptionValue(optionId, computerId, programmId);

                            case OptionType.Filiale:
                                return DropFilialOptionValue(optionId, filialId, programmId);

                            case OptionType.Terminal:
                                return DropTerminalOptionValue(optionId, terminalId, programmId);

                            case OptionType.Benutzer:
                                return DropBenutzerOptionValue(optionId, benutzerId, programmId);

                            default: return false;
                        }
                    }
                    else return false;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        #endregion

        #region Rechte

        /// <summary>
        /// Creates or updates the definition of a right with its name, description and category,
        /// keyed by RechteId.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteRecht(Guid rechteId, String bezeichnung, String beschreibung, Guid kategorienId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from recht in Instance.DataAccessLayer.Rechte where recht.RechteId == rechteId select recht).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE Rechte SET Bezeichnung={1}, Beschreibung={2}, KategorienId={3} WHERE RechteId={0}",
                                                                rechteId, bezeichnung, beschreibung, kategorienId);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Rechte (RechteId, Bezeichnung, Beschreibung, KategorienId) VALUES ({0},{1},{2},{3})",
                                                                rechteId, bezeichnung, beschreibung, kategorienId);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Creates or updates a right of one branch within one program. Allowed and denied are
        /// stored as two separate flags, each written as given, so any combination can be stored.
        /// Each write stamps UpdateDatum with local time and resets Archiv to false.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteFilialRecht(Guid rechteId, Guid programmId, Guid filialId, Boolean isAllowed, Boolean isDenied)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.FilialRechte where fr.Filialenid == filialId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        // The argument order differs from the method's parameters: {0} is
                        // filialId, {1} rechteId, {2} programmId, then the two flags, the time and
                        // Archiv.
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE FilialRechte SET IstErlaubt={3}, IstVerweigert={4}, UpdateDatum={5}, Archiv={6} WHERE FilialenId={0} AND RechteId={1} AND ProgrammId={2}",
                            filialId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO FilialRechte (FilialenId, RechteId, ProgrammId, IstErlaubt, IstVerweigert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5},{6})",
                              filialId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;

        }

        /// <summary>
        /// Checks for the row before deleting it, so true means the row is gone afterwards, whether
        /// it was deleted now or was never there.
        /// </summary>
        public static Boolean DropFilialRecht(Guid rechteId, Guid programmId, Guid filialId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.FilialRechte where fr.Filialenid == filialId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("DELETE FROM FilialRechte WHERE FilialenId={0} AND RechteId={1} AND ProgrammId={2}",
                            filialId, rechteId, programmId);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Computer counterpart of WriteFilialRecht, keyed by computer, right and program, with
        /// computerId as {0} in the commands.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteComputerRecht(Guid rechteId, Guid programmId, Guid computerId, Boolean isAllowed, Boolean isDenied)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.ComputerRechte where fr.ComputerId == computerId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE ComputerRechte SET IstErlaubt={3}, IstVerweigert={4}, UpdateDatum={5}, Archiv={6} WHERE ComputerId={0} AND RechteId={1} AND ProgrammId={2}",
                            computerId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO ComputerRechte (ComputerId, RechteId, ProgrammId, IstErlaubt, IstVerweigert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5},{6})",
                              computerId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;

        }

        /// <summary>
        /// Terminal counterpart of WriteFilialRecht, keyed by terminal, right and program, with
        /// terminalId as {0}.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteTerminalRecht(Guid rechteId, Guid programmId, Guid terminalId, Boolean isAllowed, Boolean isDenied)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.TerminalRechte where fr.TerminalId == terminalId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE TerminalRechte SET IstErlaubt={3}, IstVerweigert={4}, UpdateDatum={5}, Archiv={6} WHERE TerminalId={0} AND RechteId={1} AND ProgrammId={2}",
                            terminalId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO TerminalRechte (TerminalId, RechteId, ProgrammId, IstErlaubt, IstVerweigert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5},{6})",
                              terminalId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;

        }

        /// <summary>
        /// User-group counterpart of WriteFilialRecht, keyed by group, right and program in
        /// BenutzergruppenRechte, with benutzerGruppenId as {0}.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteBenutzerGruppenRecht(Guid rechteId, Guid programmId, Guid benutzerGruppenId, Boolean isAllowed, Boolean isDenied)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.BenutzergruppenRechte where fr.BenutzergruppenId == benutzerGruppenId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE BenutzergruppenRechte SET IstErlaubt={3}, IstVerweigert={4}, UpdateDatum={5}, Archiv={6} WHERE BenutzergruppenId={0} AND RechteId={1} AND ProgrammId={2}",
                            benutzerGruppenId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO BenutzergruppenRechte (BenutzergruppenId, RechteId, ProgrammId, IstErlaubt, IstVerweigert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5},{6})",
                              benutzerGruppenId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;

        }

        /// <summary>
        /// User counterpart of WriteFilialRecht, keyed by user, right and program in
        /// BenutzerRechte, with benutzerId as {0}.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteBenutzerRecht(Guid rechteId, Guid programmId, Guid benutzerId, Boolean isAllowed, Boolean isDenied)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.BenutzerRechte where fr.BenutzerId == benutzerId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE BenutzerRechte SET IstErlaubt={3}, IstVerweigert={4}, UpdateDatum={5}, Archiv={6} WHERE BenutzerId={0} AND RechteId={1} AND ProgrammId={2}",
                            benutzerId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO BenutzerRechte (BenutzerId, RechteId, ProgrammId, IstErlaubt, IstVerweigert, UpdateDatum, Archiv) VALUES ({0},{1},{2},{3},{4},{5},{6})",
                              benutzerId, rechteId, programmId, isAllowed, isDenied, DateTime.Now, false);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns an empty list rather than null when no rights exist. There is no data-layer
        /// check or catch here, so failures reach the caller unlogged.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Rechte> GetRechte()
        {
            Boolean isExists = (from recht in Instance.DataAccessLayer.Rechte select recht).Count() > 0;

            if (isExists)
            {
                return Instance.DataAccessLayer.Rechte.ToList();
            }
            else
            {
                return new List<Rechte>();
            }
        }

        /// <summary>
        /// Returns the branch right for the triple of right, program and branch, or null when there
        /// is no such row, no data layer or an error; callers cannot tell these cases apart.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static FilialRechte GetFilialRecht(Guid rechteId, Guid programmId, Guid filialId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.FilialRechte where fr.Filialenid == filialId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        // The same filter runs a second time to fetch the row after the count
                        // found it.
                        return (from fr in Instance.DataAccessLayer.FilialRechte where fr.Filialenid == filialId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).First();
                    }
                    else return null;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// Computer counterpart of GetFilialRecht; null for a missing row, a missing data layer or
        /// an error.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static ComputerRechte GetComputerRecht(Guid rechteId, Guid programmId, Guid computerId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.ComputerRechte where fr.ComputerId == computerId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        return (from fr in Instance.DataAccessLayer.ComputerRechte where fr.ComputerId == computerId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).First();
                    }
                    else return null;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// Terminal counterpart of GetFilialRecht; null for a missing row, a missing data layer or
        /// an error.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static TerminalRechte GetTerminalRecht(Guid rechteId, Guid programmId, Guid terminalId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.TerminalRechte where fr.TerminalId == terminalId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        return (from fr in Instance.DataAccessLayer.TerminalRechte where fr.TerminalId == terminalId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).First();
                    }
                    else return null;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// User-group counterpart of GetFilialRecht; null for a missing row, a missing data layer
        /// or an error.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static BenutzergruppenRechte GetBenutzergruppenRecht(Guid rechteId, Guid programmId, Guid benutzergruppenId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.BenutzergruppenRechte where fr.BenutzergruppenId == benutzergruppenId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        return (from fr in Instance.DataAccessLayer.BenutzergruppenRechte where fr.BenutzergruppenId == benutzergruppenId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).First();
                    }
                    else return null;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// User counterpart of GetFilialRecht; null for a missing row, a missing data layer or an
        /// error.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static BenutzerRechte GetBenutzerRecht(Guid rechteId, Guid programmId, Guid benutzerId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from fr in Instance.DataAccessLayer.BenutzerRechte where fr.BenutzerId == benutzerId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).Count() > 0;

                    if (isExists)
                    {
                        return (from fr in Instance.DataAccessLayer.BenutzerRechte where fr.BenutzerId == benutzerId && fr.RechteId == rechteId && fr.ProgrammId == programmId select fr).First();
                    }
                    else return null;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return null;
                }
            }
            else return null;
        }

        #endregion

        #region Filialen

        /// <summary>
        /// Creates or renames a branch keyed by FilialenId.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteFiliale(Guid filialId, String name)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from Fili in Instance.DataAccessLayer.Filialen where Fili.FilialenId == filialId select Fili).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE Filialen SET Bezeichnung={1}  WHERE FilialenId={0}",
                            filialId, name);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Filialen (FilialenId, Bezeichnung) VALUES ({0},{1})",
                            filialId, name);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns all branches with no guard or catch; errors reach the caller.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Filialen> GetFilialen()
        {
            return Instance.DataAccessLayer.Filialen.ToList();
        }

        #endregion

        #region Benutzer

        /// <summary>
        /// Creates or updates a user. The password is always stored through EncryptPassword, and
        /// each update overwrites it, so the plain password must be passed even when it does not
        /// change. Guid.Empty as adressenId stands for no address: NULL on update, an omitted
        /// column on insert.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteBenutzer(Guid benutzerId, String name, String logon, String password, String email, Guid adressenId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from ben in Instance.DataAccessLayer.Benutzer where ben.BenutzerId == benutzerId select ben).Count() > 0;

                    if (isExists)
                    {
                        if (adressenId != Guid.Empty)
                        {
                            // Argument order: {0} id, {1} name, {2} login, {3} email, {4}
                            // encrypted password, {5} address, which differs from the method's
                            // parameter order of logon before password before email.
                            Instance.DataAccessLayer.ExecuteCommand("UPDATE Benutzer SET Name={1}, LoginName={2}, EMail={3}, Password={4}, AdressenId={5}   WHERE BenutzerId={0}",
                                benutzerId, name, logon, email, EncryptPassword(password), adressenId);
                        }
                        else
                        {
                            Instance.DataAccessLayer.ExecuteCommand("UPDATE Benutzer SET Name={1}, LoginName={2}, EMail={3}, Password={4}, AdressenId=NULL   WHERE BenutzerId={0}",
                         benutzerId, name, logon, email, EncryptPassword(password));
                        }
                    }
                    else
                    {
                        if (adressenId != Guid.Empty)
                        {
                            Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Benutzer (BenutzerId, Name, LoginName, EMail, Password, AdressenId) VALUES ({0},{1},{2},{3},{4},{5})",
                                  benutzerId, name, logon, email, EncryptPassword(password), adressenId);
                        }
                        else
                        {
                            Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Benutzer (BenutzerId, Name, LoginName, EMail, Password) VALUES ({0},{1},{2},{3},{4})",
                                                   benutzerId, name, logon, email, EncryptPassword(password));
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns the user with the given id, or null when there is none; it has no guard or
        /// catch.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Benutzer GetBenutzer(Guid benutzerId)
        {
            Boolean isExists = (from ben in Instance.DataAccessLayer.Benutzer where ben.BenutzerId == benutzerId select ben).Count() > 0;

            if (isExists)
            {
                return (from ben in Instance.DataAccessLayer.Benutzer where ben.BenutzerId == benutzerId select ben).First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds a user by login and password. The login is compared case-insensitively through
        /// ToUpper on both sides. The given password is encrypted and compared with the stored
        /// text, so a match needs Encrypt to give the same result it gave when WriteBenutzer stored
        /// the password. Returns null when nothing matches.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Benutzer GetBenutzer(String login, String password)
        {
            String encPassword = EncryptPassword(password);

            // EncryptPassword is called inside the query, and the count and the fetch below each
            // evaluate the same filter.
            Boolean isExists = (from ben in Instance.DataAccessLayer.Benutzer where ben.LoginName.ToUpper() == login.ToUpper() && ben.Password == EncryptPassword(password) select ben).Count() > 0;

            if (isExists)
            {
                return (from ben in Instance.DataAccessLayer.Benutzer where ben.LoginName.ToUpper() == login.ToUpper() && ben.Password == EncryptPassword(password) select ben).First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all users with no guard or catch.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Benutzer> GetBenutzer()
        {
            return Instance.DataAccessLayer.Benutzer.ToList();
        }

        /// <summary>
        /// Returns an empty list rather than null when no user groups exist.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Benutzergruppen> GetBenutzerGruppen()
        {
            Boolean isExists = (from ben in Instance.DataAccessLayer.Benutzergruppen select ben).Count() > 0;

            if (isExists)
            {
                return Instance.DataAccessLayer.Benutzergruppen.ToList();
            }
            else
            {
                return new List<Benutzergruppen>();
            }
        }

        #endregion

        #region Computer

        /// <summary>
        /// Creates or updates a computer with its name and domain, keyed by ComputerId.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteComputer(Guid computerId, String name, String domain)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from comp in Instance.DataAccessLayer.Computer where comp.ComputerId == computerId select comp).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE Computer SET Bezeichnung={1}, Domainname={2} WHERE ComputerId={0}",
                                                                computerId, name, domain);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Computer (ComputerId, Bezeichnung, Domainname) VALUES ({0},{1},{2})",
                            computerId, name, domain);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns all computers with no guard or catch.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Computer> GetComputer()
        {
            return Instance.DataAccessLayer.Computer.ToList();
        }

        /// <summary>
        /// Returns the computer with the given id, or null when there is none.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Computer GetComputerById(Guid computerId)
        {
            Boolean isExists = (from comp in Instance.DataAccessLayer.Computer where comp.ComputerId == computerId select comp).Count() > 0;

            if (isExists)
            {
                return (from comp in Instance.DataAccessLayer.Computer where comp.ComputerId == computerId select comp).First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Matches the name case-insensitively and ignores the domain, so computers with the same
        /// name in different domains all come back.
        /// </summary>
        public static List<Computer> FindComputer(String name)
        {
            return Instance.DataAccessLayer.Computer.Where(comp => comp.Bezeichnung.ToUpper() == name.ToUpper()).ToList();
        }

        /// <summary>
        /// Unlike the one-argument overload, it compares name and domain exactly as given, with no
        /// case folding.
        /// </summary>
        public static List<Computer> FindComputer(String name, String domain)
        {
            return Instance.DataAccessLayer.Computer.Where(comp => comp.Bezeichnung == name && comp.Domainname == domain).ToList();
        }

        /// <summary>
        /// Deletes the computer's rights and options before the computer row itself, so no
        /// ComputerRechte or ComputerOptionen rows remain for that id. Each DELETE is a separate
        /// command. If one throws, the deletes already done stay done and the method returns false.
        /// </summary>
        public static Boolean DeleteComputerById(Guid computerId)
        {
            try
            {
                Instance.DataAccessLayer.ExecuteCommand("DELETE FROM ComputerRechte WHERE ComputerId = {0} ", computerId);
                Instance.DataAccessLayer.ExecuteCommand("DELETE FROM ComputerOptionen WHERE ComputerId = {0} ", computerId);
                Instance.DataAccessLayer.ExecuteCommand("DELETE FROM Computer WHERE ComputerId = {0} ", computerId);

                return true;
            }
            catch
            {
                // Unlike the other methods, this catch logs nothing.
                return false;
            }
        }

        #endregion

        #region Terminals

        /// <summary>
        /// Creates or updates a terminal with its name, description and branch. filialenId is
        /// written as given, with no Guid.Empty-to-NULL handling as in the category and user
        /// writers.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean WriteTerminal(Guid terminalId, String name, String beschreibung, Guid filialenId)
        {
            if (Instance.DataAccessLayer != null)
            {
                try
                {
                    Boolean isExists = (from comp in Instance.DataAccessLayer.Terminals where comp.TerminalId == terminalId select comp).Count() > 0;

                    if (isExists)
                    {
                        Instance.DataAccessLayer.ExecuteCommand("UPDATE Terminals SET Bezeichnung={1}, Beschreibung={2}, FilialenId={3} WHERE TerminalId={0}",
                                                                terminalId, name, beschreibung, filialenId);
                    }
                    else
                    {
                        Instance.DataAccessLayer.ExecuteCommand("INSERT INTO Terminals (TerminalId, Bezeichnung, Beschreibung, FilialenId) VALUES ({0},{1},{2},{3})",
                            terminalId, name, beschreibung, filialenId);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns all terminals with no guard or catch.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static List<Terminals> GetTerminals()
        {
            return Instance.DataAccessLayer.Terminals.ToList();
        }

        #endregion

        /// <summary>
        /// Every password stored by WriteBenutzer and compared by GetBenutzer(login, password)
        /// passes through here with the same key, which is what lets the two match.
        /// </summary>
        private static String EncryptPassword(String plainPassword)
        {
            return Rallerel.Herkules.SharedInterfaces.Encryption.Encryption.Encrypt(plainPassword, EncodingPassword);
        }

        /// <summary>
        /// Key for EncryptPassword; changing it would leave already stored passwords unmatched by
        /// GetBenutzer(login, password).
        /// </summary>
        private const String EncodingPassword = "<ENCODING_PASSWORD>";
        // Synchronized, since threads add their own DataContext here concurrently.
        private static Hashtable ThreadInstanceList = Hashtable.Synchronized(new Hashtable());

        #endregion

        /// <summary>
        /// Sets the identifier of this layer and makes the new object the shared Instance for all
        /// static methods.
        /// </summary>
        public DalHerkulesSys() : base() { base.Identifier = "HerkulesSystem"; Instance = this; }

        /// <summary>
        /// True only when connection parameters exist and a data layer can be obtained for the
        /// calling thread. Reading it may create that thread's HerkulesSys object, and it throws if
        /// no instance was ever constructed.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public static Boolean UseHerkulesSys
        {
            get
            {
                if (DalHerkulesSys.Instance.ConnectionParameters.Count > 0)
                {
                    if (Instance.DataAccessLayer != null)
                    { return true; }
                    else { return false; }
                }
                else { return false; }
            }
        }

        /// <summary>
        /// The calling thread's HerkulesSys object, kept in ThreadInstanceList under the thread's
        /// ManagedThreadId. Each thread reads and writes only its own key, so threads never share
        /// an object.
        /// </summary>
        private static HerkulesSys ThreadInstance
        {
            set
            {
                if (ThreadInstanceList.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                {
                    ThreadInstanceList[Thread.CurrentThread.ManagedThreadId] = value;
                }
                else
                {
                    ThreadInstanceList.Add(Thread.CurrentThread.ManagedThreadId, value);
                }
            }

            get
            {
                if (ThreadInstanceList.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                {
                    // Without an entry for this thread the getter gives null, which makes
                    // DataAccessLayer create one.
                    return (HerkulesSys)ThreadInstanceList[Thread.CurrentThread.ManagedThreadId];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The shared object the static methods use; only the constructor sets it.
        /// </summary>
        public static DalHerkulesSys Instance
        {
            get
            {
                return _instance;
            }

            private set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Returns the calling thread's HerkulesSys object and creates it on first use from
        /// InitConnectionString, applying the current tracking setting. If creation throws, for
        /// example because no credentials are configured, the error is logged and null is returned.
        /// The entry stays null, so the next access on that thread tries again.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public HerkulesSys DataAccessLayer
        {
            get
            {
                if (ThreadInstance == null)
                {
                    try
                    {
                        ThreadInstance = new HerkulesSys(InitConnectionString());
                        // Applies the shared tracking setting to a new object; objects already
                        // created on other threads are not touched.
                        ThreadInstance.ObjectTrackingEnabled = ObjectTrackingEnabled;
                    }
                    catch (Exception ex)
                    {
                        // Clears the entry too when the constructor succeeded but setting tracking
                        // failed, so no half-set-up object is handed out.
                        ThreadInstance = null;
                        Kernel.Logging.LogMessage(LogLevel.Error, ex.ToString());
                    }
                }

                return ThreadInstance;
            }
        }

        /// <summary>
        /// Static, so the value is shared across all instances and threads and applies to every
        /// HerkulesSys object created later.
        /// </summary>
        private static Boolean _ObjectTrackingEnabled = false;

        [Obfuscation(Exclude = true)]
        public Boolean ObjectTrackingEnabled
        {
            get
            {
                return _ObjectTrackingEnabled;
            }

            // Stores the value for future objects, but pushes it only into the calling thread's
            // object, creating that object first if needed; other threads' existing objects keep
            // their old setting.
            set
            {
                _ObjectTrackingEnabled = value;

                if (DataAccessLayer != null)
                {
                    DataAccessLayer.ObjectTrackingEnabled = _ObjectTrackingEnabled;
                }
            }
        }

        /// <summary>
        /// Builds the SQL Server connection string by filling four placeholders in a fixed
        /// template. For example, DataBaseName "db", ServerName "srv", ServerInstanceName "inst"
        /// and IntegratedSecurity "true" give the template text followed by "integrated
        /// security=SSPI;data source=srv\inst;initial catalog=db;". A parameter counts as absent
        /// when the indexer returns null, and its placeholder is then removed.
        /// </summary>
        private String InitConnectionString()
        {
            String Result = "MultipleActiveResultSets=True; persist security info=False;Connection Timeout=180;packet size=4096;<SecurityString><ServerName><InstanceName><DataBaseName>";

            // Den Datenbank Namen bestimmen

            if (base.ConnectionParameters["DataBaseName"] != null)
            {
                // The catalog part carries its own trailing semicolon, so it can end the string.
                Result = Result.Replace("<DataBaseName>", "initial catalog=" + base.ConnectionParameters["DataBaseName"].ParameterValue + ";");
            }
            else
            {
                Result = Result.Replace("<DataBaseName>", "");
            }

            // Den Server auswählen

            if (base.ConnectionParameters["ServerName"] != null)
            {
                // The server part has no semicolon of its own; the instance placeholder that
                // follows supplies it, either as "\instance;" or as a bare ";".
                Result = Result.Replace("<ServerName>", "data source=" + base.ConnectionParameters["ServerName"].ParameterValue);
                if (base.ConnectionParameters["ServerInstanceName"] != null)
                {
                    Result = Result.Replace("<InstanceName>", "\\" + base.ConnectionParameters["ServerInstanceName"].ParameterValue + ";");
                }
                else
                {
                    Result = Result.Replace("<InstanceName>", ";");
                }
            }
            else
            {
                // Without a server name the instance name is dropped as well, even if it is set.
                Result = Result.Replace("<ServerName>", "");
                Result = Result.Replace("<InstanceName>", "");
            }

            // Die Anmeldedaten bestimmen.

            if (base.ConnectionParameters["IntegratedSecurity"] != null && base.ConnectionParameters["IntegratedSecurity"].ParameterValue != null && Boolean.Parse(base.ConnectionParameters["IntegratedSecurity"].ParameterValue))
            {
                // Integrated security takes precedence over user name and password when its value
                // parses as true; a value that is not "true" or "false" makes Boolean.Parse throw.
                Result = Result.Replace("<SecurityString>", "integrated security=SSPI;");
            }
            else if (base.ConnectionParameters["UserName"] != null && base.ConnectionParameters["UserName"].ParameterValue != "" &&
                     base.ConnectionParameters["Password"] != null && base.ConnectionParameters["Password"].ParameterValue != "")
            {
                // Used only when both user name and password are given and not empty.
                Result = Result.Replace("<SecurityString>", "User=" + base.ConnectionParameters["UserName"].ParameterValue + ";" + "Password=" + base.ConnectionParameters["Password"].ParameterValue + ";");
            }
            else
            {
                // With neither integrated security nor both credentials, no connection string is
                // built; DataAccessLayer logs this exception and returns null.
                throw new Exception("Es muss entweder eine Benutzername oder die \"Integrierte Sicherheit von WindowsNT\" Verwendet werden!");
            }




            return Result;
        }
    }
}
