using System.Collections.Generic;

namespace Rallerel.Herkules.SharedInterfaces.Documents
{
    /// <summary>
    /// Opens files through the handler registered for their extension.
    /// </summary>
    public interface IFileOpenManager
    {
        /// <summary>The registered file types.</summary>
        List<FileOpenFilterSettings> FilterSettings { get; }
        /// <summary>Registers a file type with its dialog filter and open handler.</summary>
        void RegisterFileType(FileOpenFilterSettings settings);
        /// <summary>Returns false when no handler is registered for the file's extension.</summary>
        bool OpenFile(string fileName);
    }
}
