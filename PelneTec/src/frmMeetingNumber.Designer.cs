using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelneTec
{
  public partial class frmMeetingNumber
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
      components = new Container();
      lblNumber = new Label();
      txtNumber = new TextBox();
      lblHour = new Label();
      txtHour = new TextBox();
      btnOK = new Button();
      btnCancel = new Button();
      errorProvider1 = new ErrorProvider(components);
      ((ISupportInitialize)errorProvider1).BeginInit();
      SuspendLayout();
      // 
      // lblNumber
      // 
      lblNumber.Location = new Point(12, 15);
      lblNumber.Name = "lblNumber";
      lblNumber.Size = new Size(130, 20);
      lblNumber.Text = "Numéro de réunion";
      // 
      // txtNumber
      // 
      txtNumber.Location = new Point(150, 12);
      txtNumber.Name = "txtNumber";
      txtNumber.Size = new Size(100, 22);
      txtNumber.TabIndex = 0;
      // 
      // lblHour
      // 
      lblHour.Location = new Point(12, 47);
      lblHour.Name = "lblHour";
      lblHour.Size = new Size(130, 20);
      lblHour.Text = "Heure de réunion";
      // 
      // txtHour
      // 
      txtHour.Location = new Point(150, 44);
      txtHour.Name = "txtHour";
      txtHour.Size = new Size(100, 22);
      txtHour.TabIndex = 1;
      // 
      // btnOK
      // 
      btnOK.Location = new Point(94, 80);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(80, 28);
      btnOK.TabIndex = 2;
      btnOK.Text = "OK";
      btnOK.Click += btnOK_Click;
      // 
      // btnCancel
      // 
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(180, 80);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(80, 28);
      btnCancel.TabIndex = 3;
      btnCancel.Text = "Annuler";
      // 
      // errorProvider1
      // 
      errorProvider1.ContainerControl = this;
      // 
      // frmMeetingNumber
      // 
      AcceptButton = btnOK;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = btnCancel;
      ClientSize = new Size(280, 120);
      Controls.Add(lblNumber);
      Controls.Add(txtNumber);
      Controls.Add(lblHour);
      Controls.Add(txtHour);
      Controls.Add(btnOK);
      Controls.Add(btnCancel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "frmMeetingNumber";
      StartPosition = FormStartPosition.CenterParent;
      Text = "Réunion";
      ((ISupportInitialize)errorProvider1).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    private Label lblNumber;
    private TextBox txtNumber;
    private Label lblHour;
    private TextBox txtHour;
    private Button btnOK;
    private Button btnCancel;
    private ErrorProvider errorProvider1;
  }
}
