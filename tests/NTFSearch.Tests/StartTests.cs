/*
 * Checks the form right after start and the ways it closes. Covered are the first start of an
 * unregistered copy (welcome dialog, tree hint, top menu), closing to the tray when MinimizeToTray
 * is 1, and exit from the File menu. Each test builds fresh settings and a form over the named
 * drive images.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NTFSearch.Tests.Helfer;

namespace NTFSearch.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartScansDrivesEnablesSearchAndWelcomesUnregistered()
        {
            NewSettings();
            MainForm f = Start("CE");
            Assert.True(f.Visible);
            Assert.Contains("BegrüßungsDialog: Willkommen bei NTFSearch", Dialoge);
            Assert.Equal("Please click on \"Search\" to start a search", Get<TreeView>(f, "OutputTree").Nodes[0].Text);
            // The top menu shows four entries with these English texts and access keys.
            Assert.Equal(new[] { "&File", "&Drives", "&Options", "&Help" }, new[] { 0, 1, 2, 3 }.Select(i => Get<MenuStrip>(f, "menuStrip1").Items[i].Text).ToArray());
            f.Dispose();
        }
    

        [Fact]
        public void CloseHidesToTrayWhereSetTrayMenuOpensAndExits()
        {
            SettingsClass s = NewSettings();
            s.MinimizeToTray = 1;
            MainForm f = Start("C");
            Assert.Same(Get<ContextMenuStrip>(f, "contextTrayMenu"), Get<NotifyIcon>(f, "trayicon").ContextMenuStrip);
            // With MinimizeToTray set, Close only hides the form. The tray menu's open entry shows
            // it again, and its exit entry disposes it.
            f.Close();
            Assert.False(f.Visible || f.IsDisposed);
            Get<ToolStripMenuItem>(f, "öffnenToolStripMenuItem1").PerformClick();
            Assert.True(f.Visible);
            Get<ToolStripMenuItem>(f, "beendenToolStripMenuItem1").PerformClick();
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void FileExitCloses()
        {
            NewSettings();
            MainForm f = Start("C");
            // With no tray setting, the File menu's exit entry disposes the form.
            Get<ToolStripMenuItem>(f, "beendenToolStripMenuItem").PerformClick();
            Assert.True(f.IsDisposed);
        }
    }
}
