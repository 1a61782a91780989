using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARVAVIA
{
    /// <summary>
    /// Progress window shown while the device answers with a delayed response. It is shown
    /// modally on its own thread, and Close may be called from any thread, also before the
    /// window is shown.
    /// </summary>
    public class DRMProgress : Form
    {
        private readonly object _objLock = new object();
        private bool _blnCloseRequested;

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
