using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NTFSearch.Tests
{
    /// <summary>
    /// Starts MainForm as Program does, on drive images copied from TEST_IMAGES (made by
    /// tests/make-images.sh), closes the modal dialogs that come up, and reaches the form's
    /// members by name.
    /// </summary>
    static class Helfer
    {
        /// <summary>
        /// The type names (and captions) of the modal dialogs closed since the last Start.
        /// </summary>
        public static List<string> Dialoge = new List<string>();
        static System.Windows.Forms.Timer Schliesser;

        /// <summary>
        /// Answers the next modal dialog instead of closing it.
        /// </summary>
        public static Action<Form> Antwort;

        /// <summary>
        /// Answers the file dialog that comes up next with Pfad (Mono's dialog: the name typed,
        /// then Save pressed).
        /// </summary>
        public static void AnswerFileDialog(FileDialog Dialog, string Pfad)
        {
            Antwort = d =>
            {
                Get<ComboBox>(Dialog, "fileNameComboBox").Text = Pfad;
                Get<Button>(Dialog, "openSaveButton").PerformClick();
            };
        }

        public static string Drives(string Letters)
        {
            string Ordner = Path.Combine(Path.GetTempPath(), "drives-" + Guid.NewGuid());
            Directory.CreateDirectory(Ordner);
            foreach (char c in Letters)
            {
                AddDrive(Ordner, c);
            }
            Environment.SetEnvironmentVariable("DRIVE_IMAGES", Ordner);
            return Ordner;
        }

        public static void AddDrive(string Ordner, char c)
        {
            File.Copy(Path.Combine(Environment.GetEnvironmentVariable("TEST_IMAGES"), c + ".img"), Path.Combine(Ordner, c + ".img"));
        }

        /// <summary>
        /// The settings of a new installation, with the update check off, and no hotkey held
        /// (Windows frees those of a closed window; the stand-in's table is cleared here).
        /// </summary>
        public static SettingsClass NewSettings()
        {
            Module1.HotKeys.Clear();
            Registry.CurrentUser.DeleteSubKeyTree("Software\\NTFSearch", false);
            SettingsClass s = new SettingsClass();
            s.OnlineUpdate = 0;
            return s;
        }

        /// <summary>
        /// Without Letters, on the drives of the last Drives call.
        /// </summary>
        public static MainForm Start(string Letters = null, bool LoadInBackground = false)
        {
            if (Letters != null) Drives(Letters);
            MainForm f = new MainForm();
            f.LoadInBackground = LoadInBackground;
            CloseDialogs();
            f.Show();
            Pump(() => Get<Button>(f, "buttonsearch").Enabled);
            return f;
        }

        /// <summary>
        /// Closes every modal dialog that comes up on this thread, and notes it in Dialoge.
        /// </summary>
        public static void CloseDialogs()
        {
            Dialoge.Clear();
            if (Schliesser != null) Schliesser.Dispose();
            Schliesser = new System.Windows.Forms.Timer();
            Schliesser.Interval = 50;
            Schliesser.Tick += (s, e) =>
            {
                foreach (Form d in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (d.Modal && d.Visible)
                    {
                        FieldInfo Text = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Dialoge.Add(d.GetType().Name + ": " + (Text != null ? Text.GetValue(d) : d.Text));
                        Action<Form> a = Antwort;
                        Antwort = null;
                        // Answered after this tick, so that a dialog it opens is seen by the next one
                        if (a != null) d.BeginInvoke(new Action(() => a(d))); else d.Close();
                    }
                }
            };
            Schliesser.Start();
        }

        static IEnumerable<Form> Cast(this FormCollection c)
        {
            foreach (Form f in c) yield return f;
        }

        public static void Pump(Func<bool> Bis)
        {
            DateTime Ende = DateTime.Now.AddSeconds(30);
            while (!Bis())
            {
                Assert.True(DateTime.Now < Ende, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Pump(int ms)
        {
            DateTime Ende = DateTime.Now.AddMilliseconds(ms);
            Pump(() => DateTime.Now > Ende);
        }

        /// <summary>
        /// Types the pattern, clicks Search and waits until LoadResult has run (or a refusal).
        /// </summary>
        public static void Search(MainForm f, string Muster)
        {
            Get<TextBox>(f, "searchBox").Text = Muster;
            Get<Button>(f, "buttonsearch").PerformClick();
            Pump(() => Get<Button>(f, "buttonsearch").Enabled && !Get<BackgroundWorker>(f, "SearchWorker").IsBusy);
        }

        /// <summary>
        /// The tree's nodes, one a line, indented by two spaces a level.
        /// </summary>
        public static string Tree(MainForm f)
        {
            StringBuilder sb = new StringBuilder();
            Tree(Get<TreeView>(f, "OutputTree").Nodes, "", sb);
            return sb.ToString();
        }

        static void Tree(TreeNodeCollection Nodes, string Einzug, StringBuilder sb)
        {
            foreach (TreeNode n in Nodes)
            {
                sb.Append(Einzug + n.Text + "\n");
                Tree(n.Nodes, Einzug + "  ", sb);
            }
        }

        public static T Get<T>(object o, string Name)
        {
            return (T)FindField(o, Name).GetValue(o);
        }

        static FieldInfo FindField(object o, string Name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
        }

        public static void Set(object o, string Name, object Wert)
        {
            FindField(o, Name).SetValue(o, Wert);
        }

        public static object Call(object o, string Name, params object[] Args)
        {
            return o.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, Args);
        }

        /// <summary>
        /// Collects what is traced while the action runs (the shell stand-in traces its calls).
        /// </summary>
        public static string Traced(Action a)
        {
            StringWriter w = new StringWriter();
            TextWriterTraceListener l = new TextWriterTraceListener(w);
            Trace.Listeners.Add(l);
            try
            {
                a();
            }
            finally
            {
                Trace.Listeners.Remove(l);
            }
            return w.ToString();
        }
    }
}
