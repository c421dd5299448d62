using System.Windows.Forms;

namespace Torvoza.Controls
{
    /// <summary>
    /// 等待窗体: a small form with a progress bar.
    /// </summary>
    public class FormWaiting : System.Windows.Forms.Form
    {
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Fill, Step = 1 };

        public FormWaiting()
        {
            Text = "请稍候";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(300, 30);
            Controls.Add(_progressBar);
        }

        /// <summary>
        /// The progress bar's maximum.
        /// </summary>
        public int ProgressBarLength
        {
            get { return _progressBar.Maximum; }
            set { _progressBar.Maximum = value; }
        }

        /// <summary>
        /// Moves the progress bar one step.
        /// </summary>
        public void SetProgressValue()
        {
            _progressBar.PerformStep();
        }
    }
}
