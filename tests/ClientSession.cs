using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientWindowsApplication;
using Telerik.WinControls.UI;

namespace Tests
{
    /// <summary>
    /// The stand-in trading server started on a free port with its data file, and the client's
    /// main window run as the program runs it (Application.Run, its Load opening the login window)
    /// on a thread of its own, pointed at that server through its xml\Connection.xml.
    /// </summary>
    public sealed class ClientSession : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ClientSession).Assembly.Location), "..", "..", "..", ".."));
        private Process server;
        public readonly string Folder;
        public ClientForm Form;
        private Thread ui;

        public ClientSession()
        {
            Folder = Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N"));
            // The per-language layout folders that the client makes in its own settings folder.
            Directory.CreateDirectory(Path.Combine(Folder, "English"));
            Directory.CreateDirectory(Path.Combine(Folder, "Arabic"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string connection = Path.Combine(Folder, "Connection.xml");
            File.WriteAllText(connection, "<Connection><Server ip=\"127.0.0.1\" port=\"" + port + "\" secondport=\"" + (port + 1) + "\" dns=\"\" /></Connection>");
            foreach (string name in new[] { "Settings.xml", "UpdateSettings.xml" })
                File.Copy(Path.Combine(Root, "ClientWindowsApplication", "xml", name), Path.Combine(Folder, name));

            string exe = Path.Combine(Root, "stubs", "TradingServer", "bin", "Debug", "net48", "TradingServer.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + connection + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            server = Process.Start(start);
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            WaitFor(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch { return false; } }, 20);

            ui = new Thread(() =>
            {
                // The constructor's single-instance check reads the name of every process, and
                // throws when one of them (another test's server) ends meanwhile: try again.
                for (int attempt = 0; Form == null; attempt++)
                {
                    try { Form = new ClientForm(); }
                    catch (InvalidOperationException) when (attempt < 3) { }
                }
                Form.FolderPath = Folder;
                Application.Run(Form);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            WaitFor(() => Form != null && Form.IsHandleCreated && Get<LogIn>("login") != null, 60);
        }

        /// <summary>Fills the login window and presses its Login button.</summary>
        public void LogIn(string user, string password)
        {
            // The window empties its password field when it is shown, so it is filled only after.
            WaitFor(() => Read(form => Get<LogIn>("login").Visible), 60);
            Do(form =>
            {
                LogIn login = Get<LogIn>("login");
                ((RadTextBox)typeof(LogIn).GetField("radTextBoxUserName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login)).Text = user;
                login.radTextBoxPassword.Text = password;
                login.radButtonLogin.PerformClick();
            });
        }

        /// <summary>Kills the stand-in server, runs whileDown, then starts it again on the same port.</summary>
        public void RestartServer(Action whileDown)
        {
            server.Kill();
            server.WaitForExit();
            whileDown();
            server = Process.Start(server.StartInfo);
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
        }

        /// <summary>Runs on the window's thread.</summary>
        public void Do(Action<ClientForm> action)
        {
            Read(form => { action(form); return true; });
        }

        /// <summary>
        /// Posted to the window's thread: Mono's Invoke runs the call on the calling thread while the
        /// login window of the form's Load is open (it learns the form's thread only after Load).
        /// </summary>
        public T Read<T>(Func<ClientForm, T> read)
        {
            if (Thread.CurrentThread == ui)
                return read(Form);
            return (T)Form.EndInvoke(Form.BeginInvoke(read, Form));
        }

        /// <summary>
        /// Clicks the control at (x, y) on the screen and types the text after it, as a user does
        /// (xdotool, on the display the tests run in).
        /// </summary>
        public void Click(Control control, int x, int y, string typed = null)
        {
            System.Drawing.Point at = Read(form => control.PointToScreen(new System.Drawing.Point(x, y)));
            Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " click 1" + (typed == null ? "" : " sleep 0.5 type --delay 100 " + typed)).WaitForExit();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(ClientForm).GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        /// <summary>The open window of type T (a dialog the client showed), or null.</summary>
        public T OpenForm<T>() where T : Form
        {
            return Read(form => Application.OpenForms.OfType<T>().FirstOrDefault());
        }

        public void Until(Func<ClientForm, bool> condition, int seconds = 60)
        {
            WaitFor(() => Read(condition), seconds);
        }

        private static void WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Condition not met in " + seconds + " s");
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            // The client's own disconnect ends its receiving thread, which would keep the test
            // process alive.
            try { Do(form => typeof(ClientForm).GetMethod("DisconnectFromServer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null)); } catch { }
            // Its windows and timers end with its thread, so nothing of it talks on the next
            // session's socket (the client keeps that socket in a static field).
            // Disposing the open windows, dialogs first, ends their modal loops and then the main
            // window's loop.
            try { Form.BeginInvoke(new Action(() => { foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList()) open.Dispose(); })); } catch { }
            ui.Join(2000);
            try { server.Kill(); } catch { }
        }
    }
}
