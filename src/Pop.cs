/*
 * Builds a borderless wait dialog, kept out of the taskbar and centred on its parent, with a fixed
 * message over a marquee progress bar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxlaZo
{
    /// <summary>
    /// The wait window shown with ShowDialog while a worker thread runs; the worker's completion
    /// path closes it on the UI thread.
    /// </summary>
    public class Pop : Form
    {
        public Pop()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Panel panel = new Panel();
            Label label = new Label();
            ProgressBar progressBar = new ProgressBar();
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Dock = DockStyle.Fill;
            label.Location = new Point(10, 10);
            label.Size = new Size(240, 20);
            label.Text = "正在处理，请稍候…";
            label.TextAlign = ContentAlignment.MiddleCenter;
            progressBar.Location = new Point(10, 36);
            progressBar.Size = new Size(240, 18);
            progressBar.Style = ProgressBarStyle.Marquee;
            panel.Controls.Add(label);
            panel.Controls.Add(progressBar);
            this.Controls.Add(panel);
            this.ClientSize = new Size(262, 66);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "请稍候";
        }
    }
}
