/*
 * Tests check that the main form's result tree and context menus hand the chosen file to the
 * shell, by comparing the text captured by Traced against expected entries. Each test creates new
 * settings, starts the form, fills the tree with a search or opens a menu directly, and reaches
 * protected or private members through Call and Get. Every test disposes the form at the end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static NTFSearch.Tests.Helfer;

namespace NTFSearch.Tests
{
    public class TreeActionTests
    {
        [Fact]
        public void DoubleClickOnAFileOpensItWithTheShell()
        {
            NewSettings();
            MainForm f = Start("C");
            Search(f, "*.text");
            TreeView Baum = Get<TreeView>(f, "OutputTree");
            // This path reaches the notes.text leaf under C:\docs\sub, so double-clicking it must
            // open exactly that file.
            Baum.SelectedNode = Baum.Nodes[0].Nodes[0].Nodes[1].Nodes[0];
            Assert.Contains("ShellExecute: open \"C:\\docs\\sub\\notes.text\"", Traced(() => Call(Baum, "OnDoubleClick", EventArgs.Empty)));
            // This node has children, so a double-click on it must trace no ShellExecute at all.
            Baum.SelectedNode = Baum.Nodes[0].Nodes[0];
            Assert.DoesNotContain("ShellExecute", Traced(() => Call(Baum, "OnDoubleClick", EventArgs.Empty)));
            f.Dispose();
        }

        [Fact]
        public void UnregisteredRightClickOpensNoMenu()
        {
            SettingsClass s = NewSettings();
            MainForm f = Start("C");
            Search(f, "*.text");
            TreeView Baum = Get<TreeView>(f, "OutputTree");
            Rectangle Knoten = Baum.Nodes[0].Nodes[1].Bounds;
            // The point lies 2 pixels inside the node's bounds, so the click lands on that node
            // with the right button and a click count of 1.
            MouseEventArgs Rechts = new MouseEventArgs(MouseButtons.Right, 1, Knoten.X + 2, Knoten.Y + 2, 0);
            Call(Baum, "OnClick", Rechts);
            Assert.False(Get<ContextMenuStrip>(f, "contextMenuSimple").Visible);
            // With ShowSimpleContextMenu set to 0, the same right-click must leave the trace
            // completely empty.
            s.ShowSimpleContextMenu = 0;
            Assert.Equal("", Traced(() => Call(Baum, "OnClick", Rechts)));
            f.Dispose();
        }

        [Fact]
        public void MenuItemsHandTheFileToTheShell()
        {
            NewSettings();
            MainForm f = Start("C");
            // The unique temp file holds 5 characters, so its size line must read 5 Bytes.
            string Datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".text");
            File.WriteAllText(Datei, "12345");
            Call(f, "OpenSimpleContextMenu", Datei, new Point(20, 20));
            Assert.True(Get<ContextMenuStrip>(f, "contextMenuSimple").Visible);
            Assert.Equal(Datei, Get<string>(f, "SelectedFilename"));
            Assert.Equal("Größe: 5 Bytes", Get<ToolStripMenuItem>(f, "eigenschaftZeile1ToolStripMenuItem").Text);
            Assert.StartsWith("Attribute: ", Get<ToolStripMenuItem>(f, "eigenschaftZeile5ToolStripMenuItem").Text);

            // For this path, the first property line must show the unreadable-file message rather
            // than a size.
            Call(f, "OpenSimpleContextMenu", "C:\\docs\\report.text", new Point(20, 20));
            Assert.Equal("Die Datei kann nicht gelesen werden:", Get<ToolStripMenuItem>(f, "eigenschaftZeile1ToolStripMenuItem").Text);
            // Each row pairs a menu item name with its single expected trace entry. The find verb
            // gets the parent folder with a trailing backslash, and both properties items give the
            // same entry.
            string[][] Erwartet =
            {
                new[] { "öffnenToolStripMenuItem2", "ShellExecute: open \"C:\\docs\\report.text\"" },
                new[] { "öffnenMitToolStripMenuItem", "ShellExecute: openas \"C:\\docs\\report.text\"" },
                new[] { "explorerToolStripMenuItem", "ShellExecute: open \"explorer.exe\" /select,\"C:\\docs\\report.text\"" },
                new[] { "druckenToolStripMenuItem1", "ShellExecute: print \"C:\\docs\\report.text\"" },
                new[] { "suchenToolStripMenuItem", "ShellExecute: find \"C:\\docs\\\"" },
                new[] { "eigenschaftenToolStripMenuItem", "SHObjectProperties: \"C:\\docs\\report.text\"" },
                new[] { "eigenschaftenToolStripMenuItem1", "SHObjectProperties: \"C:\\docs\\report.text\"" },
            };
            foreach (string[] e in Erwartet)
            {
                // Trim removes surrounding whitespace so that the trace is compared exactly with
                // the one entry.
                Assert.Equal(e[1], Traced(() => Get<ToolStripMenuItem>(f, e[0]).PerformClick()).Trim());
            }
            Get<ToolStripMenuItem>(f, "pfadKopierenToolStripMenuItem").PerformClick();
            Assert.Equal("C:\\docs\\report.text", Clipboard.GetText());
            // The point passed in, 30,40, must come through unchanged in the shell context menu
            // entry.
            Assert.Contains("ShellContextMenu: \"C:\\docs\\report.text\" at 30,40", Traced(() => Call(f, "OpenContextMenu", "C:\\docs\\report.text", new Point(30, 40))));
            f.Dispose();
        }
    }
}
