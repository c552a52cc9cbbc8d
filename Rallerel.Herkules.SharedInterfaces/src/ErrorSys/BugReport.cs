/*
 * Holds one error report in memory and moves it to and from an XML file. A report is a header of
 * five text fields plus three lists: call stack frames, screenshot entries and loaded modules.
 * Each part is created empty in the constructor and exposed only through a getter, so callers fill
 * the lists in place. LoadFromXml builds a new report from a file and SaveToXml writes the current
 * one, and the inner element names both use must match for a report to survive a round trip.
 */
namespace Rallerel.Herkules.SharedInterfaces.ErrorSys
{
    using System.Xml;

    public class BugReport
    {
        /// <summary>
        /// Each of these four parts is created once per report and never replaced, since the
        /// properties that expose them have no setters.
        /// </summary>
        private BugReportHeader _header;
        private BugReportScreenShotItemList _screenShots;
        private BugReportCallStackItemList _callstack;
        private BugReportModuleItemList _moduleList;

        public BugReport()
        {
            _header = new BugReportHeader();
            _screenShots = new BugReportScreenShotItemList();
            _callstack = new BugReportCallStackItemList();
            _moduleList = new BugReportModuleItemList();
        }

        public BugReportHeader Header
        {
            get { return _header; }
        }

        public BugReportScreenShotItemList ScreenShots
        {
            get { return _screenShots; }
        }

        public BugReportCallStackItemList Callstack
        {
            get { return _callstack; }
        }

        public BugReportModuleItemList ModuleList
        {
            get { return _moduleList; }
        }

        /// <summary>
        /// Reads a report in the layout SaveToXml writes. Nothing is caught here: a missing file or
        /// malformed XML from Load, and a FormatException from int.Parse on non-numeric text, reach
        /// the caller. An absent element leaves the matching property at its default, null for text
        /// and 0 for numbers.
        /// </summary>
        public static BugReport LoadFromXml(string fileName)
        {
            BugReport br = new BugReport();

            XmlDocument doc = new XmlDocument();
            // With no resolver the document cannot fetch external DTDs or entities while it loads.
            doc.XmlResolver = null;
            doc.Load(fileName);

            // File header ==========
            XmlNodeList xList = doc.GetElementsByTagName("ErrorText");
            // GetElementsByTagName searches the whole document, not only the Header element, so
            // the first element of this name anywhere wins; every header field below is looked up
            // the same way.
            if (xList.Count > 0)
            {
                br.Header.ErrorText = xList[0].InnerText;
            }

            xList = doc.GetElementsByTagName("ProgrammName");
            if (xList.Count > 0)
            {
                br.Header.ProgrammName = xList[0].InnerText;
            }

            xList = doc.GetElementsByTagName("ProgrammVersion");
            if (xList.Count > 0)
            {
                br.Header.ProgrammVersion = xList[0].InnerText;
            }

            xList = doc.GetElementsByTagName("ProgrammSerial");
            if (xList.Count > 0)
            {
                br.Header.ProgrammSerial = xList[0].InnerText;
            }

            xList = doc.GetElementsByTagName("ProgrammID");
            if (xList.Count > 0)
            {
                br.Header.ProgrammID = xList[0].InnerText;
            }

            // CallStack ==========
            xList = doc.GetElementsByTagName("CallStack");
            // Only the first CallStack element is read. Every child node becomes one call stack
            // item whatever its element name, so the CallStackItem name written by SaveToXml is
            // never checked.
            if (xList.Count > 0)
            {
                XmlNode csData = xList[0];
                foreach (XmlNode aData in csData.ChildNodes)
                {
                    BugReportCallStackItem csItem = new BugReportCallStackItem();

                    XmlElement ele;
                    // The string indexer returns the first child element with that name, or null
                    // when there is none, which is what each null check guards against.
                    ele = aData["FunctionName"];
                    if (ele != null)
                    {
                        csItem.FunctionName = ele.InnerText;
                    }

                    ele = aData["SourceFileName"];
                    if (ele != null)
                    {
                        csItem.SourceFileName = ele.InnerText;
                    }

                    ele = aData["Line"];
                    if (ele != null)
                    {
                        // Parsed with the current culture, the counterpart of
                        // LineNumber.ToString() on save: 42 is written as "42" and reads back as
                        // 42, while an empty element throws.
                        csItem.LineNumber = int.Parse(ele.InnerText);
                    }

                    ele = aData["ThreadId"];
                    if (ele != null)
                    {
                        csItem.ThreadId = int.Parse(ele.InnerText);
                    }

                    br.Callstack.Add(csItem);
                }
            }

            // ModuleData ==========
            xList = doc.GetElementsByTagName("ModuleList");
            // Modules follow the call stack pattern: only the first ModuleList element is read,
            // and each of its child nodes becomes one item.
            if (xList.Count > 0)
            {
                XmlNode mlData = xList[0];
                foreach (XmlNode aData in mlData.ChildNodes)
                {
                    BugReportModuleItem aItem = new BugReportModuleItem();

                    XmlElement ele;
                    ele = aData["ModuleName"];
                    if (ele != null)
                    {
                        aItem.ModuleName = ele.InnerText;
                    }

                    ele = aData["ModuleVersion"];
                    if (ele != null)
                    {
                        aItem.ModuleVersion = ele.InnerText;
                    }

                    ele = aData["ModuleDescription"];
                    if (ele != null)
                    {
                        aItem.ModuleDescription = ele.InnerText;
                    }

                    br.ModuleList.Add(aItem);
                }
            }

            // ScreenShot ==========
            xList = doc.GetElementsByTagName("ScreenShots");
            // Screenshot entries are read the same way; only MonitorIndex is numeric, so only it
            // can throw on bad text.
            if (xList.Count > 0)
            {
                XmlNode ssData = xList[0];
                foreach (XmlNode aData in ssData.ChildNodes)
                {
                    BugReportScreenShotItem aItem = new BugReportScreenShotItem();

                    XmlElement ele;
                    ele = aData["MonitorIndex"];
                    if (ele != null)
                    {
                        aItem.MonitorIndex = int.Parse(ele.InnerText);
                    }

                    ele = aData["FileName"];
                    if (ele != null)
                    {
                        aItem.FileName = ele.InnerText;
                    }

                    br.ScreenShots.Add(aItem);
                }
            }

            return br;
        }

