/*
 * Builds a page that lists the watched folders from MceSettings and appends the folder typed in
 * the text box. The list is filled once the page is built and refilled from the settings after
 * each add, so it shows what the settings read back rather than what was typed. A path that begins
 * with two backslashes is taken as a network share: a PasswordDialog for it is shown first, and
 * the folder is added only if that dialog ends with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorlaFen;

namespace MyTV
{
  /// <summary>
  /// The My TV page: lists the recorded TV watched folders and adds one, asking for logon
  /// credentials first where the folder is on a network share.
  /// </summary>
  public class MyTVPage : DalreNex
  {
    private ListBox lstFolders = new ListBox();
    private TextBox txtFolder = new TextBox();
    private Button cmdAdd = new Button();

    public MyTVPage()
    {
      DisplayName = "My TV";
      Description = "Chooses the folders that recorded TV is watched in";

      lstFolders.Name = "lstFolders";
      lstFolders.Dock = DockStyle.Fill;
      txtFolder.Name = "txtFolder";
      txtFolder.Dock = DockStyle.Bottom;
      cmdAdd.Name = "cmdAdd";
      cmdAdd.Text = "Add";
      cmdAdd.Dock = DockStyle.Bottom;
      cmdAdd.Click += new EventHandler(cmdAdd_Click);
      Controls.Add(lstFolders);
      Controls.Add(txtFolder);
      Controls.Add(cmdAdd);

      ShowFolders();
    }

    private void ShowFolders()
    {
      lstFolders.Items.Clear();
      lstFolders.Items.AddRange(MceSettings.WatchedFolders);
    }

    private void cmdAdd_Click(object sender, EventArgs e)
    {
      string path = txtFolder.Text;
      // Only the two leading backslashes decide this: \\files\tv asks for credentials, while
      // /srv/tv is added at once.
      if (path.StartsWith(@"\\"))
      {
        using (PasswordDialog dialog = new PasswordDialog())
        {
          dialog.lblNetworkShare.Text = path;
          dialog.txtPath.Text = path;
          // Closing or cancelling the dialog returns here, so neither the settings nor the list
          // change.
          if (dialog.ShowDialog() != DialogResult.OK)
            return;
        }
      }
      // WatchedFolders is an array, so a copy is extended and the whole array is assigned back;
      // that assignment is what changes the setting.
      List<string> folders = new List<string>(MceSettings.WatchedFolders);
      folders.Add(path);
      MceSettings.WatchedFolders = folders.ToArray();
      ShowFolders();
    }
  }
}
