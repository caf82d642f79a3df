// Stand-in for the Windows functions that the program calls (user32.dll, kernel32.dll and
// shell32.dll). This machine has no Windows, and P/Invoke into those libraries fails under Mono,
// so each function below does here what can be done without Windows:
// - hotkeys are kept in a table (no key can be heard; a test sends WM_HOTKEY itself),
// - a drive is an NTFS image file "X.img" in the folder named by the environment variable
//   DRIVE_IMAGES, opened read-only for "\\.\X:",
// - the shell's icons are blank 16x16 placeholders,
// - the shell's actions (ShellExecute, the properties dialog, the context menu) are traced
//   and report success; the shell itself is Windows' and is not rebuilt.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace NTFSearch
{
    /// <summary>
    /// windows.h's opaque window type: only pointers to it are handed around.
    /// </summary>
    public struct HWND__
    {
        public int unused;
    }

    public struct SHFILEINFO
    {
        public IntPtr hIcon;
    }

    public static class Module1
    {
        public class HotKey
        {
            public IntPtr Window;
            public int Id;
            public uint Modifiers;
            public uint Key;
        }

        /// <summary>
        /// The registered hotkeys, as Windows keeps them.
        /// </summary>
        public static readonly List<HotKey> HotKeys = new List<HotKey>();

        /// <summary>
        /// Returns 0 when the combination is already held by another id or window, else 1.
        /// </summary>
        public static unsafe int RegisterHotKey(HWND__* hWnd, int id, uint fsModifiers, uint vk)
        {
            lock (HotKeys)
            {
                foreach (HotKey h in HotKeys)
                {
                    if ((h.Modifiers == fsModifiers) && (h.Key == vk))
                    {
                        return ((h.Window == (IntPtr)hWnd) && (h.Id == id)) ? 1 : 0;
                    }
                }
                HotKeys.Add(new HotKey { Window = (IntPtr)hWnd, Id = id, Modifiers = fsModifiers, Key = vk });
                return 1;
            }
        }

        public static unsafe int UnregisterHotKey(HWND__* hWnd, int id)
        {
            lock (HotKeys)
            {
                return HotKeys.RemoveAll(h => (h.Window == (IntPtr)hWnd) && (h.Id == id)) > 0 ? 1 : 0;
            }
        }

        public static void Sleep(int dwMilliseconds)
        {
            Thread.Sleep(dwMilliseconds);
        }

        static string ImageFolder()
        {
            return Environment.GetEnvironmentVariable("DRIVE_IMAGES") ?? "";
        }

        /// <summary>
        /// Bit 0 stands for A: one bit for each file "X.img" in the DRIVE_IMAGES folder.
        /// </summary>
        public static uint GetLogicalDrives()
        {
            uint Mask = 0;
            if (Directory.Exists(ImageFolder()))
            {
                foreach (string f in Directory.GetFiles(ImageFolder(), "?.img"))
                {
                    char Letter = char.ToUpperInvariant(Path.GetFileName(f)[0]);
                    if ((Letter >= 'A') && (Letter <= 'Z'))
                    {
                        Mask |= 1u << (Letter - 'A');
                    }
                }
            }
            return Mask;
        }

        /// <summary>
        /// Opens the image of "\\.\X:" read-only; any other name, or a missing image, gives an
        /// invalid handle.
        /// </summary>
        public static SafeFileHandle CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile)
        {
            string Image = Path.Combine(ImageFolder(), lpFileName.Length == 6 ? lpFileName.Substring(4, 1) + ".img" : "");
            if (!lpFileName.StartsWith("\\\\.\\") || !File.Exists(Image))
            {
                return new SafeFileHandle(new IntPtr(-1), true);
            }
            FileStream fs = new FileStream(Image, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // The handle now belongs to the caller, who closes it with its own FileStream.
            GC.SuppressFinalize(fs);
            return fs.SafeFileHandle;
        }

        static readonly List<string> Libraries = new List<string>();

        /// <summary>
        /// The handle is the library's place in the table of loaded names, counted from 1.
        /// </summary>
        public static IntPtr LoadLibrary(string lpLibFileName)
        {
            lock (Libraries)
            {
                int i = Libraries.IndexOf(lpLibFileName.ToLowerInvariant());
                if (i < 0)
                {
                    Libraries.Add(lpLibFileName.ToLowerInvariant());
                    i = Libraries.Count - 1;
                }
                return new IntPtr(i + 1);
            }
        }

        /// <summary>
        /// Hands back a blank 16x16 icon for every path: the shell's art is not here.
        /// </summary>
        public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags)
        {
            using (Bitmap b = new Bitmap(16, 16))
            {
                psfi.hIcon = b.GetHicon();
            }
            return new IntPtr(1);
        }

        public static unsafe IntPtr ShellExecute(HWND__* hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd)
        {
            Trace.WriteLine("ShellExecute: " + lpOperation + " \"" + lpFile + "\" " + lpParameters);
            return new IntPtr(42);
        }

        public static unsafe bool SHObjectProperties(HWND__* hwnd, uint shopObjectType, string pszObjectName, string pszPropertyPage)
        {
            Trace.WriteLine("SHObjectProperties: \"" + pszObjectName + "\"");
            return true;
        }

        /// <summary>
        /// Stands for the shell's context menu of a file (IContextMenu: QueryContextMenu with the
        /// flags, the menu tracked at the point, the chosen command invoked).
        /// </summary>
        public static unsafe int ShowShellContextMenu(HWND__* hwnd, string pszPath, int x, int y, uint uFlags)
        {
            Trace.WriteLine("ShellContextMenu: \"" + pszPath + "\" at " + x + "," + y);
            return 1;
        }
    }
}
