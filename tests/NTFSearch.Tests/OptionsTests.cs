/*
 * Drives the options and registration dialogs through the main form's menu and checks what ends up
 * in SettingsClass, in the registered hotkey list and in the Run registry key. Each dialog test
 * starts from NewSettings and opens a MainForm. It sets Antwort to a handler that fills the dialog
 * and presses a button, then clicks the menu entry. The results are read back from a new
 * SettingsClass and from Module1.HotKeys filtered to the form's handle. The last two tests check
 * the autostart value and that a form started in the background stays hidden until WndProc gets a
 * message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static NTFSearch.Tests.Helfer;

namespace NTFSearch.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Keeps only entries whose Window is this form's handle and whose Id is 1, so callers can
        /// use Single() and fail when there is no such entry or more than one.
        /// </summary>
        static Module1.HotKey[] HotKeys(MainForm f)
        {
            return Module1.HotKeys.Where(h => (h.Window == f.Handle) && (h.Id == 1)).ToArray();
        }

        /// <summary>
        /// Every option gets a value that differs from the defaults asserted in the cancel test
        /// (AutoExpand 100 to 7, unticked to ticked, index 0 to 2, 'N' to F5), so a kept or a lost
        /// change shows up.
        /// </summary>
        static void ChangeOptions(Form d, string Knopf)
        {
            Get<NumericUpDown>(d, "numericAutoExpand").Value = 7;
            Get<CheckBox>(d, "checkPreload").Checked = true;
            Get<CheckBox>(d, "checkEnableRegex").Checked = true;
            Get<ComboBox>(d, "comboHotkeyModifier").SelectedIndex = 2;
            // Keys.F5 has the value 116, which the OK test expects both in HotkeyValue and as the
            // registered key.
            Get<ComboBox>(d, "comboHotkeyValue").SelectedItem = Keys.F5;
            Get<Button>(d, Knopf).PerformClick();
        }

        [Fact]
        public void OptionsOkKeepsTheValuesAndReplacesTheHotkey()
        {
            NewSettings();
            MainForm f = Start("C");
            // At start the registered modifier is 8. After OK it is 6, while the stored
            // HotkeyModifier is the combo index 2, so the stored and the registered values differ.
            Assert.Equal(8u, HotKeys(f).Single().Modifiers);
            Antwort = d => ChangeOptions(d, "okButton");
            Get<ToolStripMenuItem>(f, "optionenToolStripMenuItem").PerformClick();
            SettingsClass s = new SettingsClass();
            // Ticked checkboxes are stored as the integer 1.
            Assert.Equal(new[] { 7, 1, 1, 2, 116 }, new[] { s.AutoExpand, s.Preload, s.EnableRegex, s.HotkeyModifier, s.HotkeyValue });
            // Single() shows that the old hotkey was replaced and not joined by a second one.
            Module1.HotKey h = HotKeys(f).Single();
            Assert.Equal(new[] { 6u, 116u }, new[] { h.Modifiers, h.Key });
            f.Dispose();
        }

        [Fact]
        public void OptionsCancelChangesNothing()
        {
            NewSettings();
            MainForm f = Start("C");
            Antwort = d => ChangeOptions(d, "cancelButton");
            Get<ToolStripMenuItem>(f, "optionenToolStripMenuItem").PerformClick();
            SettingsClass s = new SettingsClass();
            // These are the values NewSettings leaves. The char 'N' converts to its code inside
            // the int array, so HotkeyValue holds a character code.
            Assert.Equal(new[] { 100, 0, 0, 0, 'N' }, new[] { s.AutoExpand, s.Preload, s.EnableRegex, s.HotkeyModifier, s.HotkeyValue });
            Assert.Equal('N', (char)HotKeys(f).Single().Key);
            f.Dispose();
        }

        [Fact]
        public void RegisterRefusesAMadeUpKeyAndTheProgramStaysUnregistered()
        {
            NewSettings();
            MainForm f = Start("C");
            bool Registerteil = false;
            Antwort = d =>
            {
                // Register is read while the dialog is open, proving that the register menu entry
                // opens the dialog with that property set.
                Registerteil = ((OptionsDialog)d).Register;
                Get<TextBox>(d, "textRegName").Text = "Erika Mustermann";
                // The key has the right shape but is not valid. The dialog must refuse it with the
                // message below and still save the entered name.
                Get<TextBox>(d, "textRegKey").Text = "ABCD-EFGH-IJKL-MNOP";
                Get<Button>(d, "okButton").PerformClick();
            };
            Get<ToolStripMenuItem>(f, "registrierenToolStripMenuItem").PerformClick();
            Assert.True(Registerteil);
            Assert.Contains("MessageBoxForm: Der Registrierungsschlüssel ist nicht gültig.", Dialoge);
            Assert.Equal("Erika Mustermann", new SettingsClass().RegName);
            f.Dispose();

            // A second start over the same settings shows the copy is still unregistered:
            // DecryptedInfo3 is 0, the welcome dialog returns, both menu entries are available,
            // and a seven-character query is still refused.
            f = Start();
            Assert.Equal(0, f.Settings.DecryptedInfo3);
            Assert.Contains(Dialoge, d => d.StartsWith("BegrüßungsDialog"));
            Assert.True(Get<ToolStripMenuItem>(f, "registrierenToolStripMenuItem").Available);
            Assert.True(Get<ToolStripMenuItem>(f, "nTFSucheKaufenToolStripMenuItem").Available);
            Search(f, "*.texts");
            Assert.Contains(Dialoge, d => d.Contains("nur Suchanfragen mit genau 6 Zeichen"));
            f.Dispose();
        }

        [Fact]
        public void LoadOnStartupWritesTheAutostartEntryWithTheFlag()
        {
            SettingsClass s = NewSettings();
            s.LoadOnStartup = 1;
            // Setting LoadOnStartup writes the Run value at once, as the quoted executable path
            // followed by /background. Setting it back to 0 removes the value, read again through
            // the same open key.
            using (RegistryKey Run = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                Assert.Equal("\"" + Application.ExecutablePath + "\" /background", Run.GetValue("NTFSearch"));
                s.LoadOnStartup = 0;
                Assert.Null(Run.GetValue("NTFSearch"));
            }
        }

        [Fact]
        public void StartedWithTheFlagTheWindowIsHiddenUntilTheHotkey()
        {
            NewSettings();
            // Pump(200) lets queued messages run, so a Show that came late would still make the
            // form visible.
            MainForm f = Start("C", LoadInBackground: true);
            Pump(200);
            Assert.False(f.Visible);
            TextBox Suche = Get<TextBox>(f, "searchBox");
            Suche.Text = "abc.de";
            // Handing WndProc message 786 with zero parameters must show the form and select all
            // six characters of the search text.
            Call(f, "WndProc", Message.Create(f.Handle, 786, IntPtr.Zero, IntPtr.Zero));
            Assert.True(f.Visible);
            Assert.Equal(6, Suche.SelectionLength);
            f.Dispose();
        }
    }
}
