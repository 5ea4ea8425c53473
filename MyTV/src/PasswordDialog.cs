/*
 * Collects a username and a masked password in a fixed-size WinForms dialog. Pressing Enter moves
 * from username to password and then triggers Ok. Ok closes with DialogResult.OK only when the
 * username contains a backslash. Otherwise it shows an error whose example uses a server name
 * taken from the hidden txtPath box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyTV
{
  public class PasswordDialog : Form
  {
    private Label lblUsername;
    private Label lblPassword;
    private Label lblPrompt;
    private Label lblPath;
    private Button cmdOk;
    private Button cmdCancel;
    internal TextBox txtUsername;
    internal TextBox txtPassword;
    internal Label lblNetworkShare;
    internal TextBox txtPath;
    private System.ComponentModel.IContainer components = null;

    public PasswordDialog()
    {
      InitializeComponent();
    }

    private void txtUsername_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter in an empty username box does nothing.
      if (e.KeyChar == '\r' && txtUsername.Text != "")
        txtPassword.Focus();
    }

    private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
        cmdOk.PerformClick();
    }

    private void cmdOk_Click(object sender, System.EventArgs e)
    {
      string server="SERVER";
      // For a path like \\host\share, the text from the first backslash is kept, so ServerName
      // receives \\host\share and yields HOST.
      if (!(txtPath.Text.IndexOf(@"\") < 0))
        server = txtPath.Text.Substring(txtPath.Text.IndexOf(@"\"));
      if (txtUsername.Text == "")
        MessageBox.Show("Username should not be blank", "ERROR",
          MessageBoxButtons.OK, MessageBoxIcon.Hand);
      else if (txtUsername.Text.IndexOf(@"\") < 0)
        MessageBox.Show(
          string.Format(@"Username should be in the form SERVER\Username where usually SERVER is the name of the server you are connecting to (e.g. {0}\John)",ServerName(server)),
          "ERROR",
          MessageBoxButtons.OK, MessageBoxIcon.Hand);
      else
      {
        // Cancel needs no handler, because its own DialogResult property closes the form.
        DialogResult = DialogResult.OK;
        Close();
      }
    }
    string ServerName(string path)
    {
      // A path such as \x, cut from C:\x, gives SERVER.
      if (!path.StartsWith(@"\\"))
        return "SERVER";
      string[] split=path.Split(new string[]{@"\"}, System.StringSplitOptions.RemoveEmptyEntries);
      // Only \\host yields one segment, so the path is returned unchanged.
      if(split.Length<2)
        return path;
      return split[0].ToUpper();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      txtUsername = new TextBox();
      txtPassword = new TextBox();
      lblUsername = new Label();
      lblPassword = new Label();
      lblPrompt = new Label();
      lblPath = new Label();
      cmdOk = new Button();
      cmdCancel = new Button();
      lblNetworkShare = new Label();
      txtPath = new TextBox();
      SuspendLayout();
      //
      // txtUsername
      //
      txtUsername.Location = new Point(76, 53);
      txtUsername.Name = "txtUsername";
      txtUsername.Size = new Size(147, 20);
      txtUsername.TabIndex = 6;
      txtUsername.KeyPress += new KeyPressEventHandler(txtUsername_KeyPress);
      //
      // txtPassword
      //
      txtPassword.Location = new Point(76, 86);
      txtPassword.Name = "txtPassword";
      txtPassword.Size = new Size(147, 20);
      txtPassword.TabIndex = 8;
      txtPassword.UseSystemPasswordChar = true;
      txtPassword.KeyPress += new KeyPressEventHandler(txtPassword_KeyPress);
      //
      // lblUsername
      //
      lblUsername.AutoSize = true;
      lblUsername.Location = new Point(12, 56);
      lblUsername.Name = "lblUsername";
      lblUsername.Size = new Size(58, 13);
      lblUsername.TabIndex = 5;
      lblUsername.Text = "User name";
      //
      // lblPassword
      //
      lblPassword.AutoSize = true;
      lblPassword.Location = new Point(21, 89);
      lblPassword.Name = "lblPassword";
      lblPassword.Size = new Size(53, 13);
      lblPassword.TabIndex = 7;
      lblPassword.Text = "Password";
      //
      // lblPrompt
      //
      lblPrompt.AutoSize = true;
      lblPrompt.Location = new Point(16, 9);
      lblPrompt.Name = "lblPrompt";
      lblPrompt.Size = new Size(205, 13);
      lblPrompt.TabIndex = 2;
      lblPrompt.Text = "Please enter your logon credentials for the";
      //
      // lblPath
      //
      lblPath.AutoSize = true;
      lblPath.Location = new Point(18, 25);
      lblPath.Name = "lblPath";
      lblPath.Size = new Size(28, 13);
      lblPath.TabIndex = 3;
      lblPath.Text = "path";
      //
      // cmdOk
      //
      cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      cmdOk.Location = new Point(73, 124);
      cmdOk.Name = "cmdOk";
      cmdOk.Size = new Size(75, 23);
      cmdOk.TabIndex = 0;
      cmdOk.Text = "Ok";
      cmdOk.UseVisualStyleBackColor = true;
      cmdOk.Click += new System.EventHandler(cmdOk_Click);
      //
      // cmdCancel
      //
      cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      cmdCancel.DialogResult = DialogResult.Cancel;
      cmdCancel.Location = new Point(154, 124);
      cmdCancel.Name = "cmdCancel";
      cmdCancel.Size = new Size(75, 23);
      cmdCancel.TabIndex = 1;
      cmdCancel.Text = "Cancel";
      cmdCancel.UseVisualStyleBackColor = true;
      //
      // lblNetworkShare
      //
      lblNetworkShare.AutoEllipsis = true;
      lblNetworkShare.Location = new Point(42, 25);
      lblNetworkShare.Name = "lblNetworkShare";
      lblNetworkShare.Size = new Size(179, 13);
      lblNetworkShare.TabIndex = 4;
      lblNetworkShare.Text = "<network share>";
      //
      // txtPath
      //
      txtPath.Location = new Point(19, 126);
      txtPath.Name = "txtPath";
      txtPath.Size = new Size(43, 20);
      txtPath.TabIndex = 9;
      txtPath.Visible = false;
      //
      // PasswordDialog
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(241, 159);
      Controls.Add(txtPath);
      Controls.Add(lblNetworkShare);
      Controls.Add(cmdCancel);
      Controls.Add(cmdOk);
      Controls.Add(lblPath);
      Controls.Add(lblPrompt);
      Controls.Add(lblPassword);
      Controls.Add(lblUsername);
      Controls.Add(txtPassword);
      Controls.Add(txtUsername);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = "PasswordDialog";
      Text = "Enter Password";
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
