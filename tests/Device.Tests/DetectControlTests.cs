using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sample1;
using Xunit;

// The stand-in reads its device list from the process environment, which the tests change.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Device.Tests
{
    public class DetectControlTests
    {
        // Shows the control on a form, as Sample1 does, with the stand-in listing these devices, and
        // waits for the detection that loading it starts.
        private static ucDetectControl Show(Form form, string devices)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Environment.SetEnvironmentVariable("AIOENET_DEVICES", devices);
            var control = new ucDetectControl { Dock = DockStyle.Top };
            form.Controls.Add(control);
            form.Show();
            WaitFor(() => control.Detected.Items.Count > 0);
            return control;
        }

        // Pumps the UI thread's messages, where the scan's result is listed, until done or 5 s pass.
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void ReDetectListsEachDeviceOnceAndSelectsTheFirst()
        {
            using (var form = new Form())
            {
                var control = Show(form, "old");
                Environment.SetEnvironmentVariable("AIOENET_DEVICES", "dev-a\ndev-b");

                control.ReDetectButton.PerformClick();
                // The click returns before the scan is done: the scan doesn't hold up the UI thread.
                Assert.Equal(new[] { "old" }, control.Detected.Items.Cast<string>());
                WaitFor(() => control.Detected.Items.Contains("dev-b"));

                Assert.Equal(new[] { "dev-a", "dev-b" }, control.Detected.Items.Cast<string>());
                Assert.Equal(0, control.Detected.SelectedIndex);
            }
        }

        [Fact]
        public void LoadingTheControlDetects()
        {
            using (var form = new Form())
            {
                var control = Show(form, "dev-c");

                Assert.Equal(new[] { "dev-c" }, control.Detected.Items.Cast<string>());
                Assert.Equal(0, control.Detected.SelectedIndex);
            }
        }

        [Fact]
        public void AListTooLongForTheBufferShowsTheScanError()
        {
            using (var form = new Form())
            {
                var control = Show(form, string.Join("\n", Enumerable.Repeat("device-with-a-long-name", 100)));

                Assert.Equal(new[] { "Error in ScanForDevices (122)" }, control.Detected.Items.Cast<string>());
            }
        }
    }
}
