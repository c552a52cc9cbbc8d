/*
 * Describes one call stack frame of a bug report, and a named list type for those frames.
 * LineNumber and ThreadId are plain ints, so a frame loaded without those elements keeps 0.
 */
namespace Rallerel.Herkules.SharedInterfaces.ErrorSys
{
    using System.Collections.Generic;

    public class BugReportCallStackItem
    {
        private string _functionName;
        private string _sourceFileName;
        private int _lineNumber;
        private int _threadId;

        public string FunctionName
        {
            get { return _functionName; }
            set { _functionName = value; }
        }

        public string SourceFileName
        {
            get { return _sourceFileName; }
            set { _sourceFileName = value; }
        }

        public int LineNumber
        {
            get { return _lineNumber; }
            set { _lineNumber = value; }
        }

        public int ThreadId
        {
            get { return _threadId; }
            set { _threadId = value; }
        }
    }

    /// <summary>
    /// Adds nothing to List; it is the concrete type behind BugReport.Callstack.
    /// </summary>
    public class BugReportCallStackItemList : List<BugReportCallStackItem>
    {
    }
}
