using System;

namespace NTFSearch
{
    class PrinterLine
    {
        public string Name;
        public int Depth;
        public FileItem Item;
        /// <summary>
        /// Index in MainForm.SystemImageList.
        /// </summary>
        public int Image;
    }


}
