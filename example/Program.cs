using System;
using System.Windows.Forms;
using WPLControlLib;

namespace WPLControlLibExample
{
    /// <summary>
    /// Shows the playlist control in a form, the way a host program puts it in its window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            WMPPlayListCtrl control = new WMPPlayListCtrl();
            control.Dock = DockStyle.Fill;
            Form form = new Form();
            form.Text = control.ToString();
            form.ClientSize = control.Size;
            form.Controls.Add(control);
            Application.Run(form);
        }
    }
}
