/*
 * Starts the application only when the machine's manufacturer matches a fixed name. It checks
 * WMI's Win32_ComputerSystem class first and then an OEM-information registry value. If neither
 * matches, it shows an error message and exits without creating the window.
 */
using System;
using System.Windows.Forms;

using System.Management;
using Microsoft.Win32;

namespace LorlaFen
{
    static class Program
    {
        static string Manufacturer
        {
            get
            {
                ObjectQuery wmiQuery = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");

                using (ManagementObjectSearcher searchProcedure = new ManagementObjectSearcher(wmiQuery))
                {
                    // Returns the first instance's value; with no results the getter falls through
                    // to an empty string.
                    foreach (ManagementObject item in searchProcedure.Get())
                    {
                        return (item["Manufacturer"].ToString());
                    }
                }

                return (string.Empty);
            }
        }

        static string OEM
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\PCHealth\HelpSvc\OEMInfo"))
                {
                    // A missing key or value gives an empty string instead of an exception, so the
                    // comparison in Main simply fails.
                    if (key == null || key.GetValue("Manufacturer") == null) return (string.Empty);
                    return (key.GetValue("Manufacturer").ToString());
                }
            }
        }
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Case is ignored, and because of the short-circuit the registry is read only when the
            // WMI value doesn't match.
            if ((string.Compare(Manufacturer, "branonor", true) == 0) || (string.Compare(OEM, "branonor", true) == 0))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Main());
            }
            else
            {
                MessageBox.Show("LorlaFen will only run on Branonor Media Center systems.\r\n\r\nPlease contact Branonor support for further information.", "LorlaFen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
