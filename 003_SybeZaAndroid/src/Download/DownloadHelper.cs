/*
 * Streams a URL's body into memory in 8 KB reads and reports the fraction received after each
 * read. Only once the stream ends does it write the whole buffer in one go to a file in the public
 * Downloads folder, named after the URL's last path segment. It then shows a toast.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;

namespace SybeZa.Android.Download
{
    /// <summary>
    /// Downloads a file into the public Downloads folder, reporting the share received as it goes.
    /// </summary>
    public static class DownloadHelper
    {
        public static async Task CreateDownloadTask(string urlToDownload, Context context, IProgress<DownloadBytesProgress> progressReporter)
        {
            using (var client = new HttpClient())
            using (var response = await client.GetAsync(urlToDownload, HttpCompletionOption.ResponseHeadersRead))
            {
                // A failure status throws here, before anything is read or written.
                response.EnsureSuccessStatusCode();
                // Without a Content-Length header, total is 0 and every report carries 0.
                long total = response.Content.Headers.ContentLength ?? 0;
                var data = new MemoryStream();
                var buffer = new byte[8192];
                using (var stream = await response.Content.ReadAsStreamAsync())
                {
                    int read;
                    while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        data.Write(buffer, 0, read);
                        progressReporter.Report(new DownloadBytesProgress(data.Length, total));
                    }
                }
                // The name is everything after the last '/', including any query string.
                var fileName = urlToDownload.Split('/').Last();
                var path = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, fileName);
                File.WriteAllBytes(path, data.ToArray());
                Toast.MakeText(context, "Downloaded " + fileName, ToastLength.Short).Show();
            }
        }
    }

    public class DownloadBytesProgress
    {
        public DownloadBytesProgress(long bytesReceived, long totalBytes)
        {
            // A fraction from 0 to 1, not a percentage: 8192 of 20000 bytes gives 0.4096.
            PercentComplete = totalBytes > 0 ? (float)bytesReceived / totalBytes : 0;
        }

        public float PercentComplete { get; }
    }
}
