/*
 * Holds a drive's display data and menu entry, with its search flag kept in the parent form's
 * settings rather than in this object.
 */
using System;

namespace NTFSearch
{
    class DriveItem
    {
        public string DriveName;
        public string DrivePath;
        public string VolumeID;
        public System.Windows.Forms.ToolStripMenuItem MenuItem;
        public MainForm Parent;
        public Boolean SearchingPossible;
        public string Explain;
        public string Time;


        /// <summary>
        /// Requires Parent to be set; DriveName is the settings key.
        /// </summary>
        public Boolean Search
        {
            get { return Parent.Settings[DriveName]; }
            set { Parent.Settings[DriveName] = value; }
        }

    }


}
