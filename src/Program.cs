/*
 * Runs a WebDAV server registration wizard only when the first argument is exactly "license",
 * first hooking assembly resolution so the wizard assembly loads from the calling assembly's
 * folder, and shows any exception in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using ITHit.WebDAV.Server.Wizard5_8_3741_11;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the exit code is 1; any first argument other than "license" exits
            // with 0 and does nothing.
            if (args.Length < 1 )
            {
                return 1;
            }

            if (string.CompareOrdinal(args[0], "license") == 0)
            {
                try
                {
                    // This handler is added before RunRegWizard runs, so a failed load of the
                    // wizard assembly can fall back to it.
                    AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    RunRegWizard();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                return 0;
            }

            return 0;
        }

        static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Any requested name with this prefix, of any version, is loaded from the one fixed
            // file name; other names return null and stay unresolved.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                string file_name = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll");
                return Assembly.LoadFrom(file_name);
            }

            return null;
        }

        static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }
    }
}
