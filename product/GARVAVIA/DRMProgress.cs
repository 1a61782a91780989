using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GARVAVIA
{
    /// <summary>
    /// Progress window shown while the device answers with a delayed response. ShowDialog is
    /// called on a thread of its own and waits there until the window closes; made on a thread
    /// with windows, the window itself shows on that thread (Mono's windows don't take a second
    /// thread with windows of its own). Close may be called from any thread, also before the
    /// window is shown.
    /// </summary>
    public class DRMProgress : Form
    {
        private readonly object _objLock = new object();
        private bool _blnCloseRequested;
        private readonly SynchronizationContext _objWindowsContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext;

        public DRMProgress()
        {
            Label lblMessage = new Label();
            ProgressBar pbrProgress = new ProgressBar();

            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 36;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Text = "Waiting for the response of the device ...";

            pbrProgress.Dock = DockStyle.Top;
            pbrProgress.Style = ProgressBarStyle.Marquee;
            pbrProgress.MarqueeAnimationSpeed = 30;

            Controls.Add(pbrProgress);
            Controls.Add(lblMessage);

            Text = "Delayed response";
            ClientSize = new Size(320, 64);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Closes the window on the thread that shows it. Before the window exists the request is
        /// kept, and the window closes as soon as it is shown.
        /// </summary>
        public new void Close()
        {
            lock (_objLock)
            {
                _blnCloseRequested = true;
                if (!IsHandleCreated)
                {
                    return;
                }
            }
            try
            {
                BeginInvoke(new MethodInvoker(base.Close));
            }
            catch (InvalidOperationException)
            {
                // The window was destroyed meanwhile, so it is already closed.
            }
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (_objWindowsContext == null)
            {
                return base.ShowDialog(owner);
            }
            using (ManualResetEvent closed = new ManualResetEvent(false))
            {
                FormClosed += (sender, e) => closed.Set();
                _objWindowsContext.Post(state =>
                {
                    // At the top of the main window, clear of a question asked meanwhile in the middle.
                    Form main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != this);
                    if (main != null)
                    {
                        StartPosition = FormStartPosition.Manual;
                        Location = new Point(main.Left + (main.Width - Width) / 2, main.Top);
                    }
                    Show(main);
                }, null);
                closed.WaitOne();
            }
            return DialogResult;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lock (_objLock)
            {
                if (_blnCloseRequested)
                {
                    base.Close();
                }
            }
        }
    }
}
