/*
 * Builds a bug report for an exception and hands it to BugReport.SaveToXml under the given name.
 * ExceptionToXml fills the header from the exception message, optional detail text, the app title
 * and version, and the license serial and program id. It then calls GetCallStack and
 * GetAssemblyModules to add one call-stack item per stack frame and one module item per loaded
 * assembly, and finally records the files listed in RisexceptionScreen.TakenScreenShots. The class
 * keeps no state of its own.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;
using Rallerel.Herkules.SharedInterfaces.ErrorSys;
namespace Rallerel.ErrorSys
{
    public class TorreviaExceptionXML
    {
        public TorreviaExceptionXML()
        {
        }

        public static void ExceptionToXml(string strFBName,Exception ex)
        {
            ExceptionToXml(strFBName, ex, "");           
        }
        public static void ExceptionToXml(string strFBName, Exception ex, string detailInfos)
        {
            BugReport bugReport = new BugReport();

            bugReport.Header.ErrorText = ex.Message;
            // A null or empty detail string leaves the message alone; otherwise the details follow
            // after one blank line.
            if ((detailInfos != null) && detailInfos.Length > 0)
            {
                bugReport.Header.ErrorText += Environment.NewLine + Environment.NewLine + detailInfos;
            }

            bugReport.Header.ProgrammName = AppSettings.AppTitle;
            bugReport.Header.ProgrammVersion = AppSettings.AppVersion;
            bugReport.Header.ProgrammSerial = Rallerel.Herkules.Kernel.Kernel.Instance.LizenzManager.AktuelleSeriennummer;
            bugReport.Header.ProgrammID = Rallerel.Herkules.Kernel.Kernel.Instance.LizenzManager.ProgrammId.ToString();


            GetCallStack(bugReport, ex);

            GetAssemblyModules(bugReport);

            int iWorkingScreen = 0;
            // Monitor indexes count from 1 in list order, so the second file gets index 2.
            foreach (string screenFileName in RisexceptionScreen.TakenScreenShots)
            {
                iWorkingScreen += 1;
                BugReportScreenShotItem screenShotItem = new BugReportScreenShotItem();
                screenShotItem.MonitorIndex = iWorkingScreen;
                // Only the file name is stored, so "C:\tmp\a.png" is recorded as "a.png".
                screenShotItem.FileName = System.IO.Path.GetFileName(screenFileName);
                bugReport.ScreenShots.Add(screenShotItem);
            }

            bugReport.SaveToXml(strFBName);
        }

        private static void GetCallStack(BugReport bugReport, Exception objException)
        {
           // Passing true asks for file and line data, which frames have only when debug symbols
           // are available.
           StackTrace objStackTrace = new StackTrace(objException, true);

            for (int i = 0; i <= objStackTrace.FrameCount - 1; i++)
            {
                StackFrame objStackFrame = objStackTrace.GetFrame(i);

                System.Reflection.MemberInfo declaringType = objStackFrame.GetMethod();

                BugReportCallStackItem callstackItem = new BugReportCallStackItem();
                // Produces "Namespace.Type.Method", for example "A.B.Worker.Run".
                callstackItem.FunctionName = declaringType.DeclaringType.Namespace
                    + "." + declaringType.DeclaringType.Name + "." + declaringType.Name;

                if ((objStackFrame.GetFileName() == null) || (objStackFrame.GetFileName().Length == 0))
                {
                    callstackItem.SourceFileName = "";
                    callstackItem.LineNumber = 0;
                }
                else
                {
                    callstackItem.SourceFileName = System.IO.Path.GetFileName(objStackFrame.GetFileName());
                    callstackItem.LineNumber = objStackFrame.GetFileLineNumber();
                }

                // Uses the thread running this method, so every frame gets the same id.
                callstackItem.ThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

                bugReport.Callstack.Add(callstackItem);
            }

        }

        static void GetAssemblyModules(BugReport bugReport)
        {
            // Covers every assembly loaded in the current domain when the report is built.
            System.Reflection.Assembly[] myAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (System.Reflection.Assembly thisAssembly in myAssemblies)
            {
                AssemblyName myAssemblyName = thisAssembly.GetName();

                BugReportModuleItem moduleItem = new BugReportModuleItem();
                moduleItem.ModuleName = myAssemblyName.Name;
                moduleItem.ModuleVersion = myAssemblyName.Version.ToString();

                object[] customAttributes = thisAssembly.GetCustomAttributes (false);
                foreach (object customAttribute in customAttributes)
                {
                    // The attribute is matched by its type name as text, and the first match wins;
                    // without one, the description stays unset.
                    if (customAttribute.GetType().ToString() == "System.Reflection.AssemblyProductAttribute")
                    {
                       
                        moduleItem.ModuleDescription = ((AssemblyProductAttribute)customAttribute).Product.ToString();
                        break;

                    }
                }

                bugReport.ModuleList.Add(moduleItem);
            }
        }
    }
}
