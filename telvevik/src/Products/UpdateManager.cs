/*
 * Checks for a newer version of the program (the version of its owner's assembly) and fetches it.
 * The address UpdateCheckURL answers with two lines, the newest version and the address of its
 * download. Check ends in CheckCompleted; DownloadUpdate reports DownloadProgress as the file comes
 * in, then DownloadCompleted and UpdateReady; Update starts the downloaded file. Work runs on
 * threads of its own, and the events are raised on the thread of the owner given, so that a window
 * can touch its controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using telvevik.net;

namespace telvevik.Products
{
    public enum UpdateCheckResponseType
    {
        UpdateAvailable,
        NoUpdateAvailable,
        Error
    }

    public class UpdateManager
    {
        public delegate void CheckCompletedHandler(UpdateManager sender, UpdateCheckResponseType result, string message);
        public delegate void ProgressHandler(UpdateManager sender, long total, long transferred, string fileName);
        public delegate void UpdateHandler(UpdateManager sender);

        public event CheckCompletedHandler CheckCompleted;
        public event ProgressHandler DownloadProgress;
        public event UpdateHandler DownloadCompleted;
        public event UpdateHandler UpdateReady;

        private readonly ISynchronizeInvoke owner;
        private string downloadAddress;
        private string downloadedFile;

        public UpdateManager(ISynchronizeInvoke owner)
        {
            this.owner = owner;
        }

        private void Raise(Delegate handler, params object[] args)
        {
            if (handler != null)
            {
                owner.BeginInvoke(handler, args);
            }
        }

        public void Check()
        {
            Run(delegate
            {
                Version current = owner.GetType().Assembly.GetName().Version;
                string[] answer;
                Version newest;
                try
                {
                    answer = Core.Split(new HTTPWorker(null, string.Empty).DoGet(Strings.UpdateCheckURL + "?version=" + current).ResponseText.Trim(), "\n");
                    newest = new Version(answer[0].Trim());
                }
                catch (Exception ex)
                {
                    Raise(CheckCompleted, this, UpdateCheckResponseType.Error, ex.Message);
                    return;
                }
                if (newest > current)
                {
                    downloadAddress = answer[1].Trim();
                    Raise(CheckCompleted, this, UpdateCheckResponseType.UpdateAvailable, answer[0].Trim());
                }
                else
                {
                    Raise(CheckCompleted, this, UpdateCheckResponseType.NoUpdateAvailable, answer[0].Trim());
                }
            });
        }

        /// <summary>
        /// Fetches the version Check found into the temporary folder.
        /// </summary>
        public void DownloadUpdate()
        {
            Run(delegate
            {
                Uri address = new Uri(downloadAddress);
                string fileName = Path.GetFileName(address.LocalPath);
                string file = Path.Combine(Path.GetTempPath(), fileName);
                try
                {
                    using (WebResponse response = WebRequest.Create(HostMap.Resolve(address)).GetResponse())
                    using (Stream input = response.GetResponseStream())
                    using (FileStream output = File.Create(file))
                    {
                        long total = response.ContentLength;
                        long transferred = 0;
                        byte[] buffer = new byte[8192];
                        int read;
                        Raise(DownloadProgress, this, total, transferred, fileName);
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            transferred += read;
                            Raise(DownloadProgress, this, total, transferred, fileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Raise(CheckCompleted, this, UpdateCheckResponseType.Error, ex.Message);
                    return;
                }
                downloadedFile = file;
                Raise(DownloadCompleted, this);
                Raise(UpdateReady, this);
            });
        }

        /// <summary>
        /// Starts the downloaded file, the installer of the new version. Mono starts a .NET program
        /// (.exe) with the mono that runs this one.
        /// </summary>
        public void Update()
        {
            Process.Start(downloadedFile);
        }

        private static void Run(ThreadStart work)
        {
            Thread worker = new Thread(work);
            worker.IsBackground = true;
            worker.Start();
        }
    }
}
