/*
 * Checks the search over the test drive images: matching rules, the FileItem tree that DoSearch
 * builds, cancelling, unreadable drives, preloading, the drive menu and how InsertToTree fills the
 * TreeView. Found calls the private DoSearch directly, with a BackgroundWorker and a
 * DoWorkEventArgs carrying the pattern, and flattens e.Result depth first into names. Other tests
 * go through Search and compare the text rendered by Tree. Settings such as EnableRegex are
 * changed on the SettingsClass returned by NewSettings even after Start, and the next search
 * already follows them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NTFSearch.Tests.Helfer;

namespace NTFSearch.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// The expected lines for each drive's *.text matches. Tree indents two spaces per level
        /// and the drive prefix adds two more. So docs holds report.text and sub, sub holds
        /// notes.text, and top.text sits beside docs.
        /// </summary>
        const string TextFiles = "docs\n    report.text\n    sub\n      notes.text\n  top.text\n";

        /// <summary>
        /// DoSearch run directly, as SearchWorker runs it; the names of the found items.
        /// </summary>
        static List<string> Found(MainForm f, string Muster, BackgroundWorker Worker = null)
        {
            // The pattern arrives as the event argument. The worker must report progress, because
            // DoSearch calls ReportProgress (see the cancel test), and BackgroundWorker throws on
            // that unless WorkerReportsProgress is set.
            DoWorkEventArgs e = new DoWorkEventArgs(Muster);
            Call(f, "DoSearch", Worker ?? new BackgroundWorker { WorkerReportsProgress = true }, e);
            List<string> Namen = new List<string>();
            // e.Result is the root item. Its own name is not collected, so the list starts with
            // the drives.
            Collect((FileItem)e.Result, Namen);
            return Namen;
        }

        static void Collect(FileItem Item, List<string> Namen)
        {
            // Leaf items have SubItems set to null (asserted in the folder test), so null is
            // walked as an empty list. The order is a folder's name, then everything beneath it,
            // then its next sibling.
            foreach (FileItem i in Item.SubItems ?? new List<FileItem>())
            {
                Namen.Add(i.Name);
                Collect(i, Namen);
            }
        }

        [Fact]
        public void SearchButtonShowsMatchesInTheirFoldersUnderEachDrive()
        {
            NewSettings();
            MainForm f = Start("CDE");
            Search(f, "*.text");
            // E: adds no lines. In the disabled-drive test, E is the drive listed as not NTFS.
            Assert.Equal("C:\\\n  " + TextFiles + "D:\\\n  " + TextFiles, Tree(f));
            // Once the search is done the status label ends in a time in seconds and the search
            // box is enabled again.
            Assert.EndsWith(" s", Get<ToolStripStatusLabel>(f, "toolStripStatusTime").Text);
            Assert.True(Get<TextBox>(f, "searchBox").Enabled);
            f.Dispose();
        }

        [Fact]
        public void UnregisteredVersionRefusesSevenCharactersAndRegex()
        {
            SettingsClass s = NewSettings();
            MainForm f = Start("C");
            // Before any search the tree holds the start hint. It must be unchanged after both
            // refused searches.
            string Hinweis = Tree(f);
            // Seven characters are refused, and so is a regex search even with six characters;
            // both give the same notice. Clearing EnableRegex lets the same six-character pattern
            // run.
            Search(f, "*.texts");
            s.EnableRegex = 1;
            Search(f, "*.text");
            Assert.Equal(2, Dialoge.Count(d => d.Contains("nur Suchanfragen mit genau 6 Zeichen")));
            Assert.Equal(Hinweis, Tree(f));
            s.EnableRegex = 0;
            Search(f, "*.text");
            Assert.StartsWith("C:\\\n  docs", Tree(f));
            f.Dispose();
        }

        [Fact]
        public void WildcardsMatchTheWholeNameIgnoringCaseRegexAnywhereEmptyNothing()
        {
            SettingsClass s = NewSettings();
            MainForm f = Start("C");
            // '?' stands for one character and case is ignored. rep* finds only report.text, so a
            // wildcard must match the whole name.
            Assert.Equal(new[] { "C:\\", "top.text" }, Found(f, "?OP.TEXT"));
            Assert.Equal(new[] { "C:\\", "docs", "report.text" }, Found(f, "rep*"));
            s.EnableRegex = 1;
            // A regex may match anywhere and ignores case. report.text matches at "ort.text" and
            // notes.text at "otes.text", but top.text fails because its o is followed by p.
            Assert.Equal(new[] { "C:\\", "docs", "report.text", "sub", "notes.text" }, Found(f, "O[RT]\\w*\\.TEXT"));
            // An empty pattern finds nothing, yet the drive item is still returned.
            Assert.Equal(new[] { "C:\\" }, Found(f, ""));
            f.Dispose();
        }

        [Fact]
        public void FileWithSeveralNamesIsFoundUnderEachNotByItsDosNameNorDeleted()
        {
            NewSettings();
            MainForm f = Start("C");
            // Items come in depth-first order: docs with plan.txt and langername.txt, then other
            // with link.txt. No name other than these may appear.
            Assert.Equal(new[] { "C:\\", "docs", "plan.txt", "langername.txt", "other", "link.txt" }, Found(f, "*.txt"));
            f.Dispose();
        }

        [Fact]
        public void FoldersAppearOnceAndCountTheFoundItemsBeneath()
        {
            SettingsClass s = NewSettings();
            s.EnableRegex = 1;
            MainForm f = Start("C");
            // Four anchored names match. notes.text lies under sub, which is itself a match, so
            // sub must appear only once, as a match and as a path folder at the same time.
            DoWorkEventArgs e = new DoWorkEventArgs("^(docs|sub|notes\\.text|report\\.text)$");
            Call(f, "DoSearch", new BackgroundWorker { WorkerReportsProgress = true }, e);
            FileItem Laufwerk = ((FileItem)e.Result).SubItems.Single();
            FileItem Docs = Laufwerk.SubItems.Single();
            // Drive 4 counts docs, sub, notes.text and report.text; docs 3 counts the three items
            // beneath it. The drive's Parent is null, so parent links stop below the root.
            Assert.Equal(4, Laufwerk.nContainingItems);
            Assert.Equal(3, Docs.nContainingItems);
            Assert.Null(Laufwerk.Parent);
            // The order is sub, then report.text, which is not alphabetical.
            Assert.Equal(new[] { "sub", "report.text" }, Docs.SubItems.Select(i => i.Name));
            Assert.Same(Docs, Docs.SubItems[1].Parent);
            Assert.Null(Docs.SubItems[1].SubItems);
            Assert.Equal("notes.text", Docs.SubItems[0].SubItems.Single().Name);
            f.Dispose();
        }

        [Fact]
        public void CancelledSearchReturnsWhatWasFoundSoFar()
        {
            NewSettings();
            MainForm f = Start("CD");
            BackgroundWorker Worker = new BackgroundWorker { WorkerReportsProgress = true };
            List<int> Fortschritt = new List<int>();
            // Cancelled as soon as D: is being read
            Worker.ProgressChanged += (s, e) =>
            {
                Fortschritt.Add(e.ProgressPercentage);
                // Each drive's reports start with -1 and then count up from 0 (C: reaches 100), so
                // the second -1 marks the start of D:. Setting the private bCancelSearch there
                // stops the search.
                if (Fortschritt.Count(p => p == -1) == 2) Set(f, "bCancelSearch", true);
            };
            // D:\ is returned with nothing beneath it, and all of C:'s matches are kept.
            Assert.Equal(new[] { "C:\\", "docs", "report.text", "sub", "notes.text", "top.text", "D:\\" }, Found(f, "*.text", Worker));
            Assert.Equal(new[] { -1, 0, 1 }, Fortschritt.Take(3));
            Assert.Equal(new[] { 100, -1, 0 }, Fortschritt.Skip(Fortschritt.Count - 3));
            f.Dispose();
        }

        [Fact]
        public void UnreadableDriveIsLeftOutAndTheSearchEnds()
        {
            NewSettings();
            string Ordner = Drives("CD");
            // Overwrite the MFT's first record on C: its boot sector still says NTFS
            using (FileStream fs = new FileStream(Path.Combine(Ordner, "C.img"), FileMode.Open))
            {
                byte[] Boot = new byte[512];
                fs.Read(Boot, 0, 512);
                // The position is the 64-bit value at 0x30 times the 16-bit value at 0x0B times
                // the byte at 0x0D, read from the first 512 bytes of the image. 1024 zero bytes
                // then overwrite the data there.
                fs.Position = BitConverter.ToInt64(Boot, 0x30) * BitConverter.ToUInt16(Boot, 0x0B) * Boot[0x0D];
                fs.Write(new byte[1024], 0, 1024);
            }
            MainForm f = Start();
            Search(f, "*.text");
            // C: is left out entirely while D: is still searched in full.
            Assert.Equal("D:\\\n  " + TextFiles, Tree(f));
            // A search worker that throws gives the button and box back
            Get<Button>(f, "buttonsearch").Enabled = Get<TextBox>(f, "searchBox").Enabled = false;
            // Error holds an IOException and there is no result. Reading Result from such args
            // throws, and LoadResult must still re-enable both controls.
            Call(f, "LoadResult", null, new RunWorkerCompletedEventArgs(null, new IOException(), false));
            Assert.True(Get<Button>(f, "buttonsearch").Enabled && Get<TextBox>(f, "searchBox").Enabled);
            f.Dispose();
        }

        [Fact]
        public void PreloadSearchesSilentlyAndTheUserSearchFollows()
        {
            SettingsClass s = NewSettings();
            s.Preload = 1;
            MainForm f = Start("C");
            string Hinweis = Tree(f);
            // With Preload on, a search runs right after start. Once the worker is idle the tree
            // still shows the hint and RootItem is still null, so the preloaded result is not
            // shown on its own.
            Pump(() => !Get<BackgroundWorker>(f, "SearchWorker").IsBusy);
            Assert.Equal(Hinweis, Tree(f));
            Assert.Null(Get<FileItem>(f, "RootItem"));
            Search(f, "*.text");
            Assert.Equal("C:\\\n  " + TextFiles, Tree(f));
            f.Dispose();
        }

        [Fact]
        public void DriveMenuListsDrivesAndKeepsTheChoice()
        {
            NewSettings();
            MainForm f = Start("CDE");
            ToolStripMenuItem Menu = Get<ToolStripMenuItem>(f, "laufwerkeToolStripMenuItem");
            // The first four drop-down entries are fixed items, so drives start at index 4. C:
            // starts checked and enabled.
            ToolStripMenuItem C = (ToolStripMenuItem)Menu.DropDownItems[4];
            Assert.Equal(new[] { "C:\\", "D:\\", "E:\\" }, Menu.DropDownItems.Cast<ToolStripItem>().Skip(4).Select(i => i.Text));
            Assert.True(C.Checked && C.Enabled);
            // Unchecking C: survives a restart: the new form shows it unchecked and searches only
            // D:.
            C.PerformClick();
            Assert.False(C.Checked);
            f.Dispose();

            f = Start("CDE");
            Menu = Get<ToolStripMenuItem>(f, "laufwerkeToolStripMenuItem");
            Assert.False(((ToolStripMenuItem)Menu.DropDownItems[4]).Checked);
            Search(f, "*.text");
            Assert.Equal("D:\\\n  " + TextFiles, Tree(f));
            // The all entry checks every drive again. The none entry clears them all, checked here
            // on D: at index 5.
            Get<ToolStripMenuItem>(f, "alleToolStripMenuItem").PerformClick();
            Assert.True(((ToolStripMenuItem)Menu.DropDownItems[4]).Checked);
            Get<ToolStripMenuItem>(f, "keineToolStripMenuItem").PerformClick();
            Assert.False(((ToolStripMenuItem)Menu.DropDownItems[5]).Checked);
            f.Dispose();
        }

        [Fact]
        public void DriveThatIsNotNtfsOrCannotBeReadIsDisabledWithItsReason()
        {
            NewSettings();
            string Ordner = Drives("E");
            // An empty F.img gives a drive that cannot be opened. E is listed at index 4 with the
            // not-NTFS reason, and F at index 5 with the open error.
            File.WriteAllBytes(Path.Combine(Ordner, "F.img"), new byte[0]);
            MainForm f = Start();
            ToolStripItemCollection Items = Get<ToolStripMenuItem>(f, "laufwerkeToolStripMenuItem").DropDownItems;
            Assert.False(Items[4].Enabled);
            Assert.Equal("Kein NTFS-Laufwerk", Items[4].ToolTipText);
            Assert.False(Items[5].Enabled);
            Assert.StartsWith("Das Laufwerk kann nicht geöffnet werden", Items[5].ToolTipText);
            f.Dispose();
        }

        [Fact]
        public void RescanFindsANewDrive()
        {
            NewSettings();
            MainForm f = Start("C");
            ToolStripMenuItem Menu = Get<ToolStripMenuItem>(f, "laufwerkeToolStripMenuItem");
            // The D: image is added after start, so only the rescan can find it.
            AddDrive(Environment.GetEnvironmentVariable("DRIVE_IMAGES"), 'D');
            Get<ToolStripMenuItem>(f, "laufwerkeNeuSuchenToolStripMenuItem").PerformClick();
            // No search and no drive entry while the drives are read
            Assert.False(Get<Button>(f, "buttonsearch").Enabled);
            Get<ToolStripMenuItem>(f, "keineToolStripMenuItem").PerformClick();
            // The rescan runs without blocking, so Pump waits for 6 entries: the 4 fixed items
            // plus C: and D:.
            Pump(() => Menu.DropDownItems.Count == 6);
            Assert.Equal("D:\\", Menu.DropDownItems[5].Text);
            f.Dispose();
        }

        [Fact]
        public void InsertToTreeExpandsChildrenWithinTheAutoExpandBudget()
        {
            SettingsClass s = NewSettings();
            // AutoExpand 100 is a budget that children spend through their nContainingItems. The
            // sums run 40, then 90, then 120, so d40 and d50 are expanded, while d30 would go over
            // the budget and keeps a Loading... placeholder, drawn in blue.
            s.AutoExpand = 100;
            MainForm f = Start("C");
            FileItem Drive = new FileItem { Name = "C:\\", bDir = true, SubItems = new List<FileItem>() };
            foreach (int n in new[] { 40, 50, 30 })
            {
                FileItem Ordner = new FileItem { Name = "d" + n, bDir = true, nContainingItems = n, Parent = Drive, SubItems = new List<FileItem>() };
                Ordner.SubItems.Add(new FileItem { Name = "f.text", Parent = Ordner });
                Drive.SubItems.Add(Ordner);
            }
            // Drive.Node must be set before InsertToTree is called, because the children are added
            // under the node passed in.
            Drive.Node = Get<TreeView>(f, "OutputTree").Nodes.Add("C:\\");
            Call(f, "InsertToTree", Drive.Node, Drive);
            // The substring from the first C:\ skips the start hint node, which Tree also renders.
            Assert.Equal("C:\\\n  d40\n    f.text\n  d50\n    f.text\n  d30\n    Loading...\n", Tree(f).Substring(Tree(f).IndexOf("C:\\")));
            Assert.True(Drive.SubItems[1].Node.IsExpanded);
            Assert.Equal(Color.Blue, Drive.SubItems[2].Node.ForeColor);
            f.Dispose();
        }
    }
}
