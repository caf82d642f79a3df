using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NTFSearch.Tests.Helfer;

namespace NTFSearch.Tests
{
    public class ExportTests
    {
        static string Export(MainForm f, string Dialog, string Menu, string Name)
        {
            string Pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), Name);
            Directory.CreateDirectory(Path.GetDirectoryName(Pfad));
            AnswerFileDialog(Get<FileDialog>(f, Dialog), Pfad);
            Get<ToolStripMenuItem>(f, Menu).PerformClick();
            return Pfad;
        }

        static int PreviewPages(MainForm f)
        {
            PrintDocument Doc = Get<PrintDocument>(f, "printDocument1");
            PreviewPrintController Vorschau = new PreviewPrintController();
            Doc.PrintController = Vorschau;
            Doc.Print();
            return Vorschau.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void TextExportWritesTheFullPathOfEachFoundFile()
        {
            NewSettings();
            MainForm f = Start("CD");
            Search(f, "*.text");
            string Pfad = Export(f, "saveTxTFileDialog", "alsTextDateiToolStripMenuItem", "found.txt");
            string[] Dateien = { "docs\\report.text", "docs\\sub\\notes.text", "top.text" };
            Assert.Equal(Dateien.Select(d => "C:\\" + d).Concat(Dateien.Select(d => "D:\\" + d)), File.ReadAllLines(Pfad));
            f.Dispose();
        }

        [Fact]
        public void HtmlExportWritesTheTreeAndItsImages()
        {
            NewSettings();
            MainForm f = Start("C");
            Search(f, "*.text");
            string Pfad = Export(f, "saveHtmlFileDialog", "alsHtmlDateiToolStripMenuItem", "found.html");
            string Seite = File.ReadAllText(Pfad);
            string Bilder = Path.ChangeExtension(Pfad, null) + "_files";
            Assert.Contains("<a href='file:///C:/docs/sub/notes.text'>", Seite);
            Assert.Contains("_files\\text.png' width='16' height='16'>", Seite);
            Assert.Equal(4, Seite.Split(new[] { "<div class='folder'" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(new[] { "CD_.png", "Folder.png", "Folderselect.png", "text.png" }, Directory.GetFiles(Bilder).Select(Path.GetFileName).OrderBy(n => n));
            f.Dispose();
        }

        [Fact]
        public void PreviewSpreadsALongResultOverPages()
        {
            NewSettings();
            MainForm f = Start("C");
            Search(f, "*.data");
            Assert.True(PreviewPages(f) > 1);
            Assert.Equal(82, Get<int>(f, "LastPageStartIndex"));
            f.Dispose();
        }

        [Fact]
        public void EmptyResultPrintsAnEmptyPage()
        {
            NewSettings();
            MainForm f = Start("C");
            Get<ToolStripMenuItem>(f, "keineToolStripMenuItem").PerformClick();
            Search(f, "*.text");
            Assert.Equal("", Tree(f));
            Assert.Equal(1, PreviewPages(f));
            f.Dispose();
        }
    }
}
