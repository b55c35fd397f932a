// Stand-in for the Kjs AppLife Update vendor library (namespace Kjs.AppLife.Update.Controller): no
// update service can be reached here, so UpdateLocation is read as a local folder (or file: URI)
// holding "latest.txt": line 1 the newest version, line 2 the package's file name in that folder.
// An update is found only when that version is newer than Version; the download copies the package
// to the temp folder; ApplyUpdate starts the package and exits the application.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Kjs.AppLife.Update.Controller
{
    public delegate void DownloadUpdateProgressChangedEventHandler(object sender, DownloadUpdateProgressChangedEventArgs e);

    public class DownloadUpdateProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public DownloadUpdateProgressChangedEventArgs(int progressPercentage) : base(progressPercentage, null) { }
    }

    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        public CheckForUpdateCompletedEventArgs(Exception error) : base(error, false, null) { }
    }

    public class UpdateFoundEventArgs : EventArgs { }

    public class UpdateStartingEventArgs : EventArgs { }

    public class UpdateDialogShowingEventArgs : EventArgs { }

    public class UpdateInformation
    {
        public Version Version { get; internal set; }

        internal string Package { get; set; }
    }

    public class UpdateController : Component
    {
        private string downloaded;

        public string UpdateLocation { get; set; }
        public string UpdateLocationDomain { get; set; }
        public string UpdateLocationUserName { get; set; }
        public string UpdateLocationPassword { get; set; }
        public Uri ProxyAddress { get; set; }
        public string ProxyDomain { get; set; }
        public string ProxyUserName { get; set; }
        public string ProxyPassword { get; set; }
        public string PublicKeyToken { get; set; }
        public Guid ApplicationId { get; set; }

        /// <summary>The installed version; the application's own version until set.</summary>
        public Version Version { get; set; } = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(UpdateController).Assembly).GetName().Version;

        /// <summary>The update found by the last check, or null.</summary>
        public UpdateInformation CurrentUpdate { get; private set; }

        public event EventHandler<UpdateFoundEventArgs> UpdateFound;
        public event EventHandler<CheckForUpdateCompletedEventArgs> CheckForUpdateCompleted;
        public event EventHandler<UpdateDialogShowingEventArgs> UpdateDialogShowing;
        public event EventHandler<UpdateStartingEventArgs> UpdateStarting;
        public event DownloadUpdateProgressChangedEventHandler DownloadUpdateProgressChanged;
        public event AsyncCompletedEventHandler DownloadUpdateCompleted;

        public bool CheckForUpdate()
        {
            CurrentUpdate = null;
            Exception error = null;
            try
            {
                string folder = Folder();
                string file = folder == null ? null : Path.Combine(folder, "latest.txt");
                if (file != null && File.Exists(file))
                {
                    string[] lines = File.ReadAllLines(file);
                    Version latest = new Version(lines[0].Trim());
                    if (Version == null || latest > Version)
                        CurrentUpdate = new UpdateInformation { Version = latest, Package = Path.Combine(folder, lines[1].Trim()) };
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            if (CurrentUpdate != null)
                UpdateFound?.Invoke(this, new UpdateFoundEventArgs());
            CheckForUpdateCompleted?.Invoke(this, new CheckForUpdateCompletedEventArgs(error));
            return CurrentUpdate != null;
        }

        private string Folder()
        {
            if (string.IsNullOrEmpty(UpdateLocation) || UpdateLocation.Trim() == "")
                return null;
            Uri uri;
            if (Uri.TryCreate(UpdateLocation, UriKind.Absolute, out uri))
                return uri.IsFile ? uri.LocalPath : null;
            return UpdateLocation;
        }

        /// <summary>Downloads and applies the update (the caller has asked the user); false when there is
        /// none.</summary>
        public bool UpdateInteractive()
        {
            if (!CheckForUpdate())
                return false;
            UpdateDialogShowing?.Invoke(this, new UpdateDialogShowingEventArgs());
            Download(null);
            ApplyUpdate();
            return true;
        }

        /// <summary>Copies the package in the background; the events come on the calling thread's
        /// synchronization context.</summary>
        public void DownloadUpdateAsync()
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    if (CurrentUpdate == null && !CheckForUpdate())
                        throw new InvalidOperationException("No update found at " + UpdateLocation);
                    Download(operation);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                operation.PostOperationCompleted(delegate
                {
                    DownloadUpdateCompleted?.Invoke(this, new AsyncCompletedEventArgs(error, false, null));
                }, null);
            });
        }

        private void Download(AsyncOperation operation)
        {
            string target = Path.Combine(Path.GetTempPath(), Path.GetFileName(CurrentUpdate.Package));
            using (Stream source = File.OpenRead(CurrentUpdate.Package))
            using (Stream copy = File.Create(target))
            {
                byte[] buffer = new byte[65536];
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    copy.Write(buffer, 0, read);
                    int percent = source.Length == 0 ? 100 : (int)(source.Position * 100 / source.Length);
                    operation?.Post(delegate
                    {
                        DownloadUpdateProgressChanged?.Invoke(this, new DownloadUpdateProgressChangedEventArgs(percent));
                    }, null);
                }
            }
            downloaded = target;
        }

        /// <summary>Starts the downloaded package and exits the application, so the package can
        /// replace its files.</summary>
        public void ApplyUpdate()
        {
            if (downloaded == null)
                throw new InvalidOperationException("No update has been downloaded.");
            UpdateStarting?.Invoke(this, new UpdateStartingEventArgs());
            Process.Start(new ProcessStartInfo(downloaded) { UseShellExecute = true });
            Application.Exit();
        }
    }
}
