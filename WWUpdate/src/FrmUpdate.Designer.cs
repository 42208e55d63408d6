using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WWUpdate
{
  public partial class FrmUpdate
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
      var resources = new ComponentResourceManager(typeof(FrmUpdate));
      listView1 = new CustomListView();
      colFile = new ColumnHeader();
      colPercentage = new ColumnHeader();
      SuspendLayout();
      // 
      // listView1
      // 
      listView1.Columns.AddRange(new[] { colFile, colPercentage });
      listView1.Dock = DockStyle.Fill;
      listView1.FullRowSelect = true;
      listView1.GridLines = true;
      listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      listView1.HideSelection = false;
      listView1.Location = new Point(0, 0);
      listView1.Margin = new Padding(4);
      listView1.MultiSelect = false;
      listView1.Name = "listView1";
      listView1.Size = new Size(501, 211);
      listView1.TabIndex = 0;
      listView1.UseCompatibleStateImageBehavior = false;
      listView1.View = View.Details;
      // 
      // colFile
      // 
      colFile.Text = "File";
      colFile.Width = 398;
      // 
      // colPercentage
      // 
      colPercentage.Text = "Process";
      colPercentage.Width = 66;
      // 
      // frmUpdate
      // 
      AutoScaleDimensions = new SizeF(8F, 16F);
      AutoScaleMode = AutoScaleMode.None;
      ClientSize = new Size(501, 211);
      Controls.Add(listView1);
      DoubleBuffered = true;
      Icon = (Icon)resources.GetObject("$this.Icon");
      Margin = new Padding(4);
      MaximizeBox = false;
      Name = "FrmUpdate";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Update";
      Shown += frmUpdate_Load;
      ResumeLayout(false);
    }

    #endregion

    private CustomListView listView1;
    private ColumnHeader colFile;
    private ColumnHeader colPercentage;
  }
}
