/*
 * Main window of a file-name search that reads the master file table of each selected NTFS drive
 * directly and shows the matching names in a tree, grouped under their folders. On Load the
 * settings are read and backgroundDrivesSearcher lists the drives and checks their boot sectors;
 * its completion handler fills the Drives menu, caches icons, enables the search button and may
 * start a preload. A search runs buttonsearch_Click, then SearchStarter (WaitForSearchEnding stops
 * any running SearchWorker), then StartRealSearch, then DoSearch on SearchWorker, which calls
 * SearchVolume, ReadMFT, ReadRecord, Fixup and GetFolderItem for each drive and returns a FileItem
 * tree. LoadResult then fills OutputTree, whose deeper levels are added on expansion through
 * placeholder nodes and InsertToTree. The last real result, RootItem, also feeds printing and the
 * text and HTML exports, and the flags bPrefetch and bCancelSearch coordinate the UI thread with
 * the workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

namespace NTFSearch
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        #region Deklarationen
        #region Konstruktoren

        public MainForm()
        {
            // initialized stays false if InitializeComponent or either assignment throws; the
            // finally block then disposes the half-built form before the exception leaves the
            // constructor.
            bool initialized = false;
            try
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();
                // RootItem stays null until a search that is not a preload completes; the print
                // and export paths test it and do nothing while it is null.
                RootItem = null;
                // Being public, LoadInBackground can be set after the constructor and before Load
                // runs; MainForm_Load reads it to decide whether the window starts hidden.
                LoadInBackground = false;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    Dispose(true);
                }
            }
        }
        #endregion


        #region Funktionen


        /// <summary>
        /// Builds every control, menu, dialog and worker and wires their events. SearchWorker runs
        /// DoSearch with progress and cancel support and ends in LoadResult; SearchStarter runs
        /// WaitForSearchEnding and ends in StartRealSearch; backgroundDrivesSearcher and
        /// backgroundUpdater do the drive scan and the update check. OutputTree starts with one
        /// grey hint node, and buttonsearch is the AcceptButton, so Enter in the search box starts
        /// a search. The tray icon is visible from the start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Please click on \"Search\" to start a search", 2, 2);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NTFSearch.MainForm));
            this.OutputTree = new System.Windows.Forms.TreeView();
            this.SystemImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonsearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.searchBox = new System.Windows.Forms.TextBox();
            this.SearchWorker = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neueSucheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alsTextDateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alsHtmlDateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.seiteEinrichtenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vorschauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.minimierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laufwerkeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laufwerkeNeuSuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fehlerInSupportforumEintragenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportforumÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.registrierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nTFSucheKaufenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.updateseiteÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informationenÜberDasUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLaufwerk = new System.Windows.Forms.ToolStripStatusLabel();
            this.Verlauf = new System.Windows.Forms.ToolStripProgressBar();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.saveHtmlFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.trayicon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.öffnenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.saveTxTFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SearchStarter = new System.ComponentModel.BackgroundWorker();
            this.contextMenuSimple = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.öffnenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.öffnenMitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.druckenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.suchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.pfadKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.eigenschaftenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschaftZeile1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschaftZeile2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschaftZeile3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschaftZeile4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschaftZeile5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.eigenschaftenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundUpdater = new System.ComponentModel.BackgroundWorker();
            this.timerUpdateIcon = new System.Windows.Forms.Timer(this.components);
            this.backgroundDrivesSearcher = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextTrayMenu.SuspendLayout();
            this.contextMenuSimple.SuspendLayout();
            this.SuspendLayout();
            // 
            // OutputTree
            // 
            this.OutputTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OutputTree.ImageIndex = 0;
            this.OutputTree.ImageList = this.SystemImageList;
            this.OutputTree.Location = new System.Drawing.Point(12, 50);
            this.OutputTree.Name = "OutputTree";
            treeNode1.ForeColor = System.Drawing.Color.Silver;
            treeNode1.ImageIndex = 2;
            treeNode1.Name = "Node0";
            treeNode1.SelectedImageIndex = 2;
            treeNode1.Text = "Please click on \"Search\" to start a search";
            this.OutputTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.OutputTree.SelectedImageIndex = 0;
            this.OutputTree.Size = new System.Drawing.Size(514, 337);
            this.OutputTree.TabIndex = 3;
            this.OutputTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.OutputTree_BeforeExpand);
            this.OutputTree.DoubleClick += new System.EventHandler(this.Tree_DblClick);
            this.OutputTree.Click += new System.EventHandler(this.Tree_Click);
            // 
            // SystemImageList
            // 
            this.SystemImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.SystemImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.SystemImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonsearch
            // 
            this.buttonsearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonsearch.Location = new System.Drawing.Point(451, 22);
            this.buttonsearch.Name = "buttonsearch";
            this.buttonsearch.Size = new System.Drawing.Size(75, 23);
            this.buttonsearch.TabIndex = 2;
            this.buttonsearch.Text = "Search";
            this.buttonsearch.UseVisualStyleBackColor = true;
            this.buttonsearch.Click += new System.EventHandler(this.buttonsearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search for:";
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.Location = new System.Drawing.Point(12, 24);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(433, 20);
            this.searchBox.TabIndex = 1;
            // 
            // SearchWorker
            // 
            this.SearchWorker.WorkerReportsProgress = true;
            this.SearchWorker.WorkerSupportsCancellation = true;
            this.SearchWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DoSearch);
            this.SearchWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadResult);
            this.SearchWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnProgress);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.öffnenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(112, 26);
            // 
            // öffnenToolStripMenuItem
            // 
            this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
            this.öffnenToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.öffnenToolStripMenuItem.Text = "Open";
            // 
            // m_ContextMenu
            // 
            this.m_ContextMenu.Name = "m_ContextMenu";
            this.m_ContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.laufwerkeToolStripMenuItem,
            this.optionenToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(538, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueSucheToolStripMenuItem,
            this.exportierenToolStripMenuItem,
            this.toolStripSeparator3,
            this.seiteEinrichtenToolStripMenuItem,
            this.vorschauToolStripMenuItem,
            this.druckenToolStripMenuItem,
            this.toolStripSeparator1,
            this.minimierenToolStripMenuItem,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.dateiToolStripMenuItem.Text = "&File";
            this.dateiToolStripMenuItem.Click += new System.EventHandler(this.dateiToolStripMenuItem_Click);
            // 
            // neueSucheToolStripMenuItem
            // 
            this.neueSucheToolStripMenuItem.Name = "neueSucheToolStripMenuItem";
            this.neueSucheToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.neueSucheToolStripMenuItem.Text = "&New search";
            this.neueSucheToolStripMenuItem.Visible = false;
            this.neueSucheToolStripMenuItem.Click += new System.EventHandler(this.neueSucheToolStripMenuItem_Click);
            // 
            // exportierenToolStripMenuItem
            // 
            this.exportierenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alsTextDateiToolStripMenuItem,
            this.alsHtmlDateiToolStripMenuItem});
            this.exportierenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportierenToolStripMenuItem.Image")));
            this.exportierenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportierenToolStripMenuItem.Name = "exportierenToolStripMenuItem";
            this.exportierenToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.exportierenToolStripMenuItem.Text = "E&xport";
            // 
            // alsTextDateiToolStripMenuItem
            // 
            this.alsTextDateiToolStripMenuItem.Name = "alsTextDateiToolStripMenuItem";
            this.alsTextDateiToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.alsTextDateiToolStripMenuItem.Text = "Export as &text file...";
            this.alsTextDateiToolStripMenuItem.Click += new System.EventHandler(this.alsTextDateiToolStripMenuItem_Click);
            // 
            // alsHtmlDateiToolStripMenuItem
            // 
            this.alsHtmlDateiToolStripMenuItem.Name = "alsHtmlDateiToolStripMenuItem";
            this.alsHtmlDateiToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.alsHtmlDateiToolStripMenuItem.Text = "Export as &html-file ...";
            this.alsHtmlDateiToolStripMenuItem.Click += new System.EventHandler(this.alsHtmlDateiToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(154, 6);
            // 
            // seiteEinrichtenToolStripMenuItem
            // 
            this.seiteEinrichtenToolStripMenuItem.Name = "seiteEinrichtenToolStripMenuItem";
            this.seiteEinrichtenToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.seiteEinrichtenToolStripMenuItem.Text = "Page &setup ... ";
            this.seiteEinrichtenToolStripMenuItem.Click += new System.EventHandler(this.seiteEinrichtenToolStripMenuItem_Click);
            // 
            // vorschauToolStripMenuItem
            // 
            this.vorschauToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vorschauToolStripMenuItem.Image")));
            this.vorschauToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vorschauToolStripMenuItem.Name = "vorschauToolStripMenuItem";
            this.vorschauToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.vorschauToolStripMenuItem.Text = "Pre&view";
            this.vorschauToolStripMenuItem.Click += new System.EventHandler(this.vorschauToolStripMenuItem_Click);
            // 
            // druckenToolStripMenuItem
            // 
            this.druckenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("druckenToolStripMenuItem.Image")));
            this.druckenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            this.druckenToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.druckenToolStripMenuItem.Text = "&Print";
            this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(154, 6);
            // 
            // minimierenToolStripMenuItem
            // 
            this.minimierenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("minimierenToolStripMenuItem.Image")));
            this.minimierenToolStripMenuItem.Name = "minimierenToolStripMenuItem";
            this.minimierenToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.minimierenToolStripMenuItem.Text = "&Minimize";
            this.minimierenToolStripMenuItem.Visible = false;
            this.minimierenToolStripMenuItem.Click += new System.EventHandler(this.minimierenToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("beendenToolStripMenuItem.Image")));
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.beendenToolStripMenuItem.Text = "&Exit";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // laufwerkeToolStripMenuItem
            // 
            this.laufwerkeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.keineToolStripMenuItem,
            this.alleToolStripMenuItem,
            this.laufwerkeNeuSuchenToolStripMenuItem,
            this.toolStripSeparator2});
            this.laufwerkeToolStripMenuItem.Name = "laufwerkeToolStripMenuItem";
            this.laufwerkeToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.laufwerkeToolStripMenuItem.Text = "&Drives";
            this.laufwerkeToolStripMenuItem.Click += new System.EventHandler(this.laufwerkeToolStripMenuItem_Click);
            // 
            // keineToolStripMenuItem
            // 
            this.keineToolStripMenuItem.Name = "keineToolStripMenuItem";
            this.keineToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.keineToolStripMenuItem.Text = "Select &no drive";
            this.keineToolStripMenuItem.Click += new System.EventHandler(this.DriveItemMenuItem_Click);
            // 
            // alleToolStripMenuItem
            // 
            this.alleToolStripMenuItem.Name = "alleToolStripMenuItem";
            this.alleToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.alleToolStripMenuItem.Text = "Select &all drives";
            this.alleToolStripMenuItem.Click += new System.EventHandler(this.DriveItemMenuItem_Click);
            // 
            // laufwerkeNeuSuchenToolStripMenuItem
            // 
            this.laufwerkeNeuSuchenToolStripMenuItem.Name = "laufwerkeNeuSuchenToolStripMenuItem";
            this.laufwerkeNeuSuchenToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.laufwerkeNeuSuchenToolStripMenuItem.Text = "rescan &drives";
            this.laufwerkeNeuSuchenToolStripMenuItem.Click += new System.EventHandler(this.laufwerkeNeuSuchenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(156, 6);
            // 
            // optionenToolStripMenuItem
            // 
            this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
            this.optionenToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionenToolStripMenuItem.Text = "&Options";
            this.optionenToolStripMenuItem.Click += new System.EventHandler(this.optionenToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fehlerInSupportforumEintragenToolStripMenuItem,
            this.supportforumÖffnenToolStripMenuItem,
            this.toolStripSeparator8,
            this.registrierenToolStripMenuItem,
            this.nTFSucheKaufenToolStripMenuItem,
            this.toolStripSeparator9,
            this.infoToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.hilfeToolStripMenuItem.Text = "&Help";
            // 
            // fehlerInSupportforumEintragenToolStripMenuItem
            // 
            this.fehlerInSupportforumEintragenToolStripMenuItem.Name = "fehlerInSupportforumEintragenToolStripMenuItem";
            this.fehlerInSupportforumEintragenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.fehlerInSupportforumEintragenToolStripMenuItem.Text = "&Insert error in support forum";
            this.fehlerInSupportforumEintragenToolStripMenuItem.Click += new System.EventHandler(this.fehlerInSupportforumEintragenToolStripMenuItem_Click);
            // 
            // supportforumÖffnenToolStripMenuItem
            // 
            this.supportforumÖffnenToolStripMenuItem.Name = "supportforumÖffnenToolStripMenuItem";
            this.supportforumÖffnenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.supportforumÖffnenToolStripMenuItem.Text = "Open &support forum";
            this.supportforumÖffnenToolStripMenuItem.Click += new System.EventHandler(this.supportforumÖffnenToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(220, 6);
            // 
            // registrierenToolStripMenuItem
            // 
            this.registrierenToolStripMenuItem.Name = "registrierenToolStripMenuItem";
            this.registrierenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.registrierenToolStripMenuItem.Text = "&register NTFSearch ...";
            this.registrierenToolStripMenuItem.Click += new System.EventHandler(this.registrierenToolStripMenuItem_Click);
            // 
            // nTFSucheKaufenToolStripMenuItem
            // 
            this.nTFSucheKaufenToolStripMenuItem.Name = "nTFSucheKaufenToolStripMenuItem";
            this.nTFSucheKaufenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.nTFSucheKaufenToolStripMenuItem.Text = "&Buy NTFSearch";
            this.nTFSucheKaufenToolStripMenuItem.Click += new System.EventHandler(this.nTFSucheKaufenToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(220, 6);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.infoToolStripMenuItem.Text = "&About ...";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.buttonsearch);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.OutputTree);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.searchBox);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(538, 390);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(538, 436);
            this.toolStripContainer1.TabIndex = 7;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusTime,
            this.toolStripDropDownButton1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1,
            this.toolStripStatusLaufwerk,
            this.Verlauf});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(538, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // toolStripStatusTime
            // 
            this.toolStripStatusTime.Name = "toolStripStatusTime";
            this.toolStripStatusTime.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateseiteÖffnenToolStripMenuItem,
            this.informationenÜberDasUpdateToolStripMenuItem,
            this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(121, 20);
            this.toolStripDropDownButton1.Text = "Updates available";
            // 
            // updateseiteÖffnenToolStripMenuItem
            // 
            this.updateseiteÖffnenToolStripMenuItem.Name = "updateseiteÖffnenToolStripMenuItem";
            this.updateseiteÖffnenToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.updateseiteÖffnenToolStripMenuItem.Text = "&Open update page";
            this.updateseiteÖffnenToolStripMenuItem.Click += new System.EventHandler(this.updateseiteÖffnenToolStripMenuItem_Click);
            // 
            // informationenÜberDasUpdateToolStripMenuItem
            // 
            this.informationenÜberDasUpdateToolStripMenuItem.Name = "informationenÜberDasUpdateToolStripMenuItem";
            this.informationenÜberDasUpdateToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.informationenÜberDasUpdateToolStripMenuItem.Text = "&Information about the update";
            this.informationenÜberDasUpdateToolStripMenuItem.Click += new System.EventHandler(this.informationenÜberDasUpdateToolStripMenuItem_Click);
            // 
            // benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem
            // 
            this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem.Name = "benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem";
            this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem.Text = "Benachrichtigung bis zum nächsten Update ausschalten";
            this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem.Visible = false;
            this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem.Click += new System.EventHandler(this.benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem_Click);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(148, 17);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(36, 17);
            this.toolStripStatusLabel1.Text = "Drive:";
            // 
            // toolStripStatusLaufwerk
            // 
            this.toolStripStatusLaufwerk.Name = "toolStripStatusLaufwerk";
            this.toolStripStatusLaufwerk.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLaufwerk.Text = "   ";
            // 
            // Verlauf
            // 
            this.Verlauf.Name = "Verlauf";
            this.Verlauf.Size = new System.Drawing.Size(200, 16);
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "Filelist";
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // saveHtmlFileDialog
            // 
            this.saveHtmlFileDialog.DefaultExt = "html";
            this.saveHtmlFileDialog.Filter = "HTML-Files|*.htm;*.html|All Files|*.*";
            // 
            // trayicon
            // 
            this.trayicon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayicon.Icon")));
            this.trayicon.Text = "NTFSearch";
            this.trayicon.ContextMenuStrip = this.contextTrayMenu;
            this.trayicon.Visible = true;
            this.trayicon.Click += new System.EventHandler(this.trayicon_Click);
            // 
            // contextTrayMenu
            // 
            this.contextTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.öffnenToolStripMenuItem1,
            this.toolStripSeparator4,
            this.beendenToolStripMenuItem1});
            this.contextTrayMenu.Name = "contextTrayMenu";
            this.contextTrayMenu.Size = new System.Drawing.Size(128, 54);
            // 
            // öffnenToolStripMenuItem1
            // 
            this.öffnenToolStripMenuItem1.Name = "öffnenToolStripMenuItem1";
            this.öffnenToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.öffnenToolStripMenuItem1.Text = "Öffnen";
            this.öffnenToolStripMenuItem1.Click += new System.EventHandler(this.öffnenToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(124, 6);
            // 
            // beendenToolStripMenuItem1
            // 
            this.beendenToolStripMenuItem1.Name = "beendenToolStripMenuItem1";
            this.beendenToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.beendenToolStripMenuItem1.Text = "Beenden";
            this.beendenToolStripMenuItem1.Click += new System.EventHandler(this.beendenToolStripMenuItem1_Click);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // saveTxTFileDialog
            // 
            this.saveTxTFileDialog.DefaultExt = "txt";
            this.saveTxTFileDialog.Filter = "Text-Files|*.txt|All Files|*.*";
            // 
            // SearchStarter
            // 
            this.SearchStarter.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WaitForSearchEnding);
            this.SearchStarter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.StartRealSearch);
            // 
            // contextMenuSimple
            // 
            this.contextMenuSimple.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.öffnenToolStripMenuItem2,
            this.öffnenMitToolStripMenuItem,
            this.explorerToolStripMenuItem,
            this.druckenToolStripMenuItem1,
            this.suchenToolStripMenuItem,
            this.toolStripSeparator7,
            this.pfadKopierenToolStripMenuItem,
            this.toolStripSeparator5,
            this.eigenschaftenToolStripMenuItem1,
            this.eigenschaftZeile1ToolStripMenuItem,
            this.eigenschaftZeile2ToolStripMenuItem,
            this.eigenschaftZeile3ToolStripMenuItem,
            this.eigenschaftZeile4ToolStripMenuItem,
            this.eigenschaftZeile5ToolStripMenuItem,
            this.toolStripSeparator6,
            this.eigenschaftenToolStripMenuItem});
            this.contextMenuSimple.Name = "contextMenuSimple";
            this.contextMenuSimple.Size = new System.Drawing.Size(170, 308);
            // 
            // öffnenToolStripMenuItem2
            // 
            this.öffnenToolStripMenuItem2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.öffnenToolStripMenuItem2.Name = "öffnenToolStripMenuItem2";
            this.öffnenToolStripMenuItem2.Size = new System.Drawing.Size(169, 22);
            this.öffnenToolStripMenuItem2.Text = "Open";
            this.öffnenToolStripMenuItem2.Click += new System.EventHandler(this.öffnenToolStripMenuItem2_Click);
            // 
            // öffnenMitToolStripMenuItem
            // 
            this.öffnenMitToolStripMenuItem.Name = "öffnenMitToolStripMenuItem";
            this.öffnenMitToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.öffnenMitToolStripMenuItem.Text = "Open with";
            this.öffnenMitToolStripMenuItem.Click += new System.EventHandler(this.öffnenMitToolStripMenuItem_Click);
            // 
            // explorerToolStripMenuItem
            // 
            this.explorerToolStripMenuItem.Name = "explorerToolStripMenuItem";
            this.explorerToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.explorerToolStripMenuItem.Text = "Explorer";
            this.explorerToolStripMenuItem.Click += new System.EventHandler(this.öffnenMitToolStripMenuItem_Click);
            // 
            // druckenToolStripMenuItem1
            // 
            this.druckenToolStripMenuItem1.Name = "druckenToolStripMenuItem1";
            this.druckenToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.druckenToolStripMenuItem1.Text = "Print";
            this.druckenToolStripMenuItem1.Click += new System.EventHandler(this.druckenToolStripMenuItem1_Click);
            // 
            // suchenToolStripMenuItem
            // 
            this.suchenToolStripMenuItem.Name = "suchenToolStripMenuItem";
            this.suchenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.suchenToolStripMenuItem.Text = "Suchen";
            this.suchenToolStripMenuItem.Click += new System.EventHandler(this.suchenToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(166, 6);
            // 
            // pfadKopierenToolStripMenuItem
            // 
            this.pfadKopierenToolStripMenuItem.Name = "pfadKopierenToolStripMenuItem";
            this.pfadKopierenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.pfadKopierenToolStripMenuItem.Text = "Copy Path";
            this.pfadKopierenToolStripMenuItem.Click += new System.EventHandler(this.pfadKopierenToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(166, 6);
            // 
            // eigenschaftenToolStripMenuItem1
            // 
            this.eigenschaftenToolStripMenuItem1.Name = "eigenschaftenToolStripMenuItem1";
            this.eigenschaftenToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.eigenschaftenToolStripMenuItem1.Text = "Properties:";
            this.eigenschaftenToolStripMenuItem1.Click += new System.EventHandler(this.eigenschaftenToolStripMenuItem1_Click);
            // 
            // eigenschaftZeile1ToolStripMenuItem
            // 
            this.eigenschaftZeile1ToolStripMenuItem.Name = "eigenschaftZeile1ToolStripMenuItem";
            this.eigenschaftZeile1ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.eigenschaftZeile1ToolStripMenuItem.Text = "EigenschaftZeile1";
            // 
            // eigenschaftZeile2ToolStripMenuItem
            // 
            this.eigenschaftZeile2ToolStripMenuItem.Name = "eigenschaftZeile2ToolStripMenuItem";
            this.eigenschaftZeile2ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.eigenschaftZeile2ToolStripMenuItem.Text = "EigenschaftZeile2";
            // 
            // eigenschaftZeile3ToolStripMenuItem
            // 
            this.eigenschaftZeile3ToolStripMenuItem.Name = "eigenschaftZeile3ToolStripMenuItem";
            this.eigenschaftZeile3ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.eigenschaftZeile3ToolStripMenuItem.Text = "EigenschaftZeile3";
            // 
            // eigenschaftZeile4ToolStripMenuItem
            // 
            this.eigenschaftZeile4ToolStripMenuItem.Name = "eigenschaftZeile4ToolStripMenuItem";
            this.eigenschaftZeile4ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.eigenschaftZeile4ToolStripMenuItem.Text = "EigenschaftZeile4";
            // 
            // eigenschaftZeile5ToolStripMenuItem
            // 
            this.eigenschaftZeile5ToolStripMenuItem.Name = "eigenschaftZeile5ToolStripMenuItem";
            this.eigenschaftZeile5ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.eigenschaftZeile5ToolStripMenuItem.Text = "EigenschaftZeile5";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(166, 6);
            // 
            // eigenschaftenToolStripMenuItem
            // 
            this.eigenschaftenToolStripMenuItem.Name = "eigenschaftenToolStripMenuItem";
            this.eigenschaftenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.eigenschaftenToolStripMenuItem.Text = "Properties";
            this.eigenschaftenToolStripMenuItem.Click += new System.EventHandler(this.eigenschaftenToolStripMenuItem_Click);
            // 
            // backgroundUpdater
            // 
            this.backgroundUpdater.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundUpdater_DoWork);
            this.backgroundUpdater.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundUpdater_RunWorkerCompleted);
            // 
            // timerUpdateIcon
            // 
            this.timerUpdateIcon.Interval = 1500;
            this.timerUpdateIcon.Tick += new System.EventHandler(this.timerUpdateIcon_Tick);
            // 
            // backgroundDrivesSearcher
            // 
            this.backgroundDrivesSearcher.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundDrivesSearcher_DoWork);
            this.backgroundDrivesSearcher.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundDrivesSearcher_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AcceptButton = this.buttonsearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 436);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "NTFSearch";
            this.StyleChanged += new System.EventHandler(this.MainForm_StyleChanged);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.MinimumSizeChanged += new System.EventHandler(this.MainForm_MinimumSizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.RegionChanged += new System.EventHandler(this.MainForm_RegionChanged);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.Leave += new System.EventHandler(this.MainForm_Leave);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextTrayMenu.ResumeLayout(false);
            this.contextMenuSimple.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void buttonsearch_Click(Object sender, EventArgs e)
        {
            // Buffer is the raw text; every check below that fails returns before the button and
            // box are disabled, so the user can edit the text and try again.
            string Buffer = searchBox.Text;
            // Unless the low four bits of Settings.DecryptedInfo3 are 14, the pattern is
            // restricted: exactly six characters in all, at most one of them '*' or '?', and
            // regular expressions off. For example "report" and "rep*rt" pass, while "rep*r?" (two
            // wildcards) and "repor" (five characters) are rejected with the message below.
            if ((Settings.DecryptedInfo3 & 15) != 14)
            {
                int countletters = 0;
                int countsterneundfragezeichen = 0;
                // Each '*' or '?' is counted apart; continue skips the letter count for them, so
                // every other character counts as a letter.
                for (int i = 0; i < Buffer.Length; i++)
                {
                    char Test = Buffer[i];
                    switch (Test)
                    {
                        case '*':
                        case '?':
                            countsterneundfragezeichen++;
                            continue;
                    }
                    countletters++;
                }
                if ((countsterneundfragezeichen > 1) ||
                    ((countsterneundfragezeichen + countletters) != 6) ||
                    (Settings.EnableRegex != 0))
                {
                    MessageBox.Show("Fehler: In der unregistrierten Version sind nur Suchanfragen mit genau 6 Zeichen oder genau 5 Zeichen mit einem Platzhalter erlaubt");
                    return;
                }
            }
            // The pattern is compiled here only to catch syntax errors on the UI thread. The
            // worker (DoSearch) builds its own Regex, and this instance is thrown away.
            if (Settings.EnableRegex != 0)
            {
                try
                {
                    Regex r = new Regex(Buffer, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
                }
                catch (Exception er)
                {
                    MessageBox.Show("Fehler beim Analysieren des Musters: \r\n" + er.Message);
                    return;
                }
            }
            // Both controls stay disabled until LoadResult enables them again, on success or on
            // failure, so no second start can be queued meanwhile.
            buttonsearch.Enabled = false;
            searchBox.Enabled = false;
            // The search itself starts only in StartRealSearch, once WaitForSearchEnding has let
            // any running SearchWorker finish.
            SearchStarter.RunWorkerAsync();
        }

        private void OnProgress(Object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Progress from a preload run is ignored, so the status bar stays quiet while
                // drives are read in the background.
                if (!bPrefetch)
                {
                    // -1 comes from SearchVolume before ReadMFT: the length of that read is not
                    // known, so the bar runs as a marquee with the drive's name beside it.
                    if (e.ProgressPercentage == -1)
                    {
                        toolStripStatusLaufwerk.Text = CurrentVolume;
                        Verlauf.Style = ProgressBarStyle.Marquee;
                    }
                    else if (e.ProgressPercentage == 0)
                    {
                        // 0 comes after the MFT has been read and before matching: the bar
                        // switches to a real scale, whose maximum StartRealSearch set to 100.
                        toolStripStatusLaufwerk.Text = CurrentVolume;
                        Verlauf.Style = ProgressBarStyle.Continuous;
                        Verlauf.Value = 0;
                    }
                    else
                    {
                        // Any other value is a percentage from 1 to 100 from SearchVolume's
                        // matching loop; a value the bar rejects would throw and end up in the
                        // catch below.
                        Verlauf.Value = e.ProgressPercentage;
                    }
                }
            }
            catch (Exception er)
            {
                // Only traced, so a failing status update never stops the search.
                System.Diagnostics.Trace.Write(er.ToString());
            }
        }

        private void LoadResult(Object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A preload result is dropped here, and the tree, button and box are left as they
                // are.
                if (!bPrefetch)
                {
                    TreeNode node;
                    ZeitNehmer z = new ZeitNehmer();
                    // TreeView auf den aktuellsten Stand bringen
                    OutputTree.BeginUpdate();
                    // Clearing removes the hint node and the previous search's nodes before the
                    // new drives are added.
                    OutputTree.Nodes.Clear();

                    // e.Result must be the root FileItem returned by DoSearch. If the worker
                    // threw, reading e.Result throws, and the catch below gives the search back.
                    foreach (FileItem Item in ((FileItem)e.Result).SubItems)
                    {
                        // One top node per searched drive, with the drive's icon, which
                        // backgroundDrivesSearcher_RunWorkerCompleted stored in SystemImageList
                        // under the drive name.
                        node = OutputTree.Nodes.Add(Item.Name);
                        node.SelectedImageKey = Item.Name;
                        node.ImageKey = Item.Name;
                        node.Tag = Item;
                        Item.Node = node;
                        // The "load" child has no Tag; OutputTree_BeforeExpand treats a single
                        // untagged child as a placeholder and replaces it with the real children.
                        node.Nodes.Add("load");
                        // Expand raises BeforeExpand at once, so each drive's first levels are
                        // built here, inside the BeginUpdate block.
                        node.Expand();
                    }
                    z.PrintTrace("ladezeit");
                    z.PrintTrace("mit expand");
                    // EndUpdate must pair with BeginUpdate, which is why the catch below calls it
                    // as well.
                    OutputTree.EndUpdate();
                    // Stelle den SuchenKnopf und SuchenDialog wieder auf den Normalzustand
                    buttonsearch.Enabled = true;
                    buttonsearch.Text = "Search";
                    searchBox.Enabled = true;
                    Verlauf.Style = ProgressBarStyle.Blocks;
                    Verlauf.Value = 0;
                    // SuchZeit was formatted by DoSearch, for example "1.25 s".
                    toolStripStatusTime.Text = SuchZeit;
                }
            }
            catch (Exception er)
            {
                // Any failure, including a worker exception rethrown when e.Result is read, still
                // ends the tree update and enables both controls again, so the window stays
                // usable; the button text and progress bar keep their state.
                System.Diagnostics.Trace.Write(er.ToString());
                OutputTree.EndUpdate();
                buttonsearch.Enabled = true;
                searchBox.Enabled = true;
            }
        }


        /// <summary>
        /// Adds Item's children under Item.Node and recurses into folders while a per-level budget
        /// lasts. LocalItems sums nContainingItems of the children opened so far; a folder that
        /// would bring the sum to Settings.AutoExpand or more stays collapsed, in blue, with a
        /// "Loading..." placeholder that BeforeExpand fills later. Example with AutoExpand 50 and
        /// children counting 10, 30 and 20: the first two are opened (sum 40), the third would make
        /// 60 and stays closed. A file has no SubItems and is never recursed into.
        /// </summary>
        private void InsertToTree(TreeNode root, FileItem Item)
        {
            int LocalItems;
            int TempItems;
            string ImageKeyIndex;
            TreeNode n;
            // Read once per call; each recursion reads it again.
            int autoexpand = Settings.AutoExpand;
            try
            {
                List<FileItem> SubItems = Item.SubItems;
                if (SubItems != null)
                {
                    LocalItems = 0;
                    foreach (FileItem Item2 in SubItems)
                    {
                        n = Item.Node.Nodes.Add(Item2.Name);
                        Item2.Node = n;
                        n.Tag = Item2;
                        // With icons off the nodes keep the tree's defaults; MainForm_Load also
                        // removes the tree's ImageList in that case.
                        if (m_bLoadIcons)
                        {
                            if (Item2.bDir)
                            {
                                Item2.Node.SelectedImageKey = "Folderselect";
                                Item2.Node.ImageKey = "Folder";
                            }
                            else
                            {
                                // For files the key is the extension, whose icon is added to the
                                // list the first time it occurs.
                                ImageKeyIndex = GetExtensionImage(Item2.Name, true);
                                Item2.Node.SelectedImageKey = ImageKeyIndex;
                                Item2.Node.ImageKey = ImageKeyIndex;
                            }
                        }
                        TempItems = LocalItems + Item2.nContainingItems;
                        if (TempItems >= autoexpand)
                        {
                            if (Item2.SubItems != null)
                            {
                                // Only folders get a placeholder; under an item without SubItems
                                // it would show an expand box with nothing behind it.
                                Item2.Node.Nodes.Add("Loading...");
                            }
                            Item2.Node.ForeColor = Color.Blue;
                            // A skipped folder leaves LocalItems unchanged, so a later, smaller
                            // sibling can still fit the budget.
                            continue;
                        }

                        LocalItems = TempItems;
                        if (Item2.SubItems != null)
                        {
                            InsertToTree(root, Item2);
                        }
                        // A node whose children are all tagged does not take the placeholder path
                        // in BeforeExpand, so this expand adds nothing more.
                        Item2.Node.Expand();
                    }
                }
            }
            catch (Exception er)
            {
                // An exception ends this level with the nodes already added, and the error is
                // traced.
                System.Diagnostics.Trace.Write(er.ToString());
            }
        }


        /// <summary>
        /// Fills Drives with one DriveItem per drive letter that Windows reports, and reads each
        /// boot sector: only an NTFS volume can be searched, any other drive gets the reason in
        /// Explain. Runs on a worker thread and never throws, because the completion handler
        /// walks Drives.
        /// </summary>
        private void SearchDrives()
        {
            List<DriveItem> NeueDrives = new List<DriveItem>();
            // Bit i of the mask stands for drive letter 'A' + i; for example a mask of 0x0C (bits
            // 2 and 3) yields C:\ and D:\.
            uint Maske = Module1.GetLogicalDrives();
            for (int i = 0; i < 26; i++)
            {
                if ((Maske & (1u << i)) == 0) continue;
                DriveItem d = new DriveItem();
                // DriveName ("C:\") names menu entries, settings and tree nodes; DrivePath
                // ("\\.\C:") is the raw volume that OpenVolume opens.
                d.DriveName = (char)('A' + i) + ":\\";
                d.DrivePath = "\\\\.\\" + (char)('A' + i) + ":";
                // Parent lets the drive reach this form's Settings, which the drive menu reads as
                // d.Parent.Settings.
                d.Parent = this;
                try
                {
                    using (FileStream Laufwerk = OpenVolume(d))
                    {
                        // The first 512 bytes are the boot sector.
                        byte[] Boot = ReadVolume(Laufwerk, 0, 512);
                        // The eight bytes at offset 3 hold the file system's name, padded with
                        // spaces.
                        d.SearchingPossible = (Encoding.ASCII.GetString(Boot, 3, 8) == "NTFS    ");
                        // The 64-bit volume serial number at offset 0x48, written as hex.
                        d.VolumeID = BitConverter.ToUInt64(Boot, 0x48).ToString("X");
                        if (!d.SearchingPossible) d.Explain = "Kein NTFS-Laufwerk";
                    }
                }
                catch (Exception er)
                {
                    // A drive that cannot be opened or read is still added, with the exception's
                    // message in Explain, which the Drives menu shows as the entry's tooltip.
                    d.Explain = "Das Laufwerk kann nicht geöffnet werden (Administratorrechte?): " + er.Message;
                }
                NeueDrives.Add(d);
            }
            // The new list replaces Drives in one assignment at the end, so the UI thread never
            // walks a half-filled list.
            Drives = NeueDrives;
        }


        /// <summary>
        /// Loads the shell library that the icons come from on the worker thread, so the first
        /// icon lookup on the UI thread does not wait for it.
        /// </summary>
        private void LoadShellDLL()
        {
            // A null handle means failure; it is traced and nothing else changes.
            if (Module1.LoadLibrary("shell32.dll") == IntPtr.Zero)
            {
                System.Diagnostics.Trace.WriteLine("shell32.dll kann nicht geladen werden");
            }
        }


        /// <summary>
        /// Opens the raw volume read-only. Sharing read and write lets the call succeed while the
        /// volume is mounted and in use; an invalid handle becomes an IOException, which
        /// SearchDrives turns into the drive's Explain text and DoSearch traces.
        /// </summary>
        private FileStream OpenVolume(DriveItem d)
        {
            // GENERIC_READ, FILE_SHARE_READ | FILE_SHARE_WRITE, OPEN_EXISTING
            Microsoft.Win32.SafeHandles.SafeFileHandle h = Module1.CreateFile(d.DrivePath, 0x80000000, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
            if (h.IsInvalid) throw new IOException(d.DrivePath + " kann nicht geöffnet werden");
            // The FileStream takes over the handle and closes it when disposed; the callers wrap
            // it in using.
            return new FileStream(h, FileAccess.Read);
        }


        /// <summary>
        /// Reads exactly Anzahl bytes from Position into a new array; a volume that ends sooner
        /// throws EndOfStreamException.
        /// </summary>
        private static byte[] ReadVolume(FileStream Laufwerk, long Position, int Anzahl)
        {
            byte[] Puffer = new byte[Anzahl];
            ReadVolume(Laufwerk, Position, Puffer, 0, Anzahl);
            return Puffer;
        }


        private static void ReadVolume(FileStream Laufwerk, long Position, byte[] Puffer, int Offset, int Anzahl)
        {
            // Seeking on every call lets callers read at any offset without tracking the stream's
            // position.
            Laufwerk.Position = Position;
            int n;
            for (int Gelesen = 0; Gelesen < Anzahl; Gelesen += n)
            {
                // Read may return fewer bytes than asked, so the loop repeats until all are in; 0
                // means the end of the volume and throws rather than returning partial data.
                n = Laufwerk.Read(Puffer, Offset + Gelesen, Anzahl - Gelesen);
                if (n <= 0) throw new EndOfStreamException();
            }
        }


        /// <summary>
        /// Returns the SystemImageList key for a name, and adds the shell's small icon under it
        /// the first time. A file's key is its extension (".text"; "." for every file without
        /// one); any other name is its own key: "Folder", "Folderselect" or a drive ("C:\").
        /// </summary>
        private string GetExtensionImage(string Name, bool bFile)
        {
            string Key = Name;
            uint Attribute = 0;
            uint Flags = 0x101; // SHGFI_ICON | SHGFI_SMALLICON
            if (bFile)
            {
                int Punkt = Name.LastIndexOf('.');
                // Example: "report.final.pdf" gives ".pdf", "Makefile" gives ".", and ".profile"
                // keeps the whole name.
                Key = (Punkt >= 0) ? Name.Substring(Punkt) : ".";
                Attribute = 0x80; // FILE_ATTRIBUTE_NORMAL
                Flags |= 0x10;    // SHGFI_USEFILEATTRIBUTES: the extension alone
            }
            else if (Name.StartsWith("Folder"))
            {
                Attribute = 0x10; // FILE_ATTRIBUTE_DIRECTORY
                Flags |= (Name == "Folderselect") ? 0x12u : 0x10u; // SHGFI_OPENICON for the open one
            }
            // Drive names keep attribute 0 and flags without 0x10, so the shell looks at the real
            // drive and returns its own icon. The shell is asked only once per key; later calls
            // just return the key.
            if (!SystemImageList.Images.ContainsKey(Key))
            {
                SHFILEINFO Info = new SHFILEINFO();
                Module1.SHGetFileInfo(Key, Attribute, ref Info, (uint)Marshal.SizeOf(Info), Flags);
                SystemImageList.Images.Add(Key, Icon.FromHandle(Info.hIcon));
            }
            return Key;
        }


        /// <summary>
        /// SearchWorker's job; the argument is the pattern. With EnableRegex set it is a regular
        /// expression, else a wildcard over the whole name ('*' any run, '?' one character), both
        /// ignoring case; the empty pattern of the preload matches nothing. The result is a root
        /// whose SubItems hold one item per searched drive, with the matches under their folders.
        /// A drive that cannot be read is traced and left out, and a cancel returns what was found
        /// so far, so e.Result always holds the root.
        /// </summary>
        private void DoSearch(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorker Worker = (BackgroundWorker)sender;
            // Timing starts here, so SuchZeit includes reading the MFTs, not only the matching.
            DateTime Start = DateTime.Now;
            string Muster = (string)e.Argument;
            // Root has no name and is not set as Parent of the drive items, so paths built by
            // walking Parent stop at the drive, whose name "C:\" already ends in a backslash.
            FileItem Root = new FileItem();
            Root.bDir = true;
            Root.SubItems = new List<FileItem>();
            try
            {
                Regex r = null;
                if (Muster.Length > 0)
                {
                    if (Settings.EnableRegex == 0)
                    {
                        // Example: "*.txt" escapes to "\*\.txt", becomes ".*\.txt" and is anchored
                        // as "^.*\.txt$", so it must match the whole name; a plain "report"
                        // matches only a name equal to "report", in any case.
                        Muster = "^" + Regex.Escape(Muster).Replace("\\*", ".*").Replace("\\?", ".") + "$";
                    }
                    // r stays null for the empty preload pattern; SearchVolume still reads each
                    // MFT, but its matching loop does not run.
                    r = new Regex(Muster, RegexOptions.IgnoreCase);
                }
                foreach (DriveItem d in Drives)
                {
                    // A cancel is seen between drives here; SearchVolume and ReadMFT check the
                    // same two flags inside a drive.
                    if (bCancelSearch || Worker.CancellationPending) break;
                    // Drives that are not NTFS, or not selected, are skipped.
                    if (!d.SearchingPossible || !d.Search) continue;
                    FileItem Laufwerk = new FileItem();
                    Laufwerk.Name = d.DriveName;
                    Laufwerk.bDir = true;
                    Laufwerk.SubItems = new List<FileItem>();
                    try
                    {
                        SearchVolume(d, r, Laufwerk, Worker);
                        // A drive is added only after SearchVolume returns, so a drive that throws
                        // midway leaves no partial entry; a cancelled drive returns normally and
                        // is added with what was found.
                        Root.SubItems.Add(Laufwerk);
                    }
                    catch (Exception er)
                    {
                        System.Diagnostics.Trace.WriteLine(d.DriveName + ": " + er.ToString());
                    }
                }
            }
            catch (Exception er)
            {
                // Catches, for example, a pattern the Regex constructor rejects; the empty root is
                // still returned.
                System.Diagnostics.Trace.WriteLine(er.ToString());
            }
            // For example "3.40 s"; the decimal separator follows the current culture.
            SuchZeit = String.Format("{0:0.00} s", (DateTime.Now - Start).TotalSeconds);
            // A preload never replaces RootItem, so it cannot wipe the results that export and
            // print use.
            if (!bPrefetch)
            {
                RootItem = Root;
            }
            // Set on every path, also after errors or a cancel, so LoadResult can read e.Result.
            e.Result = Root;
        }


        /// <summary>
        /// Reads the drive's MFT (progress -1), then matches its records (progress 0, then the
        /// percent done whenever it changes) and hangs each match under its folders up to the
        /// drive item, whose record is 5. Each folder appears once; nContainingItems of every
        /// item above a match counts it.
        /// </summary>
        private void SearchVolume(DriveItem d, Regex r, FileItem Laufwerk, BackgroundWorker Worker)
        {
            List<string>[] Namen;
            List<long>[] Eltern;
            byte[] Flags;
            // OnProgress reads CurrentVolume when the -1 and 0 reports arrive, to show the drive
            // in the status bar.
            CurrentVolume = d.DriveName;
            Worker.ReportProgress(-1);
            using (FileStream fs = OpenVolume(d))
            {
                // The volume is closed before matching; everything after this works on the arrays
                // in memory.
                ReadMFT(fs, out Namen, out Eltern, out Flags, Worker);
            }
            Worker.ReportProgress(0);
            Dictionary<long, FileItem> Ordner = new Dictionary<long, FileItem>();
            Ordner[5] = Laufwerk;
            int Prozent = 0;
            // With r null (the preload) the loop does not run at all.
            for (long i = 0; (i < Namen.Length) && (r != null); i++)
            {
                if (bCancelSearch || Worker.CancellationPending) break;
                // Example: with 200,000 records the percentage rises by one every 2,000 records,
                // so at most 100 reports reach the UI.
                int p = (int)((i + 1) * 100 / Namen.Length);
                if (p != Prozent)
                {
                    Prozent = p;
                    Worker.ReportProgress(p);
                }
                // Record 5 is the root folder and never shows as a match of its own; a null entry
                // is a record ReadRecord rejected.
                if ((i == 5) || (Namen[i] == null)) continue;
                // Each name of the record (a file with hard links has several) with its own parent
                for (int n = 0; n < Namen[i].Count; n++)
                {
                    if (!r.IsMatch(Namen[i][n])) continue;
                    FileItem Item;
                    // Only folders are stored in Ordner, so this finds an earlier item only for a
                    // folder, created either as the parent of an earlier match or by another of
                    // its names. A file with two matching names gets one item under each parent.
                    if (!Ordner.TryGetValue(i, out Item))
                    {
                        Item = new FileItem();
                        Item.Name = Namen[i][n];
                        // Bit 0x02 of the header flags marks a directory.
                        Item.bDir = (Flags[i] & 2) != 0;
                        // A matched folder is registered so that later matches below it hang under
                        // this same item; its SubItems stay null until GetFolderItem needs it as a
                        // parent.
                        if (Item.bDir) Ordner[i] = Item;
                        // Eltern[i][n] is the parent of this particular name.
                        Item.Parent = GetFolderItem(Eltern[i][n], Ordner, Namen, Eltern);
                        Item.Parent.SubItems.Add(Item);
                    }
                    // Example: a match C:\Docs\a.txt raises nContainingItems of Docs and of the
                    // drive item by one each; the walk stops at the drive item, whose Parent is
                    // not set.
                    for (FileItem f = Item.Parent; f != null; f = f.Parent)
                    {
                        f.nContainingItems++;
                    }
                }
            }
        }


        /// <summary>
        /// The folder item of record Nr, made with the folders above it the first time it is
        /// asked for. A parent outside the MFT, or not in use, stands for the drive.
        /// </summary>
        private FileItem GetFolderItem(long Nr, Dictionary<long, FileItem> Ordner, List<string>[] Namen, List<long>[] Eltern)
        {
            FileItem f;
            // Example: a parent number past the end of the array, or of a record ReadRecord left
            // null, is mapped to 5.
            if ((Nr >= Namen.Length) || (Namen[Nr] == null)) Nr = 5;
            // SearchVolume always stores record 5 in Ordner before any call, so the recursion ends
            // at the drive item at the latest.
            if (!Ordner.TryGetValue(Nr, out f))
            {
                f = new FileItem();
                // The first name and its parent are used for a folder.
                f.Name = Namen[Nr][0];
                f.bDir = true;
                Ordner[Nr] = f;
                f.Parent = GetFolderItem(Eltern[Nr][0], Ordner, Namen, Eltern);
                // Each folder is added to its parent once; the Ordner entry made just before keeps
                // it from being created twice.
                f.Parent.SubItems.Add(f);
            }
            // A folder first registered as a plain match gets its list here, when something is
            // first found below it. Null SubItems therefore marks an item with nothing under it,
            // which InsertToTree, the exports and the printer test.
            if (f.SubItems == null) f.SubItems = new List<FileItem>();
            return f;
        }


        /// <summary>
        /// Reads every record of the volume's MFT. For each record number: its names (null for a
        /// record not in use, an extension record or one without a name), their parents' record
        /// numbers and its header flags (0x01 in use, 0x02 directory). The boot sector gives the
        /// MFT's place and the record size; record 0 ($MFT) gives the MFT's extents (the runs of
        /// its unnamed $DATA attribute) and its length.
        /// </summary>
        private void ReadMFT(FileStream fs, out List<string>[] Namen, out List<long>[] Eltern, out byte[] Flags, BackgroundWorker Worker)
        {
            byte[] Boot = ReadVolume(fs, 0, 512);
            // Bytes per sector at 0x0B times sectors per cluster at 0x0D; for example 512 × 8 =
            // 4096.
            long ClusterSize = BitConverter.ToUInt16(Boot, 0x0B) * Boot[0x0D];
            sbyte ClustersPerRecord = (sbyte)Boot[0x40];
            // A negative byte means 2 to the power of its absolute value in bytes: 0xF6 is -10, so
            // records are 1024 bytes; a positive value counts whole clusters.
            int RecordSize = (ClustersPerRecord < 0) ? (1 << -ClustersPerRecord) : (int)(ClustersPerRecord * ClusterSize);
            // The MFT's first cluster number is at 0x30 of the boot sector; record 0 there
            // describes the MFT itself.
            byte[] Record = ReadVolume(fs, BitConverter.ToInt64(Boot, 0x30) * ClusterSize, RecordSize);
            if (!Fixup(Record, 0, RecordSize)) throw new InvalidDataException("$MFT: kein gültiger Eintrag");
            // The first attribute starts at the offset stored at 0x14 of the record.
            int a = BitConverter.ToUInt16(Record, 0x14);
            // Skips attributes until one of type 0x80 ($DATA) with name length 0 (byte 9) that is
            // non-resident (byte 8 not 0); the end marker 0xFFFFFFFF or a zero length throws
            // instead of running past the record.
            while ((BitConverter.ToUInt32(Record, a) != 0x80) || (Record[a + 9] != 0) || (Record[a + 8] == 0))
            {
                if ((BitConverter.ToUInt32(Record, a) == 0xFFFFFFFF) || (BitConverter.ToUInt32(Record, a + 4) == 0))
                    throw new InvalidDataException("$MFT: keine $DATA");
                a += (int)BitConverter.ToUInt32(Record, a + 4);
            }
            // Offset 0x30 of a non-resident attribute holds the data size in bytes; for example
            // 256 MiB with 1024-byte records gives 262,144 record numbers. The three arrays are
            // indexed by record number.
            long nRecords = BitConverter.ToInt64(Record, a + 0x30) / RecordSize;
            Namen = new List<string>[nRecords];
            Eltern = new List<long>[nRecords];
            Flags = new byte[nRecords];

            // Up to 256 records are buffered per read, for example 256 KiB with 1024-byte records.
            byte[] Puffer = new byte[RecordSize * 256];
            int Gefuellt = 0;
            long Nr = 0;
            long Lcn = 0;
            // The run list starts at the offset stored at 0x20 of the attribute and ends at a zero
            // header byte; reading also stops once every record number has been filled.
            for (int p = a + BitConverter.ToUInt16(Record, a + 0x20); (Record[p] != 0) && (Nr < nRecords); )
            {
                // A run: its length and its start relative to the run before, in clusters
                int LenBytes = Record[p] & 0xF, OffBytes = Record[p] >> 4;
                long Len = 0, Off = 0;
                // Both values are little-endian, the byte nearest the header being the lowest.
                // Example: header 0x31 followed by 20 00 00 0C gives 32 clusters starting 0x0C0000
                // clusters after the previous run.
                for (int k = LenBytes; k > 0; k--) Len = (Len << 8) | Record[p + k];
                for (int k = OffBytes; k > 0; k--) Off = (Off << 8) | Record[p + LenBytes + k];
                // A set top bit makes the offset negative: a single byte 0xF0 gives 240 - 256 =
                // -16 clusters.
                if ((OffBytes > 0) && (OffBytes < 8) && ((Record[p + LenBytes + OffBytes] & 0x80) != 0)) Off -= 1L << (8 * OffBytes);
                p += 1 + LenBytes + OffBytes;
                // Lcn is the running sum of all offsets, which is this run's first cluster on the
                // volume.
                Lcn += Off;
                long Pos = Lcn * ClusterSize;
                for (long Rest = Len * ClusterSize; (Rest > 0) && (Nr < nRecords); )
                {
                    // A cancel leaves the remaining entries null, which SearchVolume skips;
                    // SearchVolume also checks the flags itself.
                    if (bCancelSearch || Worker.CancellationPending) return;
                    // Reads no more than the run has left and no more than the buffer's free
                    // space.
                    int n = (int)Math.Min(Rest, Puffer.Length - Gefuellt);
                    ReadVolume(fs, Pos, Puffer, Gefuellt, n);
                    Pos += n;
                    Rest -= n;
                    Gefuellt += n;
                    int Ganze = Gefuellt / RecordSize;
                    for (int k = 0; (k < Ganze) && (Nr < nRecords); k++, Nr++)
                    {
                        // Records are numbered in MFT order across all runs, and Nr advances only
                        // for whole records.
                        ReadRecord(Puffer, k * RecordSize, RecordSize, Nr, Namen, Eltern, Flags);
                    }
                    // A record split between two runs waits at the start for its rest
                    Buffer.BlockCopy(Puffer, Ganze * RecordSize, Puffer, 0, Gefuellt - Ganze * RecordSize);
                    Gefuellt -= Ganze * RecordSize;
                }
            }
        }


        /// <summary>
        /// Decodes one record at offset o of b into slot Nr. Any check that fails leaves the slot's
        /// names null and its flag byte at 0, which later code treats as no usable record. Fixup
        /// rewrites the record in place.
        /// </summary>
        private static void ReadRecord(byte[] b, int o, int RecordSize, long Nr, List<string>[] Namen, List<long>[] Eltern, byte[] Flags)
        {
            // "FILE", the in-use flag, and no extension record (base reference 0)
            if ((BitConverter.ToUInt32(b, o) != 0x454C4946) || !Fixup(b, o, RecordSize)) return;
            // Bit 0x01 of the flags at 0x16 means in use; a non-zero base reference at 0x20 marks
            // an extension record, whose names belong to another record.
            if (((b[o + 0x16] & 1) == 0) || (BitConverter.ToUInt64(b, o + 0x20) != 0)) return;
            Flags[Nr] = b[o + 0x16];
            bool NurDos = false;
            // Walks attributes from the offset at 0x14 by each one's length at +4, stopping before
            // one whose 8-byte header would pass the record's end.
            for (int a = o + BitConverter.ToUInt16(b, o + 0x14); a + 8 <= o + RecordSize; a += (int)BitConverter.ToUInt32(b, a + 4))
            {
                uint Typ = BitConverter.ToUInt32(b, a);
                if ((Typ == 0xFFFFFFFF) || (BitConverter.ToUInt32(b, a + 4) == 0)) break;
                // Type 0x30 is $FILE_NAME; only resident ones (byte 8 equal to 0) are read.
                if ((Typ == 0x30) && (b[a + 8] == 0))
                {
                    // $FILE_NAME: parent reference, name length, namespace, name. Every name but
                    // the DOS short name (namespace 2), which is kept only while it is the only one
                    int v = a + BitConverter.ToUInt16(b, a + 0x14);
                    // Example: a DOS name "PROGRA~1" first, then "Program Files": the first
                    // creates the lists and sets NurDos; the second finds NurDos set, replaces
                    // both lists and keeps only the long name. In the reverse order the DOS name
                    // is skipped because the list already exists.
                    if ((b[v + 0x41] != 2) || (Namen[Nr] == null))
                    {
                        if (NurDos || (Namen[Nr] == null))
                        {
                            Namen[Nr] = new List<string>();
                            Eltern[Nr] = new List<long>();
                        }
                        NurDos = (b[v + 0x41] == 2);
                        // The low 48 bits of the parent reference are the record number; the upper
                        // 16 bits, a sequence number, are dropped.
                        Eltern[Nr].Add(BitConverter.ToInt64(b, v) & 0xFFFFFFFFFFFF);
                        // Offset 0x40 holds the length in UTF-16 characters, hence two bytes each;
                        // the name starts at 0x42.
                        Namen[Nr].Add(Encoding.Unicode.GetString(b, v + 0x42, b[v + 0x40] * 2));
                    }
                }
            }
        }


        /// <summary>
        /// Applies the update sequence: the last two bytes of each stride must hold the sequence
        /// number and get back their saved value. False for a torn record.
        /// </summary>
        private static bool Fixup(byte[] b, int o, int RecordSize)
        {
            // The update sequence array's offset is at 4 of the record and its count at 6; its
            // first entry is the sequence number and each further entry the saved value of one
            // stride's last two bytes.
            int Usa = o + BitConverter.ToUInt16(b, o + 4);
            int Anzahl = BitConverter.ToUInt16(b, o + 6) - 1;
            // Example: a 1024-byte record with count 3 has 2 strides of 512 bytes; bytes 510-511
            // and 1022-1023 must equal the sequence number and get back entries 1 and 2. A count
            // of 1 or less, or one that does not divide the record, is rejected.
            if ((Anzahl <= 0) || (RecordSize % Anzahl != 0)) return false;
            int Schritt = RecordSize / Anzahl;
            for (int i = 1; i <= Anzahl; i++)
            {
                int Ende = o + i * Schritt - 2;
                if ((b[Ende] != b[Usa]) || (b[Ende + 1] != b[Usa + 1])) return false;
                b[Ende] = b[Usa + 2 * i];
                b[Ende + 1] = b[Usa + 2 * i + 1];
            }
            return true;
        }


        #region ereignisbehandlungs-Funktionen

        #region Hauptfenster

        #region Menueeinträge
        private void exitbutton_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void MainForm_Load(Object sender, EventArgs e)
        {
            // Starting in the background shows nothing: the form is minimized and hidden, and is
            // reached through the tray icon or the hotkey.
            if (LoadInBackground)
            {
                WindowState = FormWindowState.Minimized;
                Hide();
            }
            // Settings exists only from here on, so every handler that reads it depends on Load
            // having run.
            Settings = new SettingsClass();
            Settings.DecryptRegKey();

            // Assigning the property to itself goes through its setter, which writes the autostart
            // entry again, for example with the program's current path.
            Settings.LoadOnStartup = Settings.LoadOnStartup;

            // The setting is read once here for the whole run; without icons the tree's ImageList
            // is removed.
            m_bLoadIcons = (Settings.IconsToFiles != 0);
            // Shows or hides the update button from the stored flag, before the online check below
            // has run.
            UpdateUpdateInfos();
            // Searching stays off until the drive scan has filled Drives;
            // backgroundDrivesSearcher_RunWorkerCompleted turns it back on.
            buttonsearch.Enabled = false;
            AcceptButton = buttonsearch;
            if (!m_bLoadIcons)
            {
                OutputTree.ImageList = null;
            }
            // A value of -1 is replaced by a hash of a fresh GUID; any other value is kept.
            if (Settings.RegSettings == -1)
            {
                Guid g = new Guid();
                g = Guid.NewGuid();
                Settings.RegSettings = (int)Settings.MyHash(g.ToString());
            }


            // The same low-four-bits test as in buttonsearch_Click; when it holds, the register
            // and buy entries and their separator are hidden.
            if ((Settings.DecryptedInfo3 & 15) == 14)
            {
                registrierenToolStripMenuItem.Visible = false;
                nTFSucheKaufenToolStripMenuItem.Visible = false;
                toolStripSeparator8.Visible = false;
            }
          

            // Scans the drives and loads the shell library on a worker; the drive menu, the icons
            // and the search button follow in its completion handler.
            backgroundDrivesSearcher.RunWorkerAsync();
            
            
            // Reading Handle creates the window handle if needed, so the hotkey can be registered
            // even while the form is hidden.
            ChangeHotKey();
            // The update check runs only when OnlineUpdate is set; its result reaches the UI
            // through backgroundUpdater_RunWorkerCompleted.
            if (Settings.OnlineUpdate != 0)
            {
                backgroundUpdater.RunWorkerAsync();
            }
        }


        private void Tree_Click(Object sender, EventArgs e)
        {
            // Only With Premium Version
            if ((Settings.DecryptedInfo3 & 15) == 14)
            {
                // The tree raises Click with MouseEventArgs, which carry the button and the point
                // within the tree.
                MouseEventArgs me = (MouseEventArgs)e;
                if (me.Button == MouseButtons.Right)
                {
                    Point mousePoint = me.Location;
                    // GetNodeAt returns null over empty space; the name then stays empty.
                    TreeNode MyNode = OutputTree.GetNodeAt(mousePoint);
                    string Dateiname = "";
                    if (MyNode != null)
                    {
                        // Builds the path from node texts up to the top: a backslash goes between
                        // two parts only when the upper part is not a drive node, whose text
                        // already ends in one. Example: a.txt under Docs under C:\ becomes
                        // "C:\Docs\a.txt".
                        while (true)
                        {
                            Dateiname = MyNode.Text + Dateiname;
                            MyNode = MyNode.Parent;
                            if (MyNode == null) break;
                            if (MyNode.Parent != null)
                            {
                                Dateiname = "\\" + Dateiname;
                            }
                        }
                    }
                    // ShowSimpleContextMenu chooses between this form's menu with five property
                    // lines and the shell's own menu.
                    if (Settings.ShowSimpleContextMenu != 0)
                    {
                        // Both menus take screen coordinates, so the click point is converted from
                        // tree coordinates.
                        OpenSimpleContextMenu(Dateiname, OutputTree.PointToScreen(me.Location));
                    }
                    else
                    {
                        OpenContextMenu(Dateiname, OutputTree.PointToScreen(me.Location));
                    }
                }
            }
        }


        private unsafe void OpenContextMenu(String Filename, Point p)
        {
            // Flags 0 asks for the shell's normal context menu.
            DoShellAction(Filename, p, 0);
        }


        /// <summary>
        /// A double-click on a file's node opens the file with the shell, its full path built as
        /// Tree_Click builds it; a folder's node is expanded by the tree itself.
        /// </summary>
        private unsafe void Tree_DblClick(Object sender, EventArgs e)
        {
            TreeNode MyNode = OutputTree.SelectedNode;
            // The hint node and the placeholder nodes carry no FileItem, so a double-click on them
            // does nothing.
            FileItem Item = (MyNode != null) ? (MyNode.Tag as FileItem) : null;
            if ((Item != null) && !Item.bDir)
            {
                string Dateiname = Item.Name;
                // Same path rule as Tree_Click, built from FileItem parents: no backslash is added
                // after the drive, which has no Parent.
                for (FileItem p = Item.Parent; p != null; p = p.Parent)
                {
                    Dateiname = p.Name + ((p.Parent != null) ? "\\" : "") + Dateiname;
                }
                // Show command 1 is SW_SHOWNORMAL.
                Module1.ShellExecute((HWND__*)Handle.ToPointer(), "open", Dateiname, null, null, 1);
            }
        }


        /// <summary>
        /// Shows contextMenuSimple at the screen point p, for the file Filename, with its
        /// properties in the five lines.
        /// </summary>
        private void OpenSimpleContextMenu(String Filename, Point p)
        {
            // Kept for the menu's click handlers, which all act on SelectedFilename.
            SelectedFilename = Filename;
            string[] Texte;
            try
            {
                FileInfo Info = new FileInfo(Filename);
                // Size, times and attributes of the file; the times are written in the current
                // culture.
                Texte = new string[] { "Größe: " + Info.Length + " Bytes", "Erstellt: " + Info.CreationTime, "Geändert: " + Info.LastWriteTime, "Letzter Zugriff: " + Info.LastAccessTime, "Attribute: " + Info.Attributes };
            }
            catch (Exception er)
            {
                // Any exception, for example from Length on a path that is not an existing file,
                // puts the heading and the message into the first two lines and blanks the rest.
                Texte = new string[] { "Die Datei kann nicht gelesen werden:", er.Message, "", "", "" };
            }
            eigenschaftZeile1ToolStripMenuItem.Text = Texte[0];
            eigenschaftZeile2ToolStripMenuItem.Text = Texte[1];
            eigenschaftZeile3ToolStripMenuItem.Text = Texte[2];
            eigenschaftZeile4ToolStripMenuItem.Text = Texte[3];
            eigenschaftZeile5ToolStripMenuItem.Text = Texte[4];
            // The menu opens at the screen point p.
            contextMenuSimple.Show(p);
        }


        /// <summary>
        /// The shell's own context menu for the file at the screen point p;
        /// Flags are the menu's CMF_ flags, 0 for the normal menu.
        /// </summary>
        private unsafe void DoShellAction(String Filename, Point p, int Flags)
        {
            Module1.ShowShellContextMenu((HWND__*)Handle.ToPointer(), Filename, p.X, p.Y, (uint)Flags);
        }


        private unsafe void öffnenToolStripMenuItem2_Click(Object sender, EventArgs e)
        {
            // The "open" verb starts the file's default action.
            Module1.ShellExecute((HWND__*)Handle.ToPointer(), "open", SelectedFilename, null, null, 1);
        }


        /// <summary>
        /// Shared by "Open with" (the shell's Open With dialog) and "Explorer" (an Explorer window
        /// with the file selected).
        /// </summary>
        private unsafe void öffnenMitToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // The sender tells the two items apart.
            if (sender == öffnenMitToolStripMenuItem)
            {
                Module1.ShellExecute((HWND__*)Handle.ToPointer(), "openas", SelectedFilename, null, null, 1);
            }
            else
            {
                // Explorer's /select switch opens the folder with the file highlighted; the path
                // is quoted so that spaces survive.
                Module1.ShellExecute((HWND__*)Handle.ToPointer(), "open", "explorer.exe", "/select,\"" + SelectedFilename + "\"", null, 1);
            }
        }


        private unsafe void druckenToolStripMenuItem1_Click(Object sender, EventArgs e)
        {
            // The "print" verb has the file's own application print it.
            Module1.ShellExecute((HWND__*)Handle.ToPointer(), "print", SelectedFilename, null, null, 1);
        }


        /// <summary>
        /// The shell's search in the file's folder.
        /// </summary>
        private unsafe void suchenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Example: "C:\Docs\a.txt" gives "C:\Docs\"; a path without a backslash gives an empty
            // string.
            string Ordner = SelectedFilename.Substring(0, SelectedFilename.LastIndexOf('\\') + 1);
            Module1.ShellExecute((HWND__*)Handle.ToPointer(), "find", Ordner, null, null, 1);
        }


        private unsafe void eigenschaftenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // SHOP_FILEPATH
            Module1.SHObjectProperties((HWND__*)Handle.ToPointer(), 2, SelectedFilename, null);
        }


        private void eigenschaftenToolStripMenuItem1_Click(Object sender, EventArgs e)
        {
            // The "Properties:" heading opens the same dialog as the "Properties" item.
            eigenschaftenToolStripMenuItem_Click(sender, e);
        }


        private void LoadLaufwerkeMenu()
        {
            ToolStripMenuItem Eintrag;

            
            // A null list adds no entries.
            if (Drives != null)
            {
                foreach (DriveItem d in Drives)
                {
                    // Entries are appended after the fixed items and the separator;
                    // laufwerkeNeuSuchenToolStripMenuItem_Click removes them again through
                    // d.MenuItem.
                    Eintrag = (ToolStripMenuItem)laufwerkeToolStripMenuItem.DropDownItems.Add(d.DriveName);
                    d.MenuItem = Eintrag;
                    Eintrag.Tag = d;
                    // The check mark comes from the setting stored under the drive's name.
                    Eintrag.Checked = d.Parent.Settings[d.DriveName];
                    Eintrag.Click += DriveItemMenuItem_Click;
                    // The icon was cached under the drive's name by the completion handler, so
                    // this lookup only reads it.
                    Eintrag.Image = SystemImageList.Images[GetExtensionImage(d.DriveName, false)];
                    // A drive that cannot be searched is listed but disabled and unchecked, with
                    // the reason from SearchDrives as its tooltip.
                    if (!d.SearchingPossible)
                    {
                        Eintrag.Enabled = false;
                        Eintrag.Checked = false;
                        Eintrag.ToolTipText = d.Explain;
                    }
                }
            }

        }

        private void dateiToolStripMenuItem_Click(Object sender, EventArgs e)
        {

        }


        private void beendenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // bShutdown tells MainForm_FormClosing that this close ends the program instead of
            // hiding it in the tray.
            bShutdown = true;
            Close();
        }


        private void laufwerkeToolStripMenuItem_Click(Object sender, EventArgs e)
        {

        }


        private void druckenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // The printer chosen in the dialog is stored in printDocument1, which Print then uses;
            // Cancel prints nothing.
            if (printDialog1.ShowDialog(this) == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }


        /// <summary>
        /// Called once per page. LastPageStartIndex carries the next line between calls and is
        /// reset in BeginPrint. Each line is indented by Depth * 2 icon widths, for example 32 px
        /// per level with 16 px icons. A vertical guide is drawn for every ancestor level, from the
        /// previous line's midpoint (NewTop) down to this line's midpoint (LineMiddle). A line that
        /// would cross the bottom margin ends the page and is printed first on the next page.
        /// </summary>
        private void printDocument1_PrintPage(Object sender, PrintPageEventArgs e)
        {
            float LastLineTop = 0, LastImageLeft = 0;
            // Nothing is drawn before a search, or before BeginPrint has filled PrintLines; such a
            // page has no page after it.
            if ((RootItem != null) && (PrintLines != null) && (PrintLines.Count > 0))
            {
                Graphics g = e.Graphics;
                Rectangle raender = e.MarginBounds;
                float t = raender.Top;
                Brush myBrush = Brushes.Black;
                Pen LinePen = Pens.Gray;
                System.Drawing.Size PictureSize = SystemImageList.ImageSize;
                int PictureWide = PictureSize.Width;
                int DepthWide = PictureWide * 2;
                float NewTop = t;
                Image LastImage = null;
                PrinterLine Line;
                // Lines are drawn from LastPageStartIndex on until one no longer fits.
                while (t <= raender.Bottom)
                {
                    Line = PrintLines[LastPageStartIndex];
                    int LineLeft = raender.Left + Line.Depth * DepthWide;
                    // The height is measured with wrapping to the width right of the indent, so a
                    // long name may take several text lines.
                    SizeF TextSize = g.MeasureString(Line.Name, Font, raender.Right - LineLeft);
                    if ((TextSize.Height + t) >= raender.Bottom) break;

                    RectangleF TextRect = new RectangleF(LineLeft, t, raender.Right - LineLeft, raender.Bottom - t);
                    float LineMiddle = (float)(TextSize.Height * 0.5 + t);
                    float x = raender.Left;
                    int StrichIndex = 0;
                    if (0 < Line.Depth)
                    {
                        // Example at Depth 2 with 16 px icons: guides at Left - 8 and Left + 24,
                        // and the horizontal stroke runs from Left + 24 to the text's left edge at
                        // Left + 64.
                        float Half = PictureWide / 2;
                        int StrichOffset = 0;
                        do
                        {
                            x = raender.Left + StrichOffset - Half;
                            g.DrawLine(LinePen, x, NewTop, x, LineMiddle);
                            StrichIndex++;
                            StrichOffset += DepthWide;
                        } while (StrichIndex < Line.Depth);
                    }

                    // At depth 0 no guide is drawn, x stays at the left margin, which is also
                    // LineLeft, so this stroke has zero length.
                    g.DrawLine(LinePen, x, LineMiddle, LineLeft, LineMiddle);
                    NewTop = LineMiddle;
                    Image LineImage = SystemImageList.Images[Line.Image]; // a new bitmap on each call
                    // The icon sits 2 px left of the text, inside the indent.
                    g.DrawImage(LineImage, LineLeft - PictureWide - 2, t);
                    g.DrawString(Line.Name, Font, myBrush, TextRect);
                    if (LastImage != null)
                    {
                        g.DrawImage(LastImage, LastImageLeft, LastLineTop);
                    }
                    LastImage = LineImage;
                    LastImageLeft = LineLeft - PictureWide - 2;
                    LastLineTop = t;
                    // A 2 px gap separates the lines.
                    t += TextSize.Height + 2;
                    LastPageStartIndex++;
                    // Returning without HasMorePages makes this the job's last page.
                    if (LastPageStartIndex >= PrintLines.Count) return;
                }

                // Reached only when a line did not fit; the next call starts with that line.
                e.HasMorePages = true;
            }
        }


        /// <summary>
        /// Flattens the tree into PrintLines in display order, each parent before its children,
        /// Depth counting from 0 for the drives. The icon index comes from the drive's name at
        /// depth 0, "Folder" for folders and the extension key for files, the last one added to
        /// SystemImageList if new. Printing and the text export both use the list.
        /// </summary>
        private void EnumLines(FileItem Parent, int depth)
        {
            if (Parent != null)
            {
                PrinterLine NewLine;
                foreach (FileItem p in Parent.SubItems)
                {
                    NewLine = new PrinterLine();
                    NewLine.Name = p.Name;
                    NewLine.Depth = depth;
                    NewLine.Item = p;
                    if (depth == 0)
                    {
                        NewLine.Image = SystemImageList.Images.IndexOfKey(p.Name);
                    }
                    else if (p.bDir)
                    {
                        NewLine.Image = SystemImageList.Images.IndexOfKey("Folder");
                    }
                    else
                    {
                        NewLine.Image = SystemImageList.Images.IndexOfKey(GetExtensionImage(p.Name, true));
                    }


                    PrintLines.Add(NewLine);
                    if (p.SubItems != null)
                    {
                        EnumLines(p, depth + 1);
                    }
                }
            }

        }


        private void DriveItemMenuItem_Click(Object sender, EventArgs e)
        {
            if (backgroundDrivesSearcher.IsBusy) return; // Drives is being filled
            // The two fixed items set every drive; any other sender is a drive entry.
            if (sender == keineToolStripMenuItem)
            {
                foreach (DriveItem d in Drives)
                {
                    d.Parent.Settings[d.DriveName] = false;
                    d.MenuItem.Checked = d.Parent.Settings[d.DriveName];
                }
            }
            else if (sender == alleToolStripMenuItem)
            {
                foreach (DriveItem d in Drives)
                {
                    d.Parent.Settings[d.DriveName] = true;
                    d.MenuItem.Checked = d.Parent.Settings[d.DriveName];
                }
            }
            else
            {
                foreach (DriveItem d in Drives)
                {
                    if (d.MenuItem == sender)
                    {
                        // Only the clicked drive toggles; its check mark is then read back from
                        // the setting so both agree.
                        d.Parent.Settings[d.DriveName] = !d.Parent.Settings[d.DriveName];
                        d.MenuItem.Checked = d.Parent.Settings[d.DriveName];
                    }
                }
            }
        }


        private void alsTextDateiToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if (RootItem != null)
            {
                if (saveTxTFileDialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.StreamWriter sw;
                    // OpenFile creates or overwrites the chosen file.
                    System.IO.Stream s = saveTxTFileDialog.OpenFile();
                    sw = new System.IO.StreamWriter(s, Encoding.Default);
                    // Reuses the print list, a flat list of lines in tree order.
                    PrintLines = new List<PrinterLine>();
                    EnumLines(RootItem, 0);
                    LastPageStartIndex = 0;
                    string Pfad;
                    FileItem p;
                    foreach (PrinterLine Pl in PrintLines)
                    {
                        p = Pl.Item;
                        // Only leaves are written: files, and folders with nothing under them; a
                        // folder that holds matches appears through its matches' paths.
                        if ((!p.bDir) || (p.SubItems == null))
                        {
                            Pfad = p.Name;
                            // The walk stops at the drive item, whose Parent is not set, so the
                            // path ends up as, for example, "C:\" + "Docs\a.txt".
                            p = p.Parent;
                            // A leaf without a parent is not written.
                            if (p != null)
                            {
                                if (p.Parent != null)
                                {
                                    do
                                    {
                                        Pfad = p.Name + "\\" + Pfad;
                                        p = p.Parent;
                                    } while (p.Parent != null);
                                }
                                Pfad = p.Name + Pfad;
                                sw.WriteLine(Pfad);
                            }
                        }
                    }
                    sw.Close();
                    s.Close();
                }
            }
        }


        private void alsHtmlDateiToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if ((RootItem != null) && (saveHtmlFileDialog.ShowDialog() == DialogResult.OK))
            {
                System.IO.StreamWriter sw;
                string fn = saveHtmlFileDialog.FileName;
                // Example: "C:\out\list.html" gives the folder "C:\out\list_files" for the icons;
                // Relative is "list_files", the name the page uses to reach them.
                string Files = fn.Substring(0, fn.LastIndexOf('.')) + "_files";
                Directory.CreateDirectory(Files);
                string Relative = Files.Substring(Files.LastIndexOf('\\') + 1);
                Files += Path.DirectorySeparatorChar;
                // Every cached icon is written as PNG. The name drops everything up to and
                // including the first dot and turns '\' into '_' and ':' into 'D': ".txt" gives
                // "txt.png", "C:\" gives "CD_.png" and "." gives ".png".
                foreach (string KeyString in SystemImageList.Images.Keys)
                {
                    Image Bild = SystemImageList.Images[KeyString];
                    string BildName = KeyString.Substring(KeyString.IndexOf('.') + 1);
                    BildName = BildName.Replace('\\', '_');
                    BildName = BildName.Replace(':', 'D');
                    string BildDatei = Files + BildName + ".png";
                    Bild.Save(BildDatei, ImageFormat.Png);
                    // The indexer returns a copy of the image, so disposing it leaves the list
                    // intact.
                    Bild.Dispose();
                }
                System.IO.Stream s = saveHtmlFileDialog.OpenFile();
                sw = new System.IO.StreamWriter(s, Encoding.Default);
                sw.Write("<html>");
                sw.Write("<head>");
                // The search text is HTML-encoded for the title; StartRealSearch stored it in
                // SearchRequest.
                sw.Write("<title>Search " + System.Net.WebUtility.HtmlEncode(this.SearchRequest) + "</title>");
                sw.Write("</head>");
                // The script's Toggle(id) shows or hides the element with that id; each icon calls
                // it with the id of the div that holds its children.
                sw.Write("<script>\t\t\t\t\t\t" +
                "function Toggle(id)\t\t\t\t\t\t\t\t" +
                "{\t\t\t\t\t\t\t\t" +
                "\tvar it = document.getElementById(id);\t\t\t\t\t\t\t" +
                "\tif(it.style.display == 'none')\t\t\t\t\t\t\t" +
                "\t\tit.style.display = 'block';\t\t\t\t\t\t" +
                "\telse\t\t\t\t\t\t\t" +
                "\t\tit.style.display = 'none';\t\t\t\t\t\t" +
                "}\t\t\t\t\t\t\t\t" +
                "</script>\t\t\t\t\t\t" +
                "\t\t\t\t\t\t\t\t" +
                "<style>" +
                "\t\t\t\t\t\t\t\t" +
                "body { font-family: Arial; }" +
                ".folder {\t\t\t\t\t\t" +
                "padding-left: 4mm;\t\t\t\t" +
                "border-left: 1px dotted black;\t" +
                "}\t\t\t\t\t\t\t\t" +
                ".icon { cursor: pointer; }\t\t\t\t\t\t\t\t" +
                "\t\t\t\t\t\t\t\t" +
                "\t\t\t\t\t\t\t\t" +
                "</style>" +
                "<body>");

                // Relative is passed as the icon folder and an empty string as the starting path.
                PrintHTML(RootItem, sw, Relative, "");

                sw.Write("</body>");
                sw.Write("</html>");
                sw.Close();
                s.Close();
            }
        }


        private void printDocument1_BeginPrint(Object sender, PrintEventArgs e)
        {
            // Runs at the start of every print and preview, so each run rebuilds the lines and
            // begins at the first one.
            if (RootItem != null)
            {
                PrintLines = new List<PrinterLine>();
                EnumLines(RootItem, 0);
                LastPageStartIndex = 0;
            }
        }


        private void seiteEinrichtenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            pageSetupDialog1.ShowDialog(this);
        }


        private void vorschauToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            printPreviewDialog1.ShowDialog(this);
        }


        private void infoToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            AboutBox AboutDialog = new AboutBox();
            AboutDialog.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            AboutDialog.Dispose();
        }


        private void öffnenToolStripMenuItem1_Click(Object sender, EventArgs e)
        {
            // Show makes the hidden form visible again, for example after it was hidden to the
            // tray.
            Show();
        }


        private void beendenToolStripMenuItem1_Click(Object sender, EventArgs e)
        {
            // Same as the File menu's Exit: bShutdown lets the close go through.
            bShutdown = true;
            Close();
        }


        private void MainForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            
            // Unless Windows is shutting down or an Exit item set bShutdown, and only when
            // MinimizeToTray is set, closing becomes hiding: the close is cancelled, a running
            // search is told to stop, and the program keeps running in the tray.
            if ((e.CloseReason != CloseReason.WindowsShutDown) && (!bShutdown) && (Settings.MinimizeToTray != 0))
            {
                bCancelSearch = true;
                e.Cancel = true;
                Hide();
            }
            
        }


        private void minimierenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Hide();
        }


        private void MainForm_VisibleChanged(Object sender, EventArgs e)
        {

        }


        private void trayicon_Click(Object sender, EventArgs e)
        {
            // BringToFront puts the shown window above the others.
            Show();
            BringToFront();
        }


        private void toolStripComboBoxHotkey_DropDownClosed(Object sender, EventArgs e)
        {
            ChangeHotKey();
        }


        private void toolStripTextBoxHotkey_KeyPress(Object sender, KeyPressEventArgs e)
        {
            ChangeHotKey();

        }


        private void MainForm_MinimumSizeChanged(Object sender, EventArgs e)
        {

        }


        private void MainForm_Leave(Object sender, EventArgs e)
        {

        }


        private unsafe void ChangeHotKey()
        {
            uint Modifier;
            HWND__* WindowsHandleDesHauptfenster =(HWND__*)( Handle.ToPointer());
            // The old hotkey with id 1 is removed first, so the previous combination stops working
            // even when no new one is set.
            Module1.UnregisterHotKey( WindowsHandleDesHauptfenster, 1);
            uint HotkeyKeyvalue = (uint)(Settings.HotkeyValue);
            // HotkeyModifier picks the modifiers for RegisterHotKey: 0 gives 8 (MOD_WIN), 1 gives
            // 3 (MOD_ALT | MOD_CONTROL), 2 gives 6 (MOD_CONTROL | MOD_SHIFT); any other value
            // leaves no hotkey.
            switch (Settings.HotkeyModifier)
            {
                case 0:
                    Modifier = 8;
                    break;
                case 1:
                    Modifier = 3;
                    break;
                case 2:
                    Modifier = 6;
                    break;
                default:
                    return;
            }
            Module1.RegisterHotKey(WindowsHandleDesHauptfenster, 1, Modifier, HotkeyKeyvalue);
        }

        #region HTML hilfsfunktion
        private void PrintHTML(FileItem parent, StreamWriter sw, string Filename, string Path)
        {
            if (parent != null)
            {
                string Link;
                string BildName;
                bool First;
                string NodeId;
                string UnterPfad;
                // This id matches the NodeId the parent's own line used one level up, so that
                // icon's Toggle shows and hides this div.
                string ParentHash = parent.GetHashCode().ToString(); 
                sw.WriteLine("<div class='folder' id='Node" + ParentHash + "'>");
                // First is reset on every call and set true only on the drives' level.
                First = false;
                foreach (FileItem p in parent.SubItems)
                {
                    if (parent == RootItem)
                    {
                        First = true;
                        // Drive icons are keyed by the drive's name.
                        BildName = p.Name;
                    }
                    else if (p.bDir)
                    {
                        BildName = "Folder";
                    }
                    else
                    {
                        BildName = GetExtensionImage(p.Name, true);
                    }

                    Link = Path + p.Name;
                    Link = "file:///" + Link.Replace('\\', '/');
                    // The same renaming as in the icon export, so src names the PNG that was
                    // written, for example ".pdf" becomes "pdf".
                    BildName = BildName.Substring(BildName.IndexOf('.') + 1);
                    BildName = BildName.Replace('\\', '_');
                    BildName = BildName.Replace(':', 'D');
                    NodeId = "\"Node" + p.GetHashCode().ToString() + "\"";
                    // The icon's src is relative to the page, for example "list_files\pdf.png".
                    sw.WriteLine("<img class='icon' onclick='Toggle(" + NodeId + ");' src='" + System.Net.WebUtility.HtmlEncode(Filename + "\\" + BildName + ".png") + "' width='16' height='16'>");
                    sw.WriteLine("<a href='" + System.Net.WebUtility.HtmlEncode(Link) + "'>");
                    sw.WriteLine(System.Net.WebUtility.HtmlEncode(p.Name));
                    sw.WriteLine("</a>");
                    sw.WriteLine("<br>");
                    if (p.SubItems != null)
                    {
                        if (First)
                        {
                            // A drive's name already ends in a backslash and starts the path as
                            // is; deeper folders append one.
                            UnterPfad = p.Name;
                        }
                        else
                        {
                            UnterPfad = Path + p.Name + "\\";
                        }

                        PrintHTML(p, sw, Filename, UnterPfad);
                    }
                }

                sw.WriteLine("</div>");
            }
        }
        #endregion





        protected override void WndProc(ref Message m)
        {
            // 786 (0x312) is WM_HOTKEY, posted when the combination from ChangeHotKey is pressed;
            // the window is shown with the search text selected for overwriting, and the message
            // is not passed on.
            if (m.Msg == 786)
            {
                Show();
                searchBox.Focus();
                searchBox.SelectAll();
                return;
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// Runs on SearchStarter's thread, so the 10 ms polling never blocks the UI. bCancelSearch
        /// is set as well as CancelAsync, and DoSearch watches both. The new search
        /// is only started in StartRealSearch, after the old SearchWorker has fully stopped,
        /// because SearchWorker cannot run twice at once.
        /// </summary>
        protected void WaitForSearchEnding(Object sender, DoWorkEventArgs e)
        {
            if (SearchWorker.IsBusy)
            {
                ZeitNehmer z = new ZeitNehmer();
                bCancelSearch = true;
                SearchWorker.CancelAsync();
                if (SearchWorker.IsBusy)
                {
                    do
                    {
                        Module1.Sleep(10);
                    } while (SearchWorker.IsBusy);
                }
                z.PrintTrace("Ende-Wartezeit");
            }
        }


        protected void StartRealSearch(Object sender, RunWorkerCompletedEventArgs e)
        {

            // Marks this run as a real search, so OnProgress and LoadResult use it and DoSearch
            // sets RootItem.
            bPrefetch = false;
            Verlauf.Maximum = 100;
            // Kept for the title of the HTML export.
            SearchRequest = searchBox.Text;
            // The text goes in as the argument; DoSearch reads it from e.Argument, not from the
            // box.
            SearchWorker.RunWorkerAsync(searchBox.Text);
            searchBox.Enabled = false;
            bCancelSearch = false;

        }


        protected void OutputTree_BeforeExpand(Object sender, TreeViewCancelEventArgs e)
        {
            // A single child without a Tag is a placeholder ("load" or "Loading..."); real nodes
            // always carry their FileItem, so once replaced, later expansions do nothing here.
            if ((e.Node.Nodes.Count == 1) && (e.Node.Nodes[0].Tag == null))
            {
                OutputTree.BeginUpdate();
                TreeNode MyNode = e.Node;
                FileItem MyItem = (FileItem)MyNode.Tag;
                MyNode.Nodes.RemoveAt(0);
                // Clears the blue that InsertToTree gives to folders it held back.
                MyNode.ForeColor = Color.Black;
                // InsertToTree starts a fresh budget for this node's children.
                InsertToTree(MyNode, MyItem);
                OutputTree.EndUpdate();
            }
        }


        protected void optionenToolStripMenuItem_Click(Object sender, EventArgs e)
        {

            OptionsDialog MyDlg = new OptionsDialog(Settings);
            // ShowDialog blocks until the dialog closes; the hotkey is then registered again from
            // whatever Settings holds now.
            MyDlg.ShowDialog();
            MyDlg.Dispose();
            ChangeHotKey();
        }


        protected void pfadKopierenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Clipboard.SetText(SelectedFilename);
        }


        protected void größeToolStripMenuItem_Click(Object sender, EventArgs e)
        {

        }


        protected void dateitypToolStripMenuItem_Click(Object sender, EventArgs e)
        {

        }


        protected void MainForm_Shown(Object sender, EventArgs e)
        {

        }


        protected void MainForm_StyleChanged(Object sender, EventArgs e)
        {

        }


        protected void MainForm_LocationChanged(Object sender, EventArgs e)
        {

            // The check runs on every location change; a minimized window is hidden instead, and
            // its state set back to Normal so that the next Show brings back a normal window.
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
                WindowState = FormWindowState.Normal;
            }
        }


        protected void MainForm_RegionChanged(Object sender, EventArgs e)
        {

        }


        protected void registrierenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            OptionsDialog MyDlg = new OptionsDialog(Settings);
            // The same options dialog as the Options menu, with Register set; the hotkey is
            // registered again afterwards.
            MyDlg.Register = true;
            MyDlg.ShowDialog();
            MyDlg.Dispose();
            ChangeHotKey();
        }

        /*
         * Behandlung für die Online Updates
         */

        /// <summary>
        /// Downloads the update notice from Settings.OnlineUpdateURL: the newest version, the
        /// update page's address without "http://", and the description, one a line (the
        /// description may go on over more lines). Runs on a worker thread; a failed download is
        /// only traced and changes nothing.
        /// </summary>
        protected void backgroundUpdater_DoWork(Object sender, DoWorkEventArgs e)
        {
            try
            {
                string[] Zeilen;
                using (System.Net.WebClient Client = new System.Net.WebClient())
                {
                    // Carriage returns are dropped and the text is split at most twice, so the
                    // third part keeps the rest, line breaks included.
                    Zeilen = Client.DownloadString(Settings.OnlineUpdateURL).Replace("\r", "").Split(new char[] { '\n' }, 3);
                }
                // Version parses text such as "2.1.0"; a malformed first line throws into the
                // catch and leaves the settings unchanged.
                if (new Version(Zeilen[0].Trim()) > Assembly.GetExecutingAssembly().GetName().Version)
                {
                    Settings.OnlineUpdateLink = Zeilen[1].Trim();
                    Settings.OnlineUpdateDesc = (Zeilen.Length > 2) ? Zeilen[2].Trim() : "";
                    // The flag is only set here; UpdateUpdateInfos shows it once the worker has
                    // completed.
                    Settings.OnlineUpdateAvailable = 1;
                }
                else
                {
                    Settings.OnlineUpdateAvailable = 0;
                }
            }
            catch (Exception er)
            {
                System.Diagnostics.Trace.WriteLine("Update: " + er.Message);
            }
        }


        protected void backgroundUpdater_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so it may change the status bar.
            UpdateUpdateInfos();
        }


        protected void timerUpdateIcon_Tick(Object sender, EventArgs e)
        {
            // Each tick, every 1500 ms, switches the update button's background between the two
            // colors, so it blinks.
            if (toolStripDropDownButton1.BackColor == System.Drawing.SystemColors.Control)
            {
                toolStripDropDownButton1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            }
            else
            {
                toolStripDropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            }
        }


        protected void informationenÜberDasUpdateToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            UpdateInfo u = new UpdateInfo();
            u.Description = Settings.OnlineUpdateDesc;
            u.Link = Settings.OnlineUpdateLink;
            // Show is non-modal; the window stays open beside the main window.
            u.Show();
        }


        protected void updateseiteÖffnenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Process.Start with an address opens it in the default browser.
            System.Diagnostics.Process.Start("http://" + Settings.OnlineUpdateLink);
        }


        protected void UpdateUpdateInfos()
        {
            if (Settings.OnlineUpdateAvailable != 0)
            {
                timerUpdateIcon.Start();
                // The button is visible only while an update is flagged.
                toolStripDropDownButton1.Visible = true;
            }
            else
            {
                toolStripDropDownButton1.Visible = false;
            }
        }


        protected void benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Settings.OnlineUpdateAvailable = 0;
            UpdateUpdateInfos();
        }


        protected void nTFSucheKaufenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Opens the purchase page in the default browser.
            System.Diagnostics.Process.Start("http://www.vendor.example/link.php?id=ntfsearchbuy");
        }


        protected void supportforumÖffnenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/link.php?id=ntfsearchsupport");
        }


        protected void fehlerInSupportforumEintragenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Assembly SelfAssembly = Assembly.GetExecutingAssembly();
            // Assembly.ToString gives the full name with version, culture and public key token,
            // which goes into the link's extra parameter.
            System.Diagnostics.Process.Start("http://www.vendor.example/link.php?id=ntfsearchsupportadd&extra=" +  SelfAssembly.ToString());
        }


        protected void backgroundDrivesSearcher_DoWork(Object sender, DoWorkEventArgs e)
        {
            // Neither step touches controls, so both can run off the UI thread.
            SearchDrives();
            LoadShellDLL();
        }

        protected void backgroundDrivesSearcher_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {

            // Caches the folder icons and each drive's icon on the UI thread before the menu, the
            // tree and the exports read them by key.
            GetExtensionImage("Folder", false);
            GetExtensionImage("Folderselect", false);
            foreach (DriveItem d in Drives)
            {
                GetExtensionImage(d.DriveName, false); // Hier wird der Image Cache vorbereitet
            }
            // LoadLaufwerkeMenu reads Drives and the icons just cached, hence this order.
            LoadLaufwerkeMenu();
            // Searching becomes possible from here on.
            buttonsearch.Enabled = true;
            // When the low four bits of DecryptedInfo3 are 0, BegrüßungsDialog is shown modally
            // before any preload starts.
            if ((Settings.DecryptedInfo3 & 15) == 0)
            {
                BegrüßungsDialog MyBegrüßung = new BegrüßungsDialog();
                MyBegrüßung.ShowDialog();
                MyBegrüßung.Dispose();
            }

            // The preload runs DoSearch with an empty pattern: each selected drive's MFT is read,
            // nothing is matched, and bPrefetch keeps progress, result and RootItem untouched.
            if (Settings.Preload != 0)
            {
                bPrefetch = true;
                SearchWorker.RunWorkerAsync("");
            }
        }



        #endregion

        private void neueSucheToolStripMenuItem_Click(Object sender, EventArgs e)
        {

        }


        private void laufwerkeNeuSuchenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Runs only when neither a search nor a drive scan is busy.
            if (!SearchWorker.IsBusy && !backgroundDrivesSearcher.IsBusy)
            {
                foreach (DriveItem d in Drives)
                {
                    // Removes the drive entries of the last scan; the fixed items and the
                    // separator stay.
                    laufwerkeToolStripMenuItem.DropDownItems.Remove(d.MenuItem);
                }
                // SearchDrives fills Drives again; DriveItemMenuItem_Click returns early while the
                // scan is busy.
                Drives = null;
                // The completion handler enables the button again.
                buttonsearch.Enabled = false;
                backgroundDrivesSearcher.RunWorkerAsync();
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Created in MainForm_Load and null before it.
        /// </summary>
        public SettingsClass Settings;

        int iDriveIndex;
        int iFolderIndex;
        /// <summary>
        /// Replaced as a whole by SearchDrives on a worker; read by the drive menu, DoSearch and
        /// the rescan.
        /// </summary>
        List<DriveItem> Drives;
        public bool LoadInBackground;
        /// <summary>
        /// Path of the entry the simple menu was last opened for; all its items act on it.
        /// </summary>
        String SelectedFilename;
        /// <summary>
        /// The drive being searched, written on the worker and shown by OnProgress.
        /// </summary>
        private String CurrentVolume;
        /// <summary>
        /// The result of the last real search; print and both exports read it.
        /// </summary>
        private FileItem RootItem;
        /// <summary>
        /// Flat list built by EnumLines for printing and the text export.
        /// </summary>
        List<PrinterLine> PrintLines;
        /// <summary>
        /// Index of the next line to print, carried from one PrintPage call to the next.
        /// </summary>
        int LastPageStartIndex;
        /// <summary>
        /// Set by the Exit items so that MainForm_FormClosing closes the window instead of hiding
        /// it.
        /// </summary>
        Boolean bShutdown;
        /// <summary>
        /// True while the preload runs; StartRealSearch clears it.
        /// </summary>
        Boolean bPrefetch;
        /// <summary>
        /// Set by WaitForSearchEnding and MainForm_FormClosing, polled by DoSearch, SearchVolume
        /// and ReadMFT, cleared by StartRealSearch.
        /// </summary>
        Boolean bCancelSearch;
        string SearchRequest;
        /// <summary>
        /// Elapsed time of the last DoSearch, shown by LoadResult.
        /// </summary>
        string SuchZeit;
        /// <summary>
        /// Taken from Settings.IconsToFiles in MainForm_Load.
        /// </summary>
        protected Boolean m_bLoadIcons;
        private TreeView OutputTree;
        private Button buttonsearch;
        private Label label1;
        private TextBox searchBox;
        private BackgroundWorker SearchWorker;
        private BackgroundWorker SearchStarter;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem öffnenToolStripMenuItem;
        private ContextMenuStrip m_ContextMenu;
        private HelpProvider helpProvider1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem registrierenToolStripMenuItem;
        private ToolStripContainer toolStripContainer1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar Verlauf;
        private ToolStripStatusLabel toolStripStatusLaufwerk;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripMenuItem neueSucheToolStripMenuItem;
        private ToolStripMenuItem exportierenToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripMenuItem optionenToolStripMenuItem;
        private ToolStripMenuItem hilfeToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripMenuItem alsTextDateiToolStripMenuItem;
        private ToolStripMenuItem alsHtmlDateiToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem laufwerkeToolStripMenuItem;
        private ToolStripMenuItem keineToolStripMenuItem;
        private ToolStripMenuItem alleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem druckenToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ToolStripStatusLabel toolStripStatusTime;
        private SaveFileDialog saveHtmlFileDialog;
        private NotifyIcon trayicon;
        private PrintPreviewDialog printPreviewDialog1;
        private ImageList SystemImageList;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem seiteEinrichtenToolStripMenuItem;
        private ToolStripMenuItem vorschauToolStripMenuItem;
        private PrintDialog printDialog1;
        private PageSetupDialog pageSetupDialog1;
        private SaveFileDialog saveTxTFileDialog;
        private ContextMenuStrip contextTrayMenu;
        private ToolStripMenuItem öffnenToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem beendenToolStripMenuItem1;
        private ContextMenuStrip contextMenuSimple;
        private ToolStripMenuItem öffnenToolStripMenuItem2;
        private ToolStripMenuItem eigenschaftZeile1ToolStripMenuItem;
        private ToolStripMenuItem eigenschaftZeile2ToolStripMenuItem;
        private ToolStripMenuItem eigenschaftZeile3ToolStripMenuItem;
        private ToolStripMenuItem eigenschaftZeile5ToolStripMenuItem;
        private ToolStripMenuItem eigenschaftZeile4ToolStripMenuItem;
        private ToolStripMenuItem suchenToolStripMenuItem;
        private ToolStripMenuItem öffnenMitToolStripMenuItem;
        private ToolStripMenuItem explorerToolStripMenuItem;
        private ToolStripMenuItem pfadKopierenToolStripMenuItem;
        private ToolStripMenuItem druckenToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem eigenschaftenToolStripMenuItem;
        private ToolStripMenuItem eigenschaftenToolStripMenuItem1;
        private ToolStripMenuItem fehlerInSupportforumEintragenToolStripMenuItem;
        private ToolStripMenuItem supportforumÖffnenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem minimierenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem benachrichtigungBisZumNächstenUpdateAusschaltenToolStripMenuItem;
        private System.Windows.Forms.Timer timerUpdateIcon;
        private ToolStripMenuItem updateseiteÖffnenToolStripMenuItem;
        private ToolStripMenuItem informationenÜberDasUpdateToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundUpdater;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem nTFSucheKaufenToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundDrivesSearcher;
        private ToolStripMenuItem laufwerkeNeuSuchenToolStripMenuItem;
        /// <summary>
        /// Owns the image list, the context menus, the tray icon and the timer created with it, and
        /// is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the container first; base.Dispose(true) sits in finally, so the form is
        /// released even if a component's Dispose throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

        #endregion
    }
}
