/*
 * Runs a license registration wizard when the first command-line argument is exactly "license".
 * Main hooks assembly resolution so the wizard library loads from the program's folder, sets up
 * Windows Forms, then starts the wizard, showing any exception in a message box. Other arguments
 * return 0 with no action; no arguments return 1.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using ITHit.WebDAV.Server.Wizard5_5_3491_12;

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
            if (args.Length < 1)
            {
                return 1;
            }

            // The ordinal comparison is case-sensitive, so "License" does nothing.
            if (string.CompareOrdinal(args[0], "license") == 0)
            {
                try
                {
                    // The handler must be attached before RunRegWizard is called, since that
                    // method is what needs the wizard assembly.
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    RunRegWizard();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }

                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Loads ITHit.WebDAV.Server.Wizard.dll
        /// </summary>
        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                // The file name carries no version, so every requested name with this prefix
                // resolves to this one file.
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll"));
            }

            // Returning null leaves other assembly names to normal resolution.
            return null;
        }

        /// <summary>
        /// Runs ITHit WebDAV Server registration wizard, that allows entering/changing license key.
        /// </summary>
        private static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }
    }
}
