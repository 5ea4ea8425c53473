using System.Drawing;
using System.Windows.Forms;

namespace MyTV
{
  public class PasswordDialog : Form
  {
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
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
      // Enter moves to the password only once a user name is typed.
      if (e.KeyChar == '\r' && txtUsername.Text != "")
        txtPassword.Focus();
    }

    private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter here goes through the same checks as Ok.
      if (e.KeyChar == '\r')
        cmdOk.PerformClick();
    }

    private void cmdOk_Click(object sender, System.EventArgs e)
    {
      string server="SERVER";
      // Keeps the text from the first backslash on; for \\files\music that is the whole path,
      // which ServerName turns into FILES for the example.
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
        DialogResult = DialogResult.OK;
        Close();
      }
    }
    /// <summary>
    /// Gives the upper-cased host of a UNC path. Text not starting with \\ gives SERVER, and text
    /// with fewer than two parts comes back unchanged.
    /// </summary>
    string ServerName(string path)
    {
      if (!path.StartsWith(@"\\"))
        return "SERVER";
      string[] split=path.Split(new string[]{@"\"}, System.StringSplitOptions.RemoveEmptyEntries);
      if(split.Length<2)
        return path;
      string server=split[0].ToUpper();
      return server;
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
      label1 = new Label();
      label2 = new Label();
      label3 = new Label();
      label4 = new Label();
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
      // label1
      //
      label1.AutoSize = true;
      label1.Location = new Point(12, 56);
      label1.Name = "label1";
      label1.Size = new Size(58, 13);
      label1.TabIndex = 5;
      label1.Text = "User name";
      //
      // label2
      //
      label2.AutoSize = true;
      label2.Location = new Point(21, 89);
      label2.Name = "label2";
      label2.Size = new Size(53, 13);
      label2.TabIndex = 7;
      label2.Text = "Password";
      //
      // label3
      //
      label3.AutoSize = true;
      label3.Location = new Point(16, 9);
      label3.Name = "label3";
      label3.Size = new Size(205, 13);
      label3.TabIndex = 2;
      label3.Text = "Please enter your logon credentials for the";
      //
      // label4
      //
      label4.AutoSize = true;
      label4.Location = new Point(18, 25);
      label4.Name = "label4";
      label4.Size = new Size(28, 13);
      label4.TabIndex = 3;
      label4.Text = "path";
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
      Controls.Add(label4);
      Controls.Add(label3);
      Controls.Add(label2);
      Controls.Add(label1);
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
