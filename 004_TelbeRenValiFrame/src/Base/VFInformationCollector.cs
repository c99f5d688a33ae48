using System;
using System.IO;
using System.IO.Compression;
using TelbeRen.ValiFrame.Logging;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// Gathers what support needs after a crash into one archive.
    /// </summary>
    public class VFInformationCollector
    {
        /// <summary>
        /// Writes the exception and a copy of the current log file into path, then zips that folder
        /// to zipFileName, replacing an older archive.
        /// </summary>
        public void SaveInformationToFiles(string path, Exception exception, string zipFileName)
        {
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "Exception.txt"), exception?.ToString());

            string logFile = VFLogger.Instance.LogFile;
            if (logFile != null && File.Exists(logFile))
            {
                // The logger keeps the file open for writing, so it is read with shared access.
                using (var source = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var target = File.Create(Path.Combine(path, Path.GetFileName(logFile))))
                {
                    source.CopyTo(target);
                }
            }

            if (File.Exists(zipFileName))
            {
                File.Delete(zipFileName);
            }
            ZipFile.CreateFromDirectory(path, zipFileName);
        }
    }
}
