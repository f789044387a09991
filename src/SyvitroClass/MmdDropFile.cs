/*
 * Describes a dropped file. Without a stream it is a plain path. With a stream, only the file name
 * is kept, and FullName adds the local named-pipe prefix. Timeout starts at -1.
 */
using System.IO;

namespace ModelsLib.SyvitroClass
{
    class MmdDropFile
    {
        public string FileName { get; private set; }
        public string FullName { get { return IsPipe ? @"\\.\pipe\" + FileName : FileName; } }
        public Stream Stream { get; private set; }
        public bool IsPipe { get { return Stream != null; } }
        public int Timeout { get; set; }

        public MmdDropFile(string fileName) : this(fileName, null) { }
        public MmdDropFile(string fileName, Stream stream)
        {
            Timeout = -1;
            // For example, "C:\a\b.pmx" with a stream becomes "b.pmx", and FullName becomes
            // "\\.\pipe\b.pmx".
            FileName = stream == null ?
                fileName : Path.GetFileName(fileName);
            Stream = stream;
        }

    }
}
