/*
 * Starts the Windows Forms application. On .NET 4 or later under Windows NT, it first preloads two
 * native libraries from the 2.0.50727 framework folder that matches the process bitness. It then
 * enables visual styles and runs FRM_main, passing the first command-line argument when one is
 * given.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melredor
{
    public class Program
    {
        [DllImport("kernel32", SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);
        [STAThread]
        public static void Main()
        {
            // Index 0 holds the executable path, so the user's first argument is Args[1].
            string[] Args = Environment.GetCommandLineArgs();
            Program.Test();
            // The J# libraries exist only on Windows; kernel32 is absent elsewhere (Mono on Linux).
            if (Environment.Version.Major >= 4 && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string text = "";
                // The folder is chosen by the process's bitness, not the operating system's
                // bitness.
                if (Environment.Is64BitProcess)
                {
                    text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "..\\Microsoft.NET\\Framework64\\v2.0.50727");
                }
                else
                {
                    text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "..\\Microsoft.NET\\Framework\\v2.0.50727");
                }
                // Resolves the ".." segment into an absolute folder path.
                text = Path.GetFullPath(text);
                // The returned handle is ignored, so a missing library does not stop startup.
                Program.LoadLibrary(Path.Combine(text, "vjslib.dll"));
                Program.LoadLibrary(Path.Combine(text, "vjsnativ.dll"));
            }
            Application.EnableVisualStyles();
            // Must run before any control is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            if (Args.Length > 1)
            {
                Application.Run(new FRM_main(Args[1]));
                return;
            }
            Application.Run(new FRM_main());
        }

        public static void Test()
        {
        }
    }
}
