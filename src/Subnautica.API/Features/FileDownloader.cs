/*
 * Downloads files over HTTP to local paths, either blocking with DownloadFile or in the background
 * with DownloadFileAsync. The async path keeps its outcome in two static members that every call
 * shares. Completed is reset when a download starts and set when it ends. Success records whether
 * the download ended without error or cancellation. A caller starts a download, calls Wait, then
 * reads IsSuccess. Only one async download is tracked at a time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;

namespace Subnautica.API.Features
{
    /// <summary>
    /// Downloads one file at a time. DownloadFileAsync starts it, Wait blocks until it ends and
    /// IsSuccess tells how it ended.
    /// </summary>
    public static class FileDownloader
    {
        /// <summary>
        /// Starts signalled, so Wait returns at once if no async download has been started.
        /// </summary>
        private static ManualResetEvent Completed { get; } = new ManualResetEvent(true);

        private static bool Success { get; set; } = false;

        public static bool DownloadFile(string url, string path)
        {
            try
            {
                // Parent folders are created first, and any network or disk failure is logged and
                // returned as false rather than thrown.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"FileDownloader -> DownloadFile -> {url}: {ex.Message}");
                return false;
            }
        }

        public static void DownloadFileAsync(string url, string path,
            Action<object, DownloadProgressChangedEventArgs, object> onProgress,
            Action<object, AsyncCompletedEventArgs, object> onCompleted, object customData)
        {
            Completed.Reset();
            Success = false;

            var client = new WebClient();
            if (onProgress != null)
            {
                client.DownloadProgressChanged += (sender, e) => onProgress(sender, e, customData);
            }

            client.DownloadFileCompleted += (sender, e) =>
            {
                Success = e.Error == null && !e.Cancelled;
                if (!Success)
                {
                    Log.Error($"FileDownloader -> DownloadFileAsync -> {url}: {e.Error?.Message}");
                }

                client.Dispose();
                onCompleted?.Invoke(sender, e, customData);
                // Set last, after the caller's callback, so code released by Wait sees whatever
                // onCompleted did.
                Completed.Set();
            };

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                client.DownloadFileAsync(new Uri(url), path);
            }
            catch (Exception ex)
            {
                Log.Error($"FileDownloader -> DownloadFileAsync -> {url}: {ex.Message}");
                client.Dispose();
                // When the download cannot even start, the event is still set so Wait does not
                // block forever, and Success stays false.
                Completed.Set();
            }
        }

        public static void Wait()
        {
            Completed.WaitOne();
        }

        public static bool IsSuccess()
        {
            return Success;
        }
    }
}
