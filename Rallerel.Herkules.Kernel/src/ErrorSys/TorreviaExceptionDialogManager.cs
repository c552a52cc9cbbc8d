/*
 * Builds and shows the program's error dialog. It fills in cause, effect, user action and detail
 * texts, and lays out up to three buttons. Every public ShowDialog overload fills in default
 * buttons, icon and default button, then reaches ShowDialogInternal. Exception overloads first
 * turn the exception into detail text through ExceptionToMore. ShowDialogInternal replaces
 * placeholders in all texts and creates an instance of the dialog type held in a static field, so
 * one replacement of that type applies to every manager. It then maps the MessageBoxButtons choice
 * onto three button slots and returns whatever the dialog's ShowException returns.
 */
using System;
using System.Text;
using Rallerel.Herkules.IErrorSys;
using System.Windows.Forms;
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.ErrorSys
{
    /// <summary>
    /// Verwaltet den Fehlerdialog und kann
    /// systemweit den Fehlerdialog austauschen.
    /// 
    /// Anwendung:
    /// TorreviaExceptionDialogManager.StaticExceptionDialogClassType=typeof(TorreviaExceptionDialog....);
    /// </summary>
    public class TorreviaExceptionDialogManager : IExceptionDialogManager
    {
        #region Private Attributes
        /// <summary>
        /// Static, so a replacement applies to every manager instance in the process. It starts as
        /// TorreviaExceptionDialog.
        /// </summary>
        private static Type typeExceptionDialogClassType = typeof(TorreviaExceptionDialog);
        /// <summary>
        /// Default detail text used when a caller passes exactly "". Its "(contact)" placeholder is
        /// filled in later by ReplaceStringVals, because ProcessStrings inserts this text before
        /// replacing placeholders.
        /// </summary>
        private static String strDefaultMore =
                  "Es sind keine weiteren Informationen vorhanden. Bitte wenden Sie sich an: (contact).";
        #endregion Private Attributes

        #region Properties
        /// <summary>
        /// Der auszutauschende DialogType (Interface: IExceptionDialog)
        /// </summary>
        public static Type StaticExceptionDialogClassType
        {
            // Validates before storing, so the static type always implements an interface named
            // IExceptionDialog. ShowDialogInternal relies on this when it casts the created
            // instance.
            set
            {
                // Type.GetInterface matches by interface name only, and here that is the simple
                // name without a namespace.
                if (value.GetInterface("IExceptionDialog")!=null)
                {
                    typeExceptionDialogClassType=value;
                }
                else
                {
                    // Thrown before the assignment, so a rejected type leaves the previously
                    // configured dialog type in place.
                    throw(new InvalidCastException("Der übergebene DatenTyp impementiert die Schnittstelle IExceptionDialog nicht"));
                }
            }
            get
            {
                return typeExceptionDialogClassType;
            }
        }

        /// <summary>
        /// Der auszutauschende DialogType (Interface: IExceptionDialog)
        /// </summary>
        public Type ExceptionDialogClassType
        {
            // Routes through the static setter, so assigning on one instance changes the dialog
            // type for every manager and goes through the same interface check.
            set { StaticExceptionDialogClassType = value; }
            get { return TorreviaExceptionDialogManager.StaticExceptionDialogClassType; }
        }
        #endregion Properties

        #region Implementation
        /// <summary>
        /// Passes "" as the detail text. GetDefaultMore then swaps in the default message plus the
        /// system information block.
        /// </summary>
        public DialogResult ShowDialog(String strUrsache, String strWirkung, String strUserAktion)
        {
            return ShowDialogInternal(strUrsache,
                                      strWirkung,
                                      strUserAktion,
                                      "",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation,
                                      UserErrorDefaultButton.Button1);
        }

        /// <summary>
        /// Start of the exception overload chain. Each step adds one default (OK buttons, then the
        /// Exclamation icon, then Button1) until the seven-argument overload is reached.
        /// </summary>
        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               Exception objException)
        {
            return ShowDialog(strUrsache,
                              strWirkung,
                              strUserAktion,
                              objException,
                              MessageBoxButtons.OK);
        }


        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               Exception objException,
                               MessageBoxButtons Buttons)
        {

            return ShowDialog(strUrsache,
                              strWirkung,
                              strUserAktion,
                              objException,
                              Buttons,
                              MessageBoxIcon.Exclamation);
        }

        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               Exception objException,
                               MessageBoxButtons Buttons,
                               MessageBoxIcon Icon)
        {
            return ShowDialog(strUrsache,
                              strWirkung,
                              strUserAktion,
                              objException,
                              Buttons,
                              Icon,
                              UserErrorDefaultButton.Button1);
        }

        /// <summary>
        /// Only this exception overload converts the exception to text. All shorter exception
        /// overloads end up here.
        /// </summary>
        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               Exception objException,
                               MessageBoxButtons Buttons,
                               MessageBoxIcon Icon,
                               UserErrorDefaultButton DefaultButton)
        {
            return ShowDialogInternal(strUrsache,
                                      strWirkung,
                                      strUserAktion,
                                      ExceptionToMore(objException),
                                      Buttons,
                                      Icon,
                                      DefaultButton);
        }

        /// <summary>
        /// Start of the string overload chain, which mirrors the exception chain with the same
        /// defaults. An explicit non-empty detail string is shown as given, apart from placeholder
        /// replacement.
        /// </summary>
        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               String strMoreDetails)
        {
            return ShowDialog(strUrsache,
                              strWirkung,
                              strUserAktion,
                              strMoreDetails,
                              MessageBoxButtons.OK);
        }

        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               String strMoreDetails,
                               MessageBoxButtons Buttons)
        {
            return ShowDialog(strUrsache,
                              strWirkung,
                              strUserAktion,
                              strMoreDetails,
                              Buttons,
                              MessageBoxIcon.Exclamation);
        }

        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               String strMoreDetails,
                               MessageBoxButtons Buttons,
                               MessageBoxIcon Icon)
        {
            return ShowDialog(strUrsache,
                              strWirkung,
                              strUserAktion,
                              strMoreDetails,
                              Buttons,
                              Icon,
                              UserErrorDefaultButton.Button1);
        }


        /// <summary>
        /// Forwards unchanged. For this path, the detail string is not converted in any way before
        /// ProcessStrings.
        /// </summary>
        public DialogResult ShowDialog(String strUrsache,
                               String strWirkung,
                               String strUserAktion,
                               String strMoreDetails,
                               MessageBoxButtons Buttons,
                               MessageBoxIcon Icon,
                               UserErrorDefaultButton DefaultButton)
        {

            return ShowDialogInternal(strUrsache,
                                      strWirkung,
                                      strUserAktion,
                                      strMoreDetails,
                                      Buttons,
                                      Icon,
                                      DefaultButton);
        }

          
        /// <summary>
        /// Shortcut for fatal errors. It builds fixed German texts around the exception message and
        /// uses the Hand icon with OK only. The default button comes from the Button1 default in
        /// the chain.
        /// </summary>
        public DialogResult ShowDialog(Exception ex)
        {
          // Reads ex.Message directly, so a null exception throws here before any dialog is
          // created.
          String strUrsache="Folgender Fehler ist erkannt worden : " + ex.Message;
          String strUserAktion="Bitte das Programm beenden";
          String strWirkung="Das Programm kann nicht fortgesetzt werden";
          return this.ShowDialog(strUrsache,
            strWirkung,
            strUserAktion,
            ex,
            MessageBoxButtons.OK,
            MessageBoxIcon.Hand);
        }



        /// <summary>
        /// Erzeugt den konfigurierten Fehlerdialog, belegt Texte und Buttons
        /// und zeigt ihn an.
        /// </summary>
        private DialogResult ShowDialogInternal(String strUrsache,
                                                String strWirkung,
                                                String strUserAktion,
                                                String strMoreDetails,
                                                MessageBoxButtons Buttons,
                                                MessageBoxIcon Icon,
                                                UserErrorDefaultButton DefaultButton)
        {
            // Runs before the dialog is created, so all four texts are already non-null and have
            // their placeholders replaced when they are assigned.
            ProcessStrings(ref strUrsache,
                           ref strWirkung,
                           ref strUserAktion,
                           ref strMoreDetails);

            // Activator.CreateInstance needs a public parameterless constructor on the configured
            // type, and a new dialog object is created for each call.
            IExceptionDialog objExceptionDialog = (IExceptionDialog)Activator.CreateInstance(TorreviaExceptionDialogManager.StaticExceptionDialogClassType);
            // Der Titel
            objExceptionDialog.Caption = ReplaceStringVals(objExceptionDialog.Caption);

            // Cause, effect, action and details map to ErrorText, ScopeText, ActionText and
            // MoreText in that order.
            objExceptionDialog.ErrorText = strUrsache;
            objExceptionDialog.ScopeText = strWirkung;
            objExceptionDialog.ActionText = strUserAktion;
            objExceptionDialog.MoreText = strMoreDetails;

            // The variable names follow the AbortRetryIgnore layout. Other button choices reuse
            // the same three slots with different texts and results.
            ButtonProperties Btnabort = new ButtonProperties();
            ButtonProperties Btnretry = new ButtonProperties();
            ButtonProperties Btnignore = new ButtonProperties();

            // The only branch where Button1 is used for Abort. Retry is the accept button and
            // Ignore is the cancel button.
            if (Buttons == MessageBoxButtons.AbortRetryIgnore)
            {
                Btnabort.Text = "&Abbruch";
                Btnabort.Result = DialogResult.Abort;

                Btnretry.Text = "&Wiederholen";
                Btnretry.Result = DialogResult.Retry;
                Btnretry.AcceptButton = true;

                Btnignore.Text = "&Ignorieren";
                Btnignore.Result = DialogResult.Ignore;
                Btnignore.CancelButton = true;
            }
            else if(Buttons == MessageBoxButtons.OK)
            {
                // Only the third slot stays visible, labelled OK, so the result is always
                // DialogResult.OK unless the dialog itself returns something else.
                Btnabort.Visible = false;
                Btnretry.Visible = false;
                Btnignore.Text = "&OK";
                Btnignore.AcceptButton = true;
                Btnignore.Result = DialogResult.OK;
            }
            else if(Buttons == MessageBoxButtons.OKCancel)
            {
                // The cancel button here is labelled "Abbruch" and returns DialogResult.Abort, not
                // DialogResult.Cancel, so callers must test for Abort. RetryCancel and YesNoCancel
                // do the same.
                Btnignore.Text = "&Abbruch";
                Btnignore.Result = DialogResult.Abort;
                Btnignore.CancelButton = true;
                Btnretry.Text = "&OK";
                Btnretry.AcceptButton = true;
                Btnretry.Result = DialogResult.OK;
                Btnabort.Visible = false;
            }
            else if(Buttons == MessageBoxButtons.RetryCancel)
            {
                Btnignore.Text = "&Abbruch";
                Btnignore.Result = DialogResult.Abort;
                Btnignore.CancelButton = true;
                Btnretry.Text = "&Wiederholen";
                Btnretry.AcceptButton = true;
                Btnretry.Result = DialogResult.Retry;
                Btnabort.Visible = false;
            }
            else if(Buttons == MessageBoxButtons.YesNo)
            {
                // Neither slot is marked as accept or cancel button in this branch, unlike the
                // other branches.
                Btnignore.Text = "&Nein";
                Btnignore.Result = DialogResult.No;

                Btnretry.Text = "&Ja";
                Btnretry.Result = DialogResult.Yes;

                Btnabort.Visible = false;
            }
            else if(Buttons == MessageBoxButtons.YesNoCancel)
            {
                // All three slots stay visible in this branch, ordered Ja, Nein, Abbruch from
                // Button1 to Button3.
                Btnignore.Text = "&Abbruch";
                Btnignore.Result = DialogResult.Abort;
                Btnignore.CancelButton = true;
                Btnretry.Text = "&Nein";
                Btnretry.Result = DialogResult.No;
                Btnabort.Text = "&Ja";
                Btnabort.Result = DialogResult.Yes;
            }

            // Slot order is fixed: for the other choices, the first visible button in Button2 and
            // the last in Button3.
            objExceptionDialog.Button1 = Btnabort;
            objExceptionDialog.Button2 = Btnretry;
            objExceptionDialog.Button3 = Btnignore;

            // The MessageBoxIcon value is passed through as is, and the dialog decides how to show
            // it.
            objExceptionDialog.IconIndex = Icon;

            // The result is whatever ShowException returns. The button Result values set above
            // only take effect if the dialog uses them.
            return objExceptionDialog.ShowException();
        }

        /// <summary>
        /// Works by ref, so the caller's four local strings are replaced in place before the dialog
        /// reads them.
        /// </summary>
        private static void ProcessStrings(ref String strUrsache, 
                                           ref String strWirkung, 
                                           ref String strUserAktion,
                                           ref String strMoreDetails)
        {
            strUrsache = ReplaceStringVals(strUrsache);
            strWirkung = ReplaceStringVals(strWirkung);
            strUserAktion = ReplaceStringVals(strUserAktion);
            // GetDefaultMore runs first so that placeholders inside the default text are also
            // replaced. A null detail string is not equal to "", so it skips the default and comes
            // back from ReplaceStringVals as "".
            strMoreDetails = ReplaceStringVals(GetDefaultMore(strMoreDetails));
        }

        private static String ReplaceStringVals(String strOutput)
        {
            // Null becomes "", so every text shown in the dialog is non-null even if a caller
            // passes null.
            string strHelpOutput = strOutput == null ? "" : strOutput;

            // Example: "Fehler in (app)" becomes "Fehler in '<product>'", with the product name
            // from AppSettings wrapped in single quotes.
            strHelpOutput = strHelpOutput.Replace(
                "(app)", "'" + AppSettings.AppProduct + "'");

            // Replaced with the configured value under "TorreviaException/ContactInfo".
            strHelpOutput = strHelpOutput.Replace(
                "(contact)", AppSettings.GetString("TorreviaException/ContactInfo"));

            return strHelpOutput;
        }


        private static String GetDefaultMore(String strMoreDetails)
        {
            // Only the exact empty string triggers the default. Whitespace-only or null details
            // are returned unchanged.
            if (strMoreDetails == "")
            {
                StringBuilder strOutput = new StringBuilder();

                strOutput.Append(strDefaultMore);
                strOutput.Append(Environment.NewLine);
                strOutput.Append(Environment.NewLine);
                // The default text is: message, blank line, "Basisinformationen" heading with a
                // dashed underline, then the system information.
                strOutput.Append("Basisinformationen " + Environment.NewLine);
                strOutput.Append("-------------------" + Environment.NewLine);
                strOutput.Append(TorreviaExceptionHelper.SysInfoToString(true));
                return strOutput.ToString();
            }
            else
            {
                return strMoreDetails;
            }
        }

        /// <summary>
        /// Works through shared static state. GetException must be assigned before GenAll is
        /// called, otherwise the log text would describe whatever exception was stored there
        /// before.
        /// </summary>
        private static String ExceptionToMore(Exception objException)
        {
            StringBuilder strOutput = new StringBuilder();
            LogFile DebugFile = new LogFile();

            // LogFile liest die Exception aus dem TorreviaExceptionManager.
            TorreviaExceptionManager.GetException = objException;
            // Only the exception section of the log output is requested, and it becomes the
            // dialog's detail text.
            strOutput.Append(DebugFile.GenAll(LogAttribute.Exception));
            return strOutput.ToString();
        }

        #endregion Implementation
    }
}
