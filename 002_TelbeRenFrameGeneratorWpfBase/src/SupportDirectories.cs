/*
 * Resolves the folders the application uses: the machine-wide and per-user application data
 * folders, plus the settings and pattern folders for the current standard as given by
 * VFDirectories.
 */
using System;
using System.IO;
using TelbeRen.ValiFrame.Base;

namespace TelbeRen.FrameGeneratorWpfBase
{
    public static class SupportDirectories
    {
        public static string ProgramData => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        public static string AppData => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        public static string Settings
        {
            get
            {
                var settingsPath = VFDirectories.Settings(ProgramInformation.Standard);

                // Each read of Settings checks for the folder and creates it if it is missing, so
                // callers can write into it at once.
                if (!Directory.Exists(settingsPath))
                {
                    Directory.CreateDirectory(settingsPath);
                }
                return settingsPath;
            }
        }

        /// <summary>
        /// Unlike Settings, this path is returned without the folder being created.
        /// </summary>
        public static string Pattern => VFDirectories.Pattern(ProgramInformation.Standard);

    }
}
