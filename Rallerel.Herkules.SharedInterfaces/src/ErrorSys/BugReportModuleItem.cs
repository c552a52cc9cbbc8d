/*
 * Describes one loaded module in a bug report by name, version and description, plus the list type
 * used for BugReport.ModuleList. The three strings stay null until set.
 */
namespace Rallerel.Herkules.SharedInterfaces.ErrorSys
{
    using System.Collections.Generic;

    public class BugReportModuleItem
    {
        private string _moduleName;
        private string _moduleVersion;
        private string _moduleDescription;

        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public string ModuleVersion
        {
            get { return _moduleVersion; }
            set { _moduleVersion = value; }
        }

        public string ModuleDescription
        {
            get { return _moduleDescription; }
            set { _moduleDescription = value; }
        }
    }

    /// <summary>
    /// Has no members beyond those of List.
    /// </summary>
    public class BugReportModuleItemList : List<BugReportModuleItem>
    {
    }
}
