/*
 * Tests the network share logon dialog, the TV page and the settings class behind it, all against
 * a registry that the constructor empties first. Dialogs are shown modelessly so a test can type
 * and click in them, and Ui.Run gathers the message boxes that each click raises. The settings
 * tests write values, or set registry values directly, then check what reads back and which values
 * the registry holds afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MyTV;
using Xunit;

namespace LorlaFen.Tests
{
    public class MyTVTests
    {
        /// <summary>
        /// WatchedFolders falls back to this key's RecordPath value when the cleared registry holds
        /// it.
        /// </summary>
        const string Recording = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Service\Recording";
        /// <summary>
        /// Lies under the HidIr subtree that ClearSettings deletes; the code set and debounce tests
        /// read and write its values directly.
        /// </summary>
        const string Remote = @"SYSTEM\CurrentControlSet\Services\HidIr\Remotes\745a17a0-74d3-11d0-b6fe-00a0c90f57da";

        public MyTVTests()
        {
            // Deletes the Media Center subtrees of both hives and the HidIr subtree so every test
            // starts with its settings missing; it fails first unless MONO_REGISTRY_PATH is set.
            Ui.ClearSettings();
        }

        /// <summary>
        /// Shows the dialog modelessly with only its path filled, so the test can type and click
        /// while it stays open; the caller disposes it.
        /// </summary>
        static PasswordDialog Shown(string path)
        {
            PasswordDialog dialog = new PasswordDialog();
            dialog.Controls["txtPath"].Text = path;
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void PasswordDialogAcceptsOnlyServerAndUserName()
        {
            using (PasswordDialog dialog = Shown(@"\\files\music"))
            {
                Button ok = (Button)dialog.Controls["cmdOk"];
                // A blank user name is refused with a message, and the dialog stays open.
                Assert.Equal(new[] { "Username should not be blank" }, Ui.Run(ok.PerformClick));
                Assert.True(dialog.Visible);

                dialog.Controls["txtUsername"].Text = "John";
                // A name with no server part is refused; the message shows the share's server in
                // upper case before the name, so \\files\music and John give FILES\John.
                Assert.Contains(@"(e.g. FILES\John)", Ui.Run(ok.PerformClick)[0]);
                Assert.True(dialog.Visible);

                dialog.Controls["txtUsername"].Text = @"FILES\John";
                // A server and user name close the dialog with OK and no message.
                Assert.Empty(Ui.Run(ok.PerformClick));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.False(dialog.Visible);
            }
        }

        [Fact]
        public void PasswordDialogEnterKeys()
        {
            using (PasswordDialog dialog = Shown(@"\\files\music"))
            {
                Control username = dialog.Controls["txtUsername"], password = dialog.Controls["txtPassword"];
                username.Focus();
                // Enter in a blank user name field leaves the focus where it is, while Enter in
                // the password field runs the same check as OK.
                Ui.Press(username, '\r');
                Assert.False(password.Focused);
                Assert.Equal(new[] { "Username should not be blank" }, Ui.Run(() => Ui.Press(password, '\r')));

                username.Text = @"FILES\John";
                // Once the name is valid, Enter moves the focus on to the password field.
                Ui.Press(username, '\r');
                Assert.True(password.Focused);
                Assert.Empty(Ui.Run(() => Ui.Press(password, '\r')));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        /// <summary>
        /// Types folder and clicks Add; any PasswordDialog that opens must show the folder and is
        /// answered by answer, so a local folder needs no answer.
        /// </summary>
        static void Add(MyTVPage page, string folder, Action<PasswordDialog> answer = null)
        {
            page.Controls["txtFolder"].Text = folder;
            Ui.Run(((Button)page.Controls["cmdAdd"]).PerformClick, form =>
            {
                PasswordDialog dialog = form as PasswordDialog;
                if (dialog == null)
                    return;
                Assert.Equal(folder, dialog.Controls["lblNetworkShare"].Text);
                answer(dialog);
            });
        }

        [Fact]
        public void PageAddsWatchedFoldersAndNetworkSharesWithCredentials()
        {
            using (Form form = new Form())
            using (MyTVPage page = new MyTVPage())
            {
                form.Controls.Add(page);
                form.Show();
                Add(page, "/srv/tv");
                Add(page, @"\\files\tv", dialog =>
                {
                    dialog.Controls["txtUsername"].Text = @"FILES\John";
                    ((Button)dialog.Controls["cmdOk"]).PerformClick();
                });
                // Closing without OK leaves this share out of the settings.
                Add(page, @"\\other\tv", dialog => dialog.Close());

                Assert.Equal(new[] { "/srv/tv", @"\\files\tv" }, MceSettings.WatchedFolders);
                // The list is refilled from the settings after each add, so both hold the same
                // folders in the same order.
                Assert.Equal(MceSettings.WatchedFolders, ((ListBox)page.Controls["lstFolders"]).Items.Cast<string>());
            }
        }

        [Fact]
        public void MissingSettingsReadAsTheirFallbacks()
        {
            // Each missing value reads as its fallback: false, 0, 300 and black; ShowGallery has
            // none and throws.
            Assert.False(MceSettings.ShowCacheLocation);
            Assert.Equal(0, MceSettings.SkipAheadInterval);
            Assert.Equal(300, MceSettings.BackingFileDuration);
            Assert.Equal(Color.Black.ToArgb(), MceSettings.Photos_Background.ToArgb());
            Assert.Throws<Exception>(() => MceSettings.ShowGallery);
        }

        [Fact]
        public void WrittenSettingsReadBack()
        {
            MceSettings.ShowCacheLocation = true;
            MceSettings.BackingFileDuration = 600;
            MceSettings.Photos_Background = Color.White;
            MceSettings.ShowGallery = "Cover";

            Assert.True(MceSettings.ShowCacheLocation);
            Assert.Equal(600, MceSettings.BackingFileDuration);
            // White is 0xFFFFFFFF, which ToArgb returns as the signed int -1.
            Assert.Equal(-1, MceSettings.Photos_Background.ToArgb());
            Assert.Equal("Cover", MceSettings.ShowGallery);
        }

        [Fact]
        public void OnlyANonzeroCodeSetRemovesTheOtherSlots()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Remote))
                for (int slot = 1; slot <= 3; slot++)
                    key.SetValue("CodeSetNum" + slot, slot);

            // Writing zero only adds slot 0 beside the slots already set.
            MceSettings.CodeSetNum0 = 0;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Remote))
                Assert.Equal(new[] { "CodeSetNum0", "CodeSetNum1", "CodeSetNum2", "CodeSetNum3" }, Sorted(key.GetValueNames()));

            // A nonzero code removes slots 1 to 3, leaving only slot 0, which reads back as 7.
            MceSettings.CodeSetNum0 = 7;
            Assert.Equal(7, MceSettings.CodeSetNum0);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Remote))
                Assert.Equal(new[] { "CodeSetNum0" }, key.GetValueNames());
        }

        [Fact]
        public void DebounceIsTheRemoteDriversSetting()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Remote))
                key.SetValue("EnableDebounce", 1);
            // EnableDebounce is read from the remote key, where 1 reads as true and false is
            // stored as 0.
            Assert.True(MceSettings.Debounce);

            MceSettings.Debounce = false;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Remote))
                Assert.Equal(0, key.GetValue("EnableDebounce"));
        }

        [Fact]
        public void MarginsAreKeptWithTheirSavedFlagForTheUser()
        {
            // All five values land under the current user key that UserSettings gives for
            // MCE.PerUserSettings.
            MceSettings.marginSaved = true;
            MceSettings.marginTop = 12;
            MceSettings.marginBottom = 10;
            MceSettings.marginLeft = 8;
            MceSettings.marginRight = 6;

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(MceSettings.UserSettings("MCE.PerUserSettings")))
                Assert.Equal(new[] { "marginBottom", "marginLeft", "marginRight", "marginSaved", "marginTop" }, Sorted(key.GetValueNames()));
            Assert.Equal(12, MceSettings.marginTop);
        }

        [Fact]
        public void ShowTVMoviesIsTheOppositeOfHideTV()
        {
            // With HideTV missing, ShowTVMovies reads true; setting it false stores HideTV as 1.
            Assert.True(MceSettings.ShowTVMovies);

            MceSettings.ShowTVMovies = false;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Start Menu"))
                Assert.Equal(1, key.GetValue("HideTV"));
            Assert.False(MceSettings.ShowTVMovies);
        }

        static string[] Sorted(string[] names)
        {
            // Sorts in place and returns the same array, so value names compare in a fixed order.
            Array.Sort(names);
            return names;
        }

        [Fact]
        public void WatchedFoldersFallBackToRecordPathThenToNone()
        {
            // With nothing stored, the folders are an empty array; RecordPath alone gives a
            // one-folder list.
            Assert.Empty(MceSettings.WatchedFolders);

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Recording))
                key.SetValue("RecordPath", "/srv/recorded");
            Assert.Equal(new[] { "/srv/recorded" }, MceSettings.WatchedFolders);
        }
    }
}
