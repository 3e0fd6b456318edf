/*
 * Appends timestamped INFO and ERROR lines to launcher.log in the launcher's log folder, but only
 * while Settings.IsAppLog is on.
 */
using System;
using System.IO;

namespace Subnautica.API.Features
{
    public static class Log
    {
        private static readonly object LogLock = new object();

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        private static void Write(string level, string message)
        {
            if (!Settings.IsAppLog)
            {
                return;
            }

            try
            {
                // The lock keeps lines from this process's threads from interleaving, and the
                // folder is created on each write so no setup is needed first.
                lock (LogLock)
                {
                    Directory.CreateDirectory(Paths.GetLauncherLogPath());
                    File.AppendAllText(Paths.GetLauncherLogPath("launcher.log"), $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] [{level}] {message}{Environment.NewLine}");
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the launcher.
            }
        }
    }
}
