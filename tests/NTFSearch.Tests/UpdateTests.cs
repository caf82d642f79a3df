/*
 * Tests the online update check against a notice read from a local temporary file. A notice gives
 * the version on its first line, the link on its second and the description after that. A newer
 * version shows a blinking button and an info dialog. An equal version clears
 * OnlineUpdateAvailable. A failed read leaves the stored flag, link and button as they were.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NTFSearch.Tests.Helfer;

namespace NTFSearch.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Starts with the update check pointed at a notice file of this machine, and waits for
        /// the check to end.
        /// </summary>
        static MainForm StartWithNotice(SettingsClass s, string Notice)
        {
            // Each call uses a new file name. When Notice is null the file is never written, so
            // the download fails.
            string Pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            if (Notice != null) File.WriteAllText(Pfad, Notice);
            s.OnlineUpdate = 1;
            // AbsoluteUri turns the temporary path into a file URI.
            s.OnlineUpdateURL = new Uri(Pfad).AbsoluteUri;
            MainForm f = Start("C");
            // Waits until backgroundUpdater is idle. DoEvents then runs the completion handler
            // that BackgroundWorker posts to the UI thread.
            Pump(() => !Get<BackgroundWorker>(f, "backgroundUpdater").IsBusy);
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void NewerVersionShowsTheBlinkingButtonAndItsNotice()
        {
            // 9.0.1 must count as newer than the running version. The lines after the link are
            // joined with \n into the description, as asserted below.
            MainForm f = StartWithNotice(NewSettings(), "9.0.1\r\nwww.vendor.example/update\r\nFaster search.\r\nNew icons.");
            Assert.True(Get<ToolStripDropDownButton>(f, "toolStripDropDownButton1").Available);
            Assert.True(Get<Timer>(f, "timerUpdateIcon").Enabled);
            Get<ToolStripMenuItem>(f, "informationenÜberDasUpdateToolStripMenuItem").PerformClick();
            UpdateInfo u = Application.OpenForms.OfType<UpdateInfo>().Single();
            Assert.Equal("Faster search.\nNew icons.", u.Description);
            Assert.Equal("www.vendor.example/update", u.Link);
            u.Close();
            f.Dispose();
        }

        [Fact]
        public void SameVersionShowsNoButton()
        {
            SettingsClass s = NewSettings();
            s.OnlineUpdateAvailable = 1;
            // The running assembly's version, so the flag set to 1 above must be reset to 0.
            MainForm f = StartWithNotice(s, typeof(MainForm).Assembly.GetName().Version + "\nwww.vendor.example/update\nOld.");
            Assert.Equal(0, s.OnlineUpdateAvailable);
            Assert.False(Get<ToolStripDropDownButton>(f, "toolStripDropDownButton1").Available);
            f.Dispose();
        }

        [Fact]
        public void FailedDownloadChangesNothing()
        {
            SettingsClass s = NewSettings();
            s.OnlineUpdateAvailable = 1;
            s.OnlineUpdateLink = "www.vendor.example/before";
            string Spur = null;
            MainForm f = null;
            // Traced captures the trace output of the whole start. The failed read must be logged
            // with an Update: prefix while the earlier flag, link and button stay unchanged.
            Spur = Traced(() => f = StartWithNotice(s, null));
            Assert.Contains("Update: ", Spur);
            Assert.Equal(1, s.OnlineUpdateAvailable);
            Assert.Equal("www.vendor.example/before", s.OnlineUpdateLink);
            Assert.True(Get<ToolStripDropDownButton>(f, "toolStripDropDownButton1").Available);
            f.Dispose();
        }
    }
}
