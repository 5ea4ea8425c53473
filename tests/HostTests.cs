/*
 * Tests the host program: that it refuses to start on this machine, which plug-in assemblies it
 * loads and how its main window switches between plug-in pages. Tests that need plug-ins copy the
 * assemblies of chosen types into a Plugins folder beside the host assembly and delete the folder
 * in finally, so no copy outlives its test. The assembly turns off parallel test runs, which this
 * shared folder relies on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorlaFen.Tests
{
    public class HostTests
    {
        /// <summary>
        /// Beside the assembly that declares Main, so the host under test and the tests share one
        /// folder.
        /// </summary>
        static readonly string PlugIns = Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "Plugins");

        /// <summary>
        /// Overwrites any copy already there; two types from one assembly copy the same file twice.
        /// </summary>
        static void LayOut(params System.Type[] plugIns)
        {
            Directory.CreateDirectory(PlugIns);
            foreach (System.Type type in plugIns)
                File.Copy(type.Assembly.Location, Path.Combine(PlugIns, Path.GetFileName(type.Assembly.Location)), true);
        }

        [Fact]
        public void StartOnThisMachineShowsTheRefusalAndNoMainWindow()
        {
            List<Form> forms = new List<Form>();
            // Runs the entry point with no arguments; Ui.Run closes and records each message box
            // and hands any other form to forms.Add, so an opened main window would appear in
            // forms.
            List<string> messages = Ui.Run(() => typeof(Main).Assembly.EntryPoint.Invoke(null, null), forms.Add);

            Assert.Equal(new[] { "LorlaFen will only run on Branonor Media Center systems.\r\n\r\nPlease contact Branonor support for further information." }, messages);
            Assert.Empty(forms);
        }

        [Fact]
        public void LoadPlugInsSkipsADllWithNoPage()
        {
            try
            {
                // typeof(Assert) puts the xUnit assembly into the folder as a DLL with no page in
                // it, so only the My TV page should come back.
                LayOut(typeof(MyTV.MyTVPage), typeof(Assert));
                Assert.Equal(new[] { "My TV" }, PlugIn.LoadPlugIns().Select(page => page.DisplayName));
            }
            finally
            {
                Directory.Delete(PlugIns, true);
            }
        }

        [Fact]
        public void MainWindowShowsOnePanelAtATime()
        {
            try
            {
                LayOut(typeof(MyDVDs.MyDVDsPage), typeof(MyTV.MyTVPage));
                using (Main main = new Main())
                {
                    main.Show();
                    // Sorting both buttons and panels by Name pairs the nth button with the nth
                    // panel, which the click and colour checks below depend on.
                    Button[] buttons = main.Controls.OfType<Button>().OrderBy(b => b.Name).ToArray();
                    Panel[] panels = main.Controls.OfType<Panel>().OrderBy(p => p.Name).ToArray();
                    Assert.Equal(new[] { "My DVDs", "My TV" }, buttons.Select(b => b.Text).OrderBy(text => text));
                    // At first only the first panel by name is shown.
                    Assert.Equal(new[] { true, false }, panels.Select(p => p.Visible));

                    // Clicking the second button should show only its panel, give the button that
                    // panel's colour and set the other button back to Transparent.
                    buttons[1].PerformClick();

                    Assert.Equal(new[] { false, true }, panels.Select(p => p.Visible));
                    Assert.Equal(panels[1].BackColor, buttons[1].BackColor);
                    Assert.Equal(System.Drawing.Color.Transparent, buttons[0].BackColor);
                }
            }
            finally
            {
                Directory.Delete(PlugIns, true);
            }
        }
    }
}
