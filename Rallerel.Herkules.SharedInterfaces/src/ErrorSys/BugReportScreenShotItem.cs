/*
 * Describes one screenshot entry of a bug report, pairing a monitor index with a file name, and
 * the list type behind BugReport.ScreenShots.
 */
namespace Rallerel.Herkules.SharedInterfaces.ErrorSys
{
    using System.Collections.Generic;

    public class BugReportScreenShotItem
    {
        private int _monitorIndex;
        private string _fileName;

        public int MonitorIndex
        {
            get { return _monitorIndex; }
            set { _monitorIndex = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }

    public class BugReportScreenShotItemList : List<BugReportScreenShotItem>
    {
    }
}
