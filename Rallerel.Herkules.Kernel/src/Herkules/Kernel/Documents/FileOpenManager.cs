using System;
using System.Collections.Generic;
using System.IO;

using Rallerel.Herkules.SharedInterfaces.Documents;

namespace Rallerel.Herkules.Kernel.Documents
{
    /// <summary>
    /// Öffnet Dateien über den Handler, der für ihre Endung registriert ist.
    /// </summary>
    public class FileOpenManager : IFileOpenManager
    {
        private List<FileOpenFilterSettings> _filterSettings = new List<FileOpenFilterSettings>();

        #region IFileOpenManager Members

        /// <summary>
        /// Die registrierten Dateitypen.
        /// </summary>
        public List<FileOpenFilterSettings> FilterSettings
        {
            get { return _filterSettings; }
        }

        /// <summary>
        /// Registriert einen Dateityp mit Dialogfilter und Handler.
        /// </summary>
        public void RegisterFileType(FileOpenFilterSettings settings)
        {
            _filterSettings.Add(settings);
        }

        /// <summary>
        /// Ruft den Handler des ersten zur Endung passenden Dateityps auf; false, wenn keiner passt.
        /// </summary>
        public bool OpenFile(string fileName)
        {
            string extension = Path.GetExtension(fileName).TrimStart('.');
            foreach (FileOpenFilterSettings settings in _filterSettings)
            {
                if (settings.EventHandler != null && settings.Extension != null
                    && string.Equals(settings.Extension.TrimStart('.'), extension, StringComparison.OrdinalIgnoreCase))
                {
                    settings.EventHandler(this, new FileOpenEventArgs(fileName));
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
