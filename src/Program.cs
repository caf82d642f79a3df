using System;
using System.Windows.Forms;

namespace NTFSearch
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            MainForm Hauptfenster = new MainForm();
            Hauptfenster.LoadInBackground = Array.IndexOf(args, SettingsClass.StartFlag) >= 0;
            Application.Run(Hauptfenster);
        }
    }
}
