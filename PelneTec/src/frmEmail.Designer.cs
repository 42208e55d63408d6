using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelneTec
{
  public partial class frmEmail
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      lblServer = new Label();
      txtServer = new TextBox();
      lblPort = new Label();
      txtPort = new TextBox();
      lblFrom = new Label();
      txtFrom = new TextBox();
      lblLogin = new Label();
      txtLogin = new TextBox();
      lblPassword = new Label();
      txtPassword = new TextBox();
      chkSsl = new CheckBox();
      btnOK = new Button();
      btnCancel = new Button();
      SuspendLayout();
      // 
      // lblServer
      // 
      lblServer.Location = new Point(12, 15);
      lblServer.Name = "lblServer";
      lblServer.Size = new Size(170, 20);
      lblServer.Text = "Serveur SMTP";
      // 
      // txtServer
      // 
      txtServer.Location = new Point(190, 12);
      txtServer.Name = "txtServer";
      txtServer.Size = new Size(220, 22);
      txtServer.TabIndex = 0;
      // 
      // lblPort
      // 
      lblPort.Location = new Point(12, 47);
      lblPort.Name = "lblPort";
      lblPort.Size = new Size(170, 20);
      lblPort.Text = "Port";
      // 
      // txtPort
      // 
      txtPort.Location = new Point(190, 44);
      txtPort.Name = "txtPort";
      txtPort.Size = new Size(220, 22);
      txtPort.TabIndex = 1;
      // 
      // lblFrom
      // 
      lblFrom.Location = new Point(12, 79);
      lblFrom.Name = "lblFrom";
      lblFrom.Size = new Size(170, 20);
      lblFrom.Text = "Adresse de l'expéditeur";
      // 
      // txtFrom
      // 
      txtFrom.Location = new Point(190, 76);
      txtFrom.Name = "txtFrom";
      txtFrom.Size = new Size(220, 22);
      txtFrom.TabIndex = 2;
      // 
      // lblLogin
      // 
      lblLogin.Location = new Point(12, 111);
      lblLogin.Name = "lblLogin";
      lblLogin.Size = new Size(170, 20);
      lblLogin.Text = "Utilisateur";
      // 
      // txtLogin
      // 
      txtLogin.Location = new Point(190, 108);
      txtLogin.Name = "txtLogin";
      txtLogin.Size = new Size(220, 22);
      txtLogin.TabIndex = 3;
      // 
      // lblPassword
      // 
      lblPassword.Location = new Point(12, 143);
      lblPassword.Name = "lblPassword";
      lblPassword.Size = new Size(170, 20);
      lblPassword.Text = "Mot de passe";
      // 
      // txtPassword
      // 
      txtPassword.Location = new Point(190, 140);
      txtPassword.Name = "txtPassword";
      txtPassword.Size = new Size(220, 22);
      txtPassword.TabIndex = 4;
      txtPassword.PasswordChar = '*';
      // 
      // chkSsl
      // 
      chkSsl.Location = new Point(190, 175);
      chkSsl.Name = "chkSsl";
      chkSsl.Size = new Size(220, 22);
      chkSsl.TabIndex = 5;
      chkSsl.Text = "SSL";
      // 
      // btnOK
      // 
      btnOK.Location = new Point(244, 209);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(80, 28);
      btnOK.TabIndex = 6;
      btnOK.Text = "OK";
      btnOK.Click += btnOK_Click;
      // 
      // btnCancel
      // 
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(330, 209);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(80, 28);
      btnCancel.TabIndex = 7;
      btnCancel.Text = "Annuler";
      // 
      // frmEmail
      // 
      AcceptButton = btnOK;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = btnCancel;
      ClientSize = new Size(425, 249);
      Controls.Add(lblServer);
      Controls.Add(txtServer);
      Controls.Add(lblPort);
      Controls.Add(txtPort);
      Controls.Add(lblFrom);
      Controls.Add(txtFrom);
      Controls.Add(lblLogin);
      Controls.Add(txtLogin);
      Controls.Add(lblPassword);
      Controls.Add(txtPassword);
      Controls.Add(chkSsl);
      Controls.Add(btnOK);
      Controls.Add(btnCancel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "frmEmail";
      StartPosition = FormStartPosition.CenterParent;
      Text = "E-mail";
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    private Label lblServer;
    private TextBox txtServer;
    private Label lblPort;
    private TextBox txtPort;
    private Label lblFrom;
    private TextBox txtFrom;
    private Label lblLogin;
    private TextBox txtLogin;
    private Label lblPassword;
    private TextBox txtPassword;
    private CheckBox chkSsl;
    private Button btnOK;
    private Button btnCancel;
  }
}
