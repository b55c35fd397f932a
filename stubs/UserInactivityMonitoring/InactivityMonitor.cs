// Stand-in for the UserInactivityMonitoring vendor library: instead of a system hook it filters the
// application's own message loop for mouse and keyboard input. Elapsed is raised once the user has
// been idle for Interval milliseconds, Reactivated at the first input after that.
using System;
using System.Windows.Forms;

namespace UserInactivityMonitoring
{
    public enum MonitorType { RegisterHook }

    public interface IInactivityMonitor : IDisposable
    {
        bool MonitorMouseEvents { get; set; }
        bool MonitorKeyboardEvents { get; set; }
        /// <summary>Idle time in milliseconds.</summary>
        double Interval { get; set; }
        bool Enabled { get; set; }
        event EventHandler Elapsed;
        event EventHandler Reactivated;
    }

    public static class MonitorCreator
    {
        public static IInactivityMonitor CreateInstance(MonitorType type)
        {
            return new MessageFilterMonitor();
        }
    }

    internal class MessageFilterMonitor : IInactivityMonitor, IMessageFilter
    {
        private readonly Timer timer = new Timer();
        private bool enabled, idle;

        public MessageFilterMonitor()
        {
            timer.Tick += delegate
            {
                timer.Stop();
                idle = true;
                Elapsed?.Invoke(this, EventArgs.Empty);
            };
        }

        public bool MonitorMouseEvents { get; set; }
        public bool MonitorKeyboardEvents { get; set; }
        public double Interval { get; set; } = 60000;
        public event EventHandler Elapsed;
        public event EventHandler Reactivated;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == enabled)
                    return;
                enabled = value;
                idle = false;
                if (value)
                {
                    Application.AddMessageFilter(this);
                    Restart();
                }
                else
                {
                    Application.RemoveMessageFilter(this);
                    timer.Stop();
                }
            }
        }

        private void Restart()
        {
            timer.Stop();
            timer.Interval = (int)Math.Max(1, Math.Min(Interval, int.MaxValue));
            timer.Start();
        }

        public bool PreFilterMessage(ref Message m)
        {
            // WM_KEYDOWN..WM_SYSDEADCHAR, WM_MOUSEMOVE..WM_MOUSEHWHEEL
            bool key = m.Msg >= 0x100 && m.Msg <= 0x109, mouse = m.Msg >= 0x200 && m.Msg <= 0x20E;
            if ((key && MonitorKeyboardEvents) || (mouse && MonitorMouseEvents))
            {
                if (idle)
                {
                    idle = false;
                    Reactivated?.Invoke(this, EventArgs.Empty);
                }
                Restart();
            }
            return false;
        }

        public void Dispose()
        {
            Enabled = false;
            timer.Dispose();
        }
    }
}
