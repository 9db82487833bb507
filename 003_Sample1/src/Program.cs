/*
 * Shows a ucDetectControl docked at the top of an empty form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Sample1
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Form form = new Form();
            form.Controls.Add(new ucDetectControl { Dock = DockStyle.Top });
            Application.Run(form);
        }
    }
}
