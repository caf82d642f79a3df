using System;
using System.Drawing;
using System.Windows.Forms;

namespace NTFSearch
{
    /// <summary>
    /// The update notice: its description, and its link (without "http://"), which opens the
    /// update page as MainForm's "Open update page" does.
    /// </summary>
    class UpdateInfo : Form
    {
        TextBox textDescription = new TextBox();
        LinkLabel linkUpdate = new LinkLabel();
        Button closeButton = new Button();

        public string Description
        {
            get { return textDescription.Text; }
            set { textDescription.Text = value; }
        }

        public string Link
        {
            get { return linkUpdate.Text; }
            set { linkUpdate.Text = value; }
        }

        public UpdateInfo()
        {
            Text = "Update";
            textDescription.Multiline = true;
            textDescription.ReadOnly = true;
            textDescription.ScrollBars = ScrollBars.Vertical;
            textDescription.SetBounds(12, 12, 360, 120);
            linkUpdate.SetBounds(12, 140, 360, 20);
            linkUpdate.LinkClicked += linkUpdate_LinkClicked;
            closeButton.Text = "Close";
            closeButton.SetBounds(297, 168, 75, 23);
            closeButton.Click += (s, e) => Close();
            CancelButton = closeButton;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(384, 203);
            Controls.AddRange(new Control[] { textDescription, linkUpdate, closeButton });
        }

        private void linkUpdate_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + Link);
        }
    }
}
