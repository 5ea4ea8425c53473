using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorlaFen.Tests
{
    static class Ui
    {
        /// <summary>
        /// Runs action while a Forms timer closes each message box that opens, and hands every
        /// other form to onForm once. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> onForm = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!seen.Add(form))
                            continue;
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.Close();
                        }
                        else if (onForm != null)
                            form.BeginInvoke(onForm, form);   // outside the tick, so that the timer ticks on in its message boxes
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        public static void Press(Control control, char key)
        {
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyPressEventArgs(key) });
        }

        /// <summary>Fails a test that would change the machine's own registry or home.</summary>
        public static void RequireOwnRegistryAndHome()
        {
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")),
                "Run the tests with the README's command, which gives them their own HOME and registry");
        }

        /// <summary>Removes the Media Center settings from the test run's own registry.</summary>
        public static void ClearSettings()
        {
            RequireOwnRegistryAndHome();
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\HidIr", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center", false);
        }
    }
}
