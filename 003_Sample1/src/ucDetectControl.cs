/*
 * Scans for devices through a native library call run on a worker thread, then lists the
 * newline-separated names it returns in the combo box. The scan runs when the control loads and
 * again on each ReDetect click, selecting the first name found.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace Sample1
{
    public partial class ucDetectControl : UserControl
    {
        [DllImport("AIOeNET.DLL", EntryPoint = "ScanForDevicesW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern uint ScanForDevices(uint NameListAvailable, StringBuilder pNameList, out uint NameListCh);

        public ucDetectControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes a 1024-character buffer and its capacity to the native scan; a nonzero status
        /// comes back as a message in place of the names.
        /// </summary>
        public async Task<string> DetectTaskAsync()
        {
            StringBuilder names = new StringBuilder(1024);
            uint status = await Task.Run(() => ScanForDevices((uint)names.Capacity, names, out _));  // eNET hardware detection

            if (status != 0)
                return String.Format("Error in ScanForDevices ({0})", status);

            return names.ToString();
        }

        private void ucDetectControl_Load(object sender, EventArgs e)
        {
            // Reuses the click handler so loading the control runs the first scan.
            ReDetectButton_Click(sender, e);
        }

        private async void ReDetectButton_Click(object sender, EventArgs e)
        {
            string names = await DetectTaskAsync();
            // Items are replaced, not appended, so each ReDetect click lists every device once.
            Detected.Items.Clear();
            Detected.Items.AddRange(names.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));  // fill combo items from result
            if (Detected.Items.Count > 0)
                Detected.SelectedIndex = 0;
        }
    }
}
