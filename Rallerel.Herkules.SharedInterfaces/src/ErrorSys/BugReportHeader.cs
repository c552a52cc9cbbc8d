/*
 * Holds the five text fields of a bug report header, each written as a child of the Header element
 * on save. All start as null. A report loaded from a file that lacks an element keeps null for
 * that field, while an empty element gives an empty string.
 */
namespace Rallerel.Herkules.SharedInterfaces.ErrorSys
{
    public class BugReportHeader
    {
        private string _errorText;
        private string _programmName;
        private string _programmVersion;
        private string _programmSerial;
        private string _programmID;

        public string ErrorText
        {
            get { return _errorText; }
            set { _errorText = value; }
        }

        public string ProgrammName
        {
            get { return _programmName; }
            set { _programmName = value; }
        }

        public string ProgrammVersion
        {
            get { return _programmVersion; }
            set { _programmVersion = value; }
        }

        public string ProgrammSerial
        {
            get { return _programmSerial; }
            set { _programmSerial = value; }
        }

        public string ProgrammID
        {
            get { return _programmID; }
            set { _programmID = value; }
        }
    }
}
