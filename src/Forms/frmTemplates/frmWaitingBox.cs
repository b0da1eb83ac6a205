using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoScale.Forms.frmTemplates
{
    /// <summary>
    /// A small wait box shown while the work handed to it runs; the work is done when the constructor
    /// returns, and its exception, if any, goes to the caller.
    /// </summary>
    public class frmWaitingBox : Form
    {
        public frmWaitingBox(Action work)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(220, 60);
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = "请稍候...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Show();
            Refresh();
            try
            {
                work();
            }
            finally
            {
                Close();
            }
        }
    }
}
