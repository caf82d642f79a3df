using System;
using System.Collections.Generic;

namespace NTFSearch
{
    class FileItem
    {
        public string Name;
        public Boolean bDir;
        /// <summary>
        /// The folder above; null for a drive, whose Name ends in its own separator ("C:\").
        /// </summary>
        public FileItem Parent;
        /// <summary>
        /// null for a file, and for a found folder with nothing found inside.
        /// </summary>
        public List<FileItem> SubItems;
        /// <summary>
        /// The number of found items beneath this one.
        /// </summary>
        public int nContainingItems;
        public System.Windows.Forms.TreeNode Node;
    }


}
