using System;
using Microsoft.Win32;

namespace NTFSearch
{
    /// <summary>
    /// The settings, kept in the registry under HKEY_CURRENT_USER\Software\NTFSearch. Each
    /// property reads and writes the registry directly, so a value set here is there at the next
    /// start.
    /// </summary>
    public class SettingsClass
    {
        const string SchluesselPfad = "Software\\NTFSearch";
        const string AutostartPfad = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Start flag written into the autostart entry; Program.Main reads it into
        /// MainForm.LoadInBackground.
        /// </summary>
        public const string StartFlag = "/background";

        /// <summary>
        /// Stays 0: see DecryptRegKey.
        /// </summary>
        public int DecryptedInfo3;

        object Lesen(string Name, object Standard)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(SchluesselPfad))
            {
                return (k == null) ? Standard : k.GetValue(Name, Standard);
            }
        }

        void Schreiben(string Name, object Wert)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(SchluesselPfad))
            {
                k.SetValue(Name, Wert);
            }
        }

        int LeseInt(string Name, int Standard)
        {
            return Convert.ToInt32(Lesen(Name, Standard));
        }

        public int EnableRegex { get { return LeseInt("EnableRegex", 0); } set { Schreiben("EnableRegex", value); } }
        public int AutoExpand { get { return LeseInt("AutoExpand", 100); } set { Schreiben("AutoExpand", value); } }
        public int IconsToFiles { get { return LeseInt("IconsToFiles", 1); } set { Schreiben("IconsToFiles", value); } }
        public int ShowSimpleContextMenu { get { return LeseInt("ShowSimpleContextMenu", 1); } set { Schreiben("ShowSimpleContextMenu", value); } }
        public int HotkeyModifier { get { return LeseInt("HotkeyModifier", 0); } set { Schreiben("HotkeyModifier", value); } }
        public int HotkeyValue { get { return LeseInt("HotkeyValue", 'N'); } set { Schreiben("HotkeyValue", value); } }
        public int OnlineUpdate { get { return LeseInt("OnlineUpdate", 1); } set { Schreiben("OnlineUpdate", value); } }
        public int MinimizeToTray { get { return LeseInt("MinimizeToTray", 0); } set { Schreiben("MinimizeToTray", value); } }
        public int Preload { get { return LeseInt("Preload", 0); } set { Schreiben("Preload", value); } }
        public int OnlineUpdateAvailable { get { return LeseInt("OnlineUpdateAvailable", 0); } set { Schreiben("OnlineUpdateAvailable", value); } }
        public int RegSettings { get { return LeseInt("RegSettings", -1); } set { Schreiben("RegSettings", value); } }
        public string OnlineUpdateDesc { get { return (string)Lesen("OnlineUpdateDesc", ""); } set { Schreiben("OnlineUpdateDesc", value); } }
        public string OnlineUpdateLink { get { return (string)Lesen("OnlineUpdateLink", ""); } set { Schreiben("OnlineUpdateLink", value); } }

        /// <summary>
        /// Where the update check downloads its notice; a file:// or loopback address points it
        /// at this machine.
        /// </summary>
        public string OnlineUpdateURL { get { return (string)Lesen("OnlineUpdateURL", "http://www.vendor.example/link.php?id=ntfsearchupdate"); } set { Schreiben("OnlineUpdateURL", value); } }
        public string RegName { get { return (string)Lesen("RegName", ""); } set { Schreiben("RegName", value); } }
        public string RegKey { get { return (string)Lesen("RegKey", ""); } set { Schreiben("RegKey", value); } }

        /// <summary>
        /// Besides the setting, writes the autostart entry (the program's path and StartFlag)
        /// when set, and removes it when cleared.
        /// </summary>
        public int LoadOnStartup
        {
            get { return LeseInt("LoadOnStartup", 0); }
            set
            {
                Schreiben("LoadOnStartup", value);
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(AutostartPfad))
                {
                    if (value != 0)
                    {
                        k.SetValue("NTFSearch", "\"" + System.Windows.Forms.Application.ExecutablePath + "\" " + StartFlag);
                    }
                    else
                    {
                        k.DeleteValue("NTFSearch", false);
                    }
                }
            }
        }

        /// <summary>
        /// Whether the drive is searched; true until it is switched off.
        /// </summary>
        public bool this[string driveName]
        {
            get { return LeseInt("Drive " + driveName, 1) != 0; }
            set { Schreiben("Drive " + driveName, value ? 1 : 0); }
        }

        /// <summary>
        /// A fixed hash of the string (FNV-1a, 32 bits): the same string gives the same number on
        /// every start and machine.
        /// </summary>
        public uint MyHash(string Text)
        {
            uint h = 2166136261;
            foreach (char c in Text)
            {
                h = (h ^ c) * 16777619;
            }
            return h;
        }

        /// <summary>
        /// The licence check. The registered version is unlocked when the low four bits of
        /// DecryptedInfo3 equal 14. No key scheme is in this program's files and none is written
        /// here: the stored registration name and key are read and every one is refused, so
        /// DecryptedInfo3 stays 0 and the program stays unregistered. Returns whether the key
        /// was accepted.
        /// </summary>
        public bool DecryptRegKey()
        {
            string Name = RegName;
            string Key = RegKey;
            DecryptedInfo3 = 0;
            if ((Name.Length > 0) || (Key.Length > 0))
            {
                System.Diagnostics.Trace.WriteLine("Registrierung abgelehnt: " + Name);
            }
            return false;
        }
    }
}
