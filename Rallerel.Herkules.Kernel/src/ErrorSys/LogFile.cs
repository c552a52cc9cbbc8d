/*
 * Builds a plain-text diagnostic report from a set of LogAttribute flags. GenAll is the only
 * public entry point; it appends the blocks in a fixed order: exception, current stack, exception
 * stack, general information, assembly, host, loaded assemblies and WMI environment. Each block
 * comes from a private Gen method, which also stores its text in the matching field, so the Get
 * properties afterwards return the last block built of each kind. Exception and assembly data are
 * read from static members of TorreviaExceptionManager, which must hold suitable values before
 * those flags are used. Most single lookups catch their own failure and write its message into the
 * report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.IO;
namespace Rallerel.ErrorSys
{
	///<summary>
	///  LogFileObjekt mit diversen internen Methoden
	///</summary>
	public	class LogFile
	{

		/// <summary>
		/// Each of these fields holds the text of the last block of its kind built by the matching
		/// Gen method, or whatever a caller assigned through the property; they start empty and
		/// keep their old value when GenAll skips that block.
		/// </summary>
		private		string		strAssembly = "";
		private		string		strAllgemein = "";
		private		string		strHostInfo = "";
		private		string		strException = "";
		private		string		strStack = "";
		private		string		strLoadAssembly = "";
		private		string		strEnv = "";
				
		///<summary>
		///	 Konstruktor
		///</summary>
		public LogFile()
		{
		}

		///<summary>
		///  Eigenschaft für die Assembly-LogInformationen
		///</summary>
		public string GetAssembly
		{
			get { return strAssembly; }
			// The setter only replaces the stored text; the next GenAll call with the matching
			// flag overwrites it again.
			set { strAssembly = value; }
		}
		///<summary>
		///  Eigenschaft für die Host-LogInformationen
		///</summary>
		public string GetHostInfo
		{
			get { return strHostInfo; }
			set { strHostInfo = value; }
		}
		///<summary>
		///  Eigenschaft für die allgemeinen LogInformationen
		///</summary>
		public string GetAllgemein
		{
			get { return strAllgemein; }
			set { strAllgemein = value; }
		}
		///<summary>
		///  Eigenschaft für die Exception-LogInformationen
		///</summary>
		public string GetException
		{
			get { return strException; }
			set { strException = value; }
		}
		///<summary>
		///  Eigenschaft für die Stack-LogInformationen
		///</summary>
		public string GetStack
		{
			get { return strStack; }
			set { strStack = value; }
		}
		///<summary>
		///  Eigenschaft für die LogInformationen der geladenen Assemblys
		///</summary>
		public string GetLoadAssembly
		{
			get { return strLoadAssembly; }
			set { strLoadAssembly = value; }
		}
		///<summary>
		///  Eigenschaft für die Umgebungs-LogInformationen
		///</summary>
		public string GetEnv
		{
			get { return strEnv; }
			set { strEnv = value; }
		}
		
		///<summary>
		///  Generiert aus den angegebenen LogAttributen die LogInformationen
		///</summary>
		public string GenAll(LogAttribute attrib)
		{
			// The report starts with a newline, and each requested block is appended in the order
			// below. A block is added only when every bit of its flag value is set in attrib.
			string strTemp = "";

			StringBuilder strbLogInfo = new StringBuilder();
			strbLogInfo.Append(System.Environment.NewLine);
        
			//  es soll Exception Info und Stack dargestellt werden    
			if ((attrib & LogAttribute.ExceptionInfo)   == LogAttribute.ExceptionInfo) 
			{
				// The exception comes from TorreviaExceptionManager, not from a parameter. GenException
				// reads its members without a null check, so the ExceptionInfo flag needs an
				// exception to be present there.
				System.Exception objException = TorreviaExceptionManager.GetException;
				strbLogInfo.Append(GenException(objException));
			}

			//  es sollen alle StackEigenschaften dargestellt werden        
			if ((attrib & LogAttribute.StackTraceAll)   == LogAttribute.StackTraceAll) 
			{
				// This is the stack of the current call, not of the exception. Frames from types
				// whose name contains "TorreviaExceptionManager" are left out, so the reporting calls
				// do not show up in it.
				strbLogInfo.Append(GenStackTrace());
			}
			//  es soll Stack dargestellt werden    
			if ((attrib & LogAttribute.StackTrace)   == LogAttribute.StackTrace) 
			{
				// This block is built from the exception's own trace, so it also needs
				// TorreviaExceptionManager.GetException to be set.
				System.Exception objException = TorreviaExceptionManager.GetException;
				// This produces two parts, the exception's own StackTrace string and then a
				// frame-by-frame list parsed from it. If StackTraceAll is also set, both stack
				// blocks appear and strStack ends up holding this later one.
				strbLogInfo.Append(GenStackTrace(objException));
			}


			//  allgemeine Infomationen sollen auf jeden Fall dargestellt werden     
			if (1 == 1) 
			{
				// The general block is appended for every call, whatever attrib contains.
				strbLogInfo.Append(GenAllgemein());
			}

			//  AssemblyInfos sollen dargestellt werden    
			if ((attrib & LogAttribute.AssemblyInfo)   == LogAttribute.AssemblyInfo) 
			{
				strbLogInfo.Append(GenAssemblyInfo());
			}

			//  Hostinformation soll dargestellt werden    
			if ((attrib & LogAttribute.HostInfo)   == LogAttribute.HostInfo) 
			{
				strbLogInfo.Append(GenHostInfo());
			}
			//  Genriert eine Information über die geladenen Assemblys  
			if ((attrib & LogAttribute.LoadAssembly)   == LogAttribute.LoadAssembly)
			{
				strbLogInfo.Append(GenLoadAssembly());
			}
			//  Genriert eine Information über die aktuelle Umgebung  
			if ((attrib & LogAttribute.Env)   == LogAttribute.Env)
			{
				strbLogInfo.Append(GenEnv());
			}
			// The result is the concatenation of the chosen blocks; each block also remains
			// available through its property.
			strTemp  = strbLogInfo.ToString();
			return strTemp;
		}

		///<summary>
		///  Erstellt den Block "Allgemeine Informationen" aus den verwendeten parametern
		///  Klasse LogFile
		///</summary>
		private string GenAllgemein()
		{
			string strTemp = "";

			StringBuilder   objStrBuilder = new StringBuilder();
			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append("----- Allgemeine Informationen ------ " + System.Environment.NewLine);
			objStrBuilder.Append(System.Environment.NewLine);
    
			objStrBuilder.Append("Computername        : ");
			try
			{
				// If MachineName throws, the exception message is written after the label instead,
				// so the report is still built.
				objStrBuilder.Append(System.Environment.MachineName);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("OS-Version          : " + System.Environment.OSVersion + "");
			objStrBuilder.Append(System.Environment.NewLine); 
			objStrBuilder.Append("Platform            : " + System.Environment.OSVersion.Platform + "");
			objStrBuilder.Append(System.Environment.NewLine); 
    
			objStrBuilder.Append("User                : " + System.Environment.UserName);
			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append("User Domain         : " + System.Environment.UserDomainName);
			objStrBuilder.Append(System.Environment.NewLine); 
 
			//  Betriebszeit aus TickCount        
			TimeSpan objSpan = TimeSpan.FromMilliseconds(System.Environment.TickCount);        
			// TickCount counts milliseconds since system start. For example, 93784000 ms gives 1
			// day, 2 h, 3 min, 4 s, written as "1 Tagen 2 Std.3 Minuten 4 Sek.".
			objStrBuilder.Append("in Betrieb seit     : " + objSpan.Days + " Tagen " + objSpan.Hours + " Std."+ objSpan.Minutes + " Minuten "+ objSpan.Seconds + " Sek.");
			objStrBuilder.Append(System.Environment.NewLine); 

			//  Rechner hochgefahren am...        
			DateTime objDateHochgefahren = DateTime.Now.Subtract(objSpan);        
			// The boot time is derived by subtracting that uptime from the current local time.
			objStrBuilder.Append("Hochgefahren am     : " + objDateHochgefahren + "");
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append(System.Environment.NewLine); 
			objStrBuilder.Append("Aktueller User      : ");
			objStrBuilder.Append(UserIdentity()); 
			objStrBuilder.Append(System.Environment.NewLine); 
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("Application Domain  : ");
			try
			{
				objStrBuilder.Append(System.AppDomain.CurrentDomain.FriendlyName);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 
			objStrBuilder.Append(System.Environment.NewLine); 
			
			strTemp = objStrBuilder.ToString();

			this.strAllgemein = strTemp;
			return strTemp;
		}
		///<summary>
		///  Hilfsfunktion für Allgemeine Informationen
		///  Ermittelt den aktuellen Windows-User unter dem eine Anwendung läuft
		///  Klasse LogFile
		///</summary>
		private string CurrentEnvironmentIdentity()
		{
			try
			{        
				// The result is built as domain, backslash, user name. Any failure returns an
				// empty string, so the "Aktueller User" line can be empty when both lookups fail.
				return Environment.UserDomainName + "\\" + Environment.UserName;

			}
			catch
			{        
				return "";
			}		 
		}

		///<summary>
		///   Abfrage am User des aktiven Threads
		///  Klasse LogFile
		///</summary>
		private	string UserIdentity()
		{	string strTemp;
			// An empty string here means the Windows identity lookup failed, which is the signal
			// to try the Environment-based name.
			strTemp = CurrentWindowsIdentity();
			if (strTemp == "")
			{
				strTemp = CurrentEnvironmentIdentity();
			}
			return strTemp;
		}
		///<summary>
		///  Hilfsfunktion für Allgemeine Informationen
		///  Ermittelt den aktuellen Windows-Identitätsnamen unter dem eine Anwendung läuft
		///  Klasse LogFile
		///</summary>
		private string CurrentWindowsIdentity()
		{  
			try
			{        
				return System.Security.Principal.WindowsIdentity.GetCurrent().Name;
			}
			catch
			{        
				return "";
			}
		}

		///<summary>
		///  Erstellt den Block "Exceptionanalyse" aus einem Exceptionobject
		///  Klasse LogFile
		///</summary>
		private string GenException(System.Exception objException)
		{
			string strTemp = "";

			StringBuilder objStrBuilder = new StringBuilder();
			objStrBuilder.Append("----- Exception Informationen -----" + System.Environment.NewLine);
			objStrBuilder.Append(System.Environment.NewLine);
    
			objStrBuilder.Append("Datum und Zeit      : ");
			objStrBuilder.Append(System.DateTime.Now); 
			objStrBuilder.Append(System.Environment.NewLine); 

			// The method recurses down the whole InnerException chain. For A wrapping B, the
			// output is A's header and date, "(Inner Exception)", B's complete block, "(Outer
			// Exception)", and then A's source, type and message. The recursive call also sets
			// strException to B's block, which this call overwrites at the end.
			if (objException.InnerException  != null)
			{
				//    innere Exception zusätzlich analysiren
				objStrBuilder.Append("(Inner Exception)"); 
				objStrBuilder.Append(System.Environment.NewLine); 

				objStrBuilder.Append(GenException(objException.InnerException));    
				objStrBuilder.Append(System.Environment.NewLine); 

				objStrBuilder.Append("(Outer Exception)");
				objStrBuilder.Append(System.Environment.NewLine); 
			}

			objStrBuilder.Append("Exception Source    : ");
			try
			{
				objStrBuilder.Append(objException.Source);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("Exception Type      : ");
			try
			{
				objStrBuilder.Append(objException.GetType().FullName);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("Exception Message   : ");
			try
			{
				objStrBuilder.Append(objException.Message);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("Exception Targetsite: ");
			try
			{
				// TargetSite is null for an exception that was never thrown; in that case the
				// caught exception's message is written after the label.
				objStrBuilder.Append(objException.TargetSite.Name);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			// HelpLink is concatenated without a try block, so a null link leaves the label with
			// nothing after it.
			objStrBuilder.Append("Exception Help Link : " + objException.HelpLink);
			objStrBuilder.Append(System.Environment.NewLine); 

			strTemp = objStrBuilder.ToString();

			this.strException =  strTemp;

			return strTemp;
		}
		
		///<summary>
		///  Erstellt den Block "Assemblyanalyse" 
		///  Klasse LogFile
		///</summary>
		private string GenAssemblyInfo()
		{
			string strTemp = "";

			StringBuilder objStrBuilder = new StringBuilder();
			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append("----- Assembly Informationen ------ " + System.Environment.NewLine);
			objStrBuilder.Append(System.Environment.NewLine);
    
			objStrBuilder.Append("Assembly Codebase   : ");
			try
			{
				// Each line calls ParentAssembly() again inside its own try block, so a failure
				// affects only that line of the block.
				objStrBuilder.Append(TorreviaExceptionManager.ParentAssembly().CodeBase);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("Assembly Full Name  : ");
			try
			{
				objStrBuilder.Append(TorreviaExceptionManager.ParentAssembly().FullName);
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("Assembly Version    : ");
			try
			{
				objStrBuilder.Append(TorreviaExceptionManager.ParentAssembly().GetName().Version.ToString());
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			objStrBuilder.Append("Assembly Build Date : ");
			try
			{
				// The build date comes from AppSettings.AssemblyBuildDate for the same assembly
				// and is written with the default ToString format.
				objStrBuilder.Append(AppSettings.AssemblyBuildDate(TorreviaExceptionManager.ParentAssembly()).ToString());
			}
			catch (Exception ex)
			{
				objStrBuilder.Append(ex.Message); 
			}
			objStrBuilder.Append(System.Environment.NewLine); 

			strTemp = objStrBuilder.ToString();
			this.strAssembly = strTemp;
			return strTemp;
		}
		
		///<summary>
		///  Erstellt den Block "Hostanalyse" 
		///  Klasse LogFile
		///</summary>
		private string GenHostInfo()
		{
			string strTemp = "";

			StringBuilder objStrBuilder = new StringBuilder();
			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append("----- Host Informationen -----" + System.Environment.NewLine);
			try
			{        
				// The machine's own host name is resolved through DNS, and the host name, every
				// alias and every address are each listed on their own line.
				System.Net.IPHostEntry objIpHostEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());        
				System.Net.IPAddress[] objIpAddress = objIpHostEntry.AddressList;        
				string[] objAlias = objIpHostEntry.Aliases;
				objStrBuilder.Append("Host name           : " + objIpHostEntry.HostName);
				objStrBuilder.Append(System.Environment.NewLine);

				for (int i=0; i<objAlias.Length;i++)
				{
					objStrBuilder.Append(" - Aliases          : " + objAlias[i]);
					objStrBuilder.Append(System.Environment.NewLine);
				}

				for (int i=0; i<objIpAddress.Length;i++)
				{
					objStrBuilder.Append(" - IP Addresse      : " + objIpAddress[i]);
					objStrBuilder.Append(System.Environment.NewLine);
				}
			}
			catch (System.Net.Sockets.SocketException ex1)
			{        
				// Lines appended before a failure stay in the output. The specific catch blocks
				// come before the general one, and each writes the exception's source and message.
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append("SocketException caught!!!");
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append(" - Source  : " + ex1.Source);
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append(" - Message : " + ex1.Message);
			}
			catch (System.ArgumentNullException ex2)
			{        
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append("ArgumentNullException caught!!!");
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append(" - Source  : " + ex2.Source);
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append(" - Message : " + ex2.Message);
			}
			catch (Exception ex3)
			{        
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append("Exception caught!!!");
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append(" - Source  : " + ex3.Source);
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append(" - Message : " + ex3.Message);
			}
			// This newline is appended on both the success path and the error path.
			objStrBuilder.Append(System.Environment.NewLine); 

			strTemp = objStrBuilder.ToString();
			this.strHostInfo = strTemp;
			return strTemp;
		}
		
		///<summary>
		///  Erstellt den Block "geladene Assemblys" 
		///  Klasse LogFile
		///</summary>
		private string GenLoadAssembly()
		{
			string strTemp = "";

			StringBuilder objStrBuilder = new StringBuilder();
			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append("---- geladene Assemblys ----");
			objStrBuilder.Append(System.Environment.NewLine);

			// This lists every assembly loaded in the current AppDomain. Unlike the other blocks,
			// nothing here sits in a try/catch, so an exception from any call here passes out of
			// GenAll to its caller.
			Assembly[] myArray = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly objAssembly in myArray)
			{
				AssemblyName objAssName = objAssembly.GetName();
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append("  - Assembly Name     : " + objAssName.Name);
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append("  - Assembly Version  : " + objAssName.Version.ToString());
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append("  - Assembly CodeBase : " + objAssName.CodeBase);
				objStrBuilder.Append(System.Environment.NewLine);
				objStrBuilder.Append("  - Assembly Date     : " + AppSettings.AssemblyBuildDate(objAssembly).ToString());
				// Each module of the assembly is listed on its own line below that assembly's date
				// line.
				Module[] objModules = objAssembly.GetModules();
				foreach (Module objModule in objModules)
				{
					objStrBuilder.Append(System.Environment.NewLine);
					objStrBuilder.Append("    Module Name       : "+ objModule.Name );
				}
			}
			objStrBuilder.Append(System.Environment.NewLine);
			strTemp = objStrBuilder.ToString();
			this.strLoadAssembly = strTemp;
			return strTemp;
		}
		
		///<summary>
		///	Generierung der Stack_Trace Information fr handled Ausnahmen basierend auf der ausgelösten Exception
		///	Klasse LogFile
		///</summary>		
		private string GenStackTrace(System.Exception objException)
		{
			string strTemp = "";
			// Passing true asks for file, line and column information for the exception's frames
			// where symbols are available.
			StackTrace objStackTrace = new StackTrace(objException, true);
			// The raw StackTrace text of the exception comes first. The parsed frames follow
			// through the one-argument overload, which skips no types.
			strTemp = ExceptionStack(objException);
			strTemp += GenStackTrace(objStackTrace);
			return strTemp;
		}
		///<summary>
		///	Generierung der Stack_Trace Information basierend auf der aktuell ausgelösten Methode
		///	Klasse LogFile
		///</summary>		
		private string GenStackTrace()
		{
			// This captures the stack of the current thread at this point, so LogFile's own frames
			// such as GenAll are included; only types whose name contains
			// "TorreviaExceptionManager" are filtered out.
			StackTrace objStackTrace = new StackTrace(true);
			return this.GenStackTrace(objStackTrace, "TorreviaExceptionManager");
		}
		///<summary>
		///  Generiert aus einem Stacktraceobject die Stacktraceinformation
		///  Klasse LogFile
		///</summary>
		private string GenStackTrace(StackTrace objStackTrace)
		{
			// An empty skip name turns off the filter in the two-argument overload.
			return GenStackTrace(objStackTrace, "");
		}
		///<summary>
		///	 hier erfolgt die Generierung des Exception Stacks
		///</summary>
		private string ExceptionStack(Exception ex)
		{
			StringBuilder objStringBuilder = new StringBuilder();
			objStringBuilder.Append(System.Environment.NewLine);
			objStringBuilder.Append("----- Stack Trace (ausgelesen aus der Exception)  -----" + System.Environment.NewLine);
			objStringBuilder.Append(System.Environment.NewLine);
			// StackTrace is null for an exception that was never thrown, and then only the header
			// and blank lines are produced.
			objStringBuilder.Append(ex.StackTrace);
			objStringBuilder.Append(System.Environment.NewLine);
			return objStringBuilder.ToString();
		}
		///<summary>
		///  Generiert aus einem Stacktraceobject die Stacktraceinformation
		///  Klasse LogFile
		///</summary>
		private string GenStackTrace(StackTrace objStackTrace, string strSkipClassName)
		{
			string strTemp = "";

			StringBuilder objStrBuilder = new StringBuilder();
			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append("----- Stack Trace -----" + System.Environment.NewLine);
			objStrBuilder.Append(System.Environment.NewLine);

			// Frames are walked from index 0, the most recent call, outward to the oldest.
			for (int i=0; i<=objStackTrace.FrameCount-1;i++)
			{
				StackFrame objStackFrame = objStackTrace.GetFrame(i);
				MemberInfo objMember; 
				objMember = objStackFrame.GetMethod();
        
				//     die angegebene Klasse soll nicht im Stack dargestellt werden        
				if ((strSkipClassName != "") && (objMember.DeclaringType.Name.IndexOf(strSkipClassName) > -1))
				{}
				else
				{
					//    StackTrace - Informationen auslesen...        
					objStrBuilder.Append(StackFrameToString(objStackFrame));
				}
			}

			objStrBuilder.Append(System.Environment.NewLine);
			strTemp = objStrBuilder.ToString();
			// Both stack variants store into this one field, so after GenAll it holds whichever
			// stack block was built last.
			this.strStack = strTemp;
			return strTemp;
		}
		///<summary>
		///  Wandelt einen StackFrame samt Parametern in Text um
		///  Klasse LogFile
		///</summary>
		private string StackFrameToString(StackFrame sf)
		{
			StringBuilder objStrBuilder = new StringBuilder();
			int intParam;
			// The frame is written as Namespace.Type.Method followed by the parameter list, then a
			// location line.
			MemberInfo objMember = sf.GetMethod();
        
			//  Methode und Type holen...        
			objStrBuilder.Append("  at ");
        
			//    Namespac ermitteln        
			objStrBuilder.Append(objMember.DeclaringType.Namespace);
			objStrBuilder.Append(".");
			objStrBuilder.Append(objMember.DeclaringType.Name);
			objStrBuilder.Append(".");
			objStrBuilder.Append(objMember.Name);  
        
			//  Parameter des Stacktrace aufführen        
			ParameterInfo[] objParameters = sf.GetMethod().GetParameters();
			objStrBuilder.Append("(");
			// The counter puts ", " before every parameter except the first, giving for example
			// "(String name, Int32 count)" with short CLR type names.
			intParam = 0;
			foreach (System.Reflection.ParameterInfo objParameter in objParameters )
			{        
				intParam += 1;
				if (intParam > 1)
				{
					objStrBuilder.Append(", ");
				}
				objStrBuilder.Append(objParameter.ParameterType.Name + " " + objParameter.Name );
			}
			objStrBuilder.Append(")");
			objStrBuilder.Append(System.Environment.NewLine);

			//  Infos zu Assembly, Module auflösen. . .        
			objStrBuilder.Append("     ");
			// Without file information (no symbols, or a trace captured without them), the file
			// name of the parent assembly's CodeBase is shown instead of the frame's own module,
			// together with the native offset.
			if (sf.GetFileName() == null || sf.GetFileName().Length == 0)
			{
				objStrBuilder.Append(Path.GetFileName(TorreviaExceptionManager.ParentAssembly().CodeBase));
				objStrBuilder.Append(": N ");
				// The format pads to at least five digits, so a native offset of 42 prints as
				// "00042".
				objStrBuilder.Append(string.Format("{0:#00000}", sf.GetNativeOffset()));
			}
			else
			{
				objStrBuilder.Append(Path.GetFileName(sf.GetFileName()));
				objStrBuilder.Append(": Zeile: ");
				objStrBuilder.Append(string.Format("{0:#0000}", sf.GetFileLineNumber()));
				objStrBuilder.Append(", Spalte: "); 
				objStrBuilder.Append(string.Format("{0:#00}", sf.GetFileColumnNumber()));
        
				//   Offset Information nur anzeigen, wenn auch vorhanden...        
				if (sf.GetILOffset() != System.Diagnostics.StackFrame.OFFSET_UNKNOWN)
				{
					objStrBuilder.Append(", IL: ");
					objStrBuilder.Append(string.Format("{0:#0000}", sf.GetILOffset()));
				}
         
			}
			// The thread ID is the one of the thread building the report, not a value taken from
			// the frame.
			objStrBuilder.Append(" ThreadID = " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString());
			objStrBuilder.Append(System.Environment.NewLine);
			return objStrBuilder.ToString();
		}
		///<summary>
		///  Erstellt den Block "Umgebungsbedingungen" 
		///  Klasse LogFile
		///</summary>
		private string GenEnv()
		{
			string strTemp = "";

			StringBuilder objStrBuilder = new StringBuilder();

			objStrBuilder.Append("----- Enviroment Informationen -----" + System.Environment.NewLine);
			objStrBuilder.Append(System.Environment.NewLine);
			// Each section is a WMI query through addEnvironment. The operating system section is
			// headed by its Caption property, and all the others by Name.
			objStrBuilder.Append(addEnvironment("Operating System", "Win32_OperatingSystem","",false));

			objStrBuilder.Append(System.Environment.NewLine);
			// The WHERE clause limits Win32_Product to entries whose Caption starts with that
			// text; % is the WQL LIKE wildcard.
			objStrBuilder.Append(addEnvironment(".Net Framework Version(s)", "Win32_Product","WHERE Caption like 'Microsoft .Net Framework%'",true));  

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("CPU", "Win32_Processor","",true));

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("Memory", "Win32_PhysicalMemory","",true));

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("Drives", "Win32_DiskDrive","",true));	

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("Environment Variables", "Win32_Environment","",true));		

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("Printers", "Win32_Printer","",true));

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("System", "Win32_ComputerSystem","",true));	

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("ProduktActivation","Win32_WindowsProductActivation","",true));			

			objStrBuilder.Append(System.Environment.NewLine);
			objStrBuilder.Append(addEnvironment("TimeZone","Win32_TimeZone","",true));	
			objStrBuilder.Append(System.Environment.NewLine);

			strTemp  = objStrBuilder.ToString();
			this.strEnv = strTemp;
			return strTemp;
		}
		///<summary>
		///  Ergänzt die Umgebungsbedingungenen
		///  Klasse LogFile
		///</summary>
		private static string addEnvironment(string strCaption, string strClass, string strWhere, bool bUseName)
		{
			StringBuilder objStrBuilder = new StringBuilder();
			try
			{
				objStrBuilder.Append(System.Environment.NewLine);
				// bUseName chooses the property whose value heads each object's entry.
				string strSelection = bUseName ? "Name" : "Caption";
				objStrBuilder.Append("----- " + strCaption + " -----" + System.Environment.NewLine);
        
				int intHitResults = 0;
				// The query is "SELECT * FROM " plus the class and the optional where text, for
				// example "SELECT * FROM Win32_Processor " when no filter is given.
				System.Management.ManagementObjectSearcher objManClassSearch = new System.Management.ManagementObjectSearcher("SELECT * FROM " + strClass + " " + strWhere);        
				foreach (System.Management.ManagementObject objMngObject in objManClassSearch.Get())
				{
					// The heading value is appended first, followed by every property as " -Name :
					// value" on its own line; Convert.ToString turns a null value into an empty
					// string.
					objStrBuilder.Append(objMngObject.GetPropertyValue(strSelection).ToString().Trim());
					foreach (System.Management.PropertyData objProperty in objMngObject.Properties)
					{
						objStrBuilder.Append(" -" + objProperty.Name + " : " + Convert.ToString(objProperty.Value));
						objStrBuilder.Append(System.Environment.NewLine);
					}        
					intHitResults += 1;
				}
			}
			catch
			{
			}
			// Any failure, such as WMI being unavailable or a null heading property, is swallowed.
			// The section then returns whatever was appended before the failure, possibly only its
			// header, or an empty string if the failure came first.
			return objStrBuilder.ToString();
		}
	}
}
