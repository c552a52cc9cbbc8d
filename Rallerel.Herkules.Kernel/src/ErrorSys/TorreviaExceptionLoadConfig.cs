namespace Rallerel.ErrorSys
{
   /// <summary>
   /// Liest die Einstellungen für ErrorSys aus der Anwendungskonfigurationsdatei.
   /// </summary>
   public class TorreviaExceptionLoadConfig
   {
      /// <summary>
      /// Einstellungen aus Anwendungskonfigurationsdatei laden
      /// </summary>
      public static void LoadConfigSettings()
      {
         // The settings are assigned to a new TorreviaExceptionManager instance. The second argument of
         // each read is the default passed along.
         TorreviaExceptionManager TorreviaExceptions = new TorreviaExceptionManager();
         
         TorreviaExceptions.TakeScreenshot  = AppSettings.GetConfigBoolean("TakeScreenshot",true);  // Fehlerbildschirm - Screenshot wird gemacht.
         TorreviaExceptions.LogToEventLog   = AppSettings.GetConfigBoolean("LogToEventLog",false);  // Fehlermeldung wird in das Protokoll der Ereignisanzeige geschrieben.
         TorreviaExceptions.LogToFile       = AppSettings.GetConfigBoolean("LogToFile",true);       // Fehlermeldung wird in eine Datei geschrieben (Textformat).
         TorreviaExceptions.DisplayDialog   = AppSettings.GetConfigBoolean("DisplayDialog",true);   // Fehlermeldung wird am Bildschirm angezeigt.
         // The configuration key is IgnoreDebug, not the property name.
         TorreviaExceptions.IgnoreDebugErrors = AppSettings.GetConfigBoolean("IgnoreDebug", false);
         TorreviaExceptions.KillAppOnException = AppSettings.GetConfigBoolean("KillAppOnException", true);
         // An empty string is passed as the default log path.
         TorreviaExceptions.LogPath         = AppSettings.GetConfigString("LogPath",string.Empty);  //Pfad-Fehlerprotokoll
         TorreviaExceptions.LogFileName     = AppSettings.GetConfigString("LogFileName","ErrorSys.log");  //Dateiname-Fehlerprotokoll
         TorreviaExceptions.LogBugReportExt = AppSettings.GetConfigString("LogBugReportExt",".bug");	   //Berichtextension
      }
   }
}