        /// <summary>
        /// An error while writing is swallowed and turned into a false return. A failure to open
        /// the file is shown to the user in a message box instead of being thrown, and false is
        /// returned.
        /// </summary>
        public bool SaveToXml(string fileName)
        {
            // The outer catch turns any failure after the file is opened into a false return; the
            // inner one covers only the constructor, which creates or overwrites the file.
            try
            {
                XmlTextWriter xWriter = null;
                try
                {
                    // Text is encoded as ISO-8859-1, and the writer names that encoding in the XML
                    // declaration it writes below, so a reader decodes the file with the same
                    // encoding.
                    xWriter = new XmlTextWriter(fileName, System.Text.Encoding.GetEncoding("iso-8859-1"));
                }
                catch (System.Exception ex)
                {
                    // This needs Windows Forms: the box blocks the calling thread until it is
                    // dismissed and uses the application's product name as its caption.
                    System.Windows.Forms.MessageBox.Show("Fehler beim Öffnen der XML-Datei: " + ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }

                if (xWriter != null)
                {
                    xWriter.Formatting = System.Xml.Formatting.Indented;
                    xWriter.Indentation = 3;
                    xWriter.IndentChar = ' ';
                    // Writes the XML declaration with standalone set to yes.
                    xWriter.WriteStartDocument(true);

                    xWriter.WriteComment("Vexor Bugreport");
                    // The version attribute is written, but LoadFromXml never reads it.
                    xWriter.WriteStartElement("BugReport");
                    xWriter.WriteAttributeString("version", "1.0");

                    // Header ==========
                    xWriter.WriteStartElement("Header");
                    // A null field is written as an empty element, so it loads back as an empty
                    // string rather than null.
                    xWriter.WriteElementString("ErrorText", this.Header.ErrorText);
                    xWriter.WriteElementString("ProgrammName", this.Header.ProgrammName);
                    xWriter.WriteElementString("ProgrammVersion", this.Header.ProgrammVersion);
                    xWriter.WriteElementString("ProgrammSerial", this.Header.ProgrammSerial);
                    xWriter.WriteElementString("ProgrammID", this.Header.ProgrammID);
                    xWriter.WriteEndElement();

                    // CallStack ==========
                    xWriter.WriteStartElement("CallStack");
                    // The loader accepts any name for the item elements, but the inner names
                    // written here must match the ones LoadFromXml looks up.
                    foreach (BugReportCallStackItem item in this.Callstack)
                    {
                        xWriter.WriteStartElement("CallStackItem");
                        xWriter.WriteElementString("FunctionName", item.FunctionName);
                        xWriter.WriteElementString("SourceFileName", item.SourceFileName);
                        // Numbers are written with ToString in the current culture, the
                        // counterpart of int.Parse on load.
                        xWriter.WriteElementString("Line", item.LineNumber.ToString());
                        xWriter.WriteElementString("ThreadId", item.ThreadId.ToString());
                        xWriter.WriteEndElement();
                    }
                    xWriter.WriteEndElement();

                    // ScreenShots ==========
                    xWriter.WriteStartElement("ScreenShots");
                    // Screenshots come before the module list here, while the loader reads modules
                    // first; it finds each section by name, so the order in the file does not
                    // matter.
                    foreach (BugReportScreenShotItem item in this.ScreenShots)
                    {
                        xWriter.WriteStartElement("ScreenShotsItem");
                        xWriter.WriteElementString("MonitorIndex", item.MonitorIndex.ToString());
                        xWriter.WriteElementString("FileName", item.FileName);
                        xWriter.WriteEndElement();
                    }
                    xWriter.WriteEndElement();

                    // ModuleList ==========
                    xWriter.WriteStartElement("ModuleList");
                    foreach (BugReportModuleItem item in this.ModuleList)
                    {
                        xWriter.WriteStartElement("ModuleListItem");
                        xWriter.WriteElementString("ModuleName", item.ModuleName);
                        xWriter.WriteElementString("ModuleVersion", item.ModuleVersion);
                        xWriter.WriteElementString("ModuleDescription", item.ModuleDescription);
                        xWriter.WriteEndElement();
                    }
                    xWriter.WriteEndElement();

                    // Closes the BugReport root element; WriteEndDocument then finishes the
                    // document and Close flushes it to the file.
                    xWriter.WriteEndElement();

                    xWriter.WriteEndDocument();
                    xWriter.Close();
                }
            }
            catch
            {
                // Any failure while writing ends here and is reported only as false.
                return false;
            }
            // True means the whole report was written and the file was closed.
            return true;
        }
    }
}
