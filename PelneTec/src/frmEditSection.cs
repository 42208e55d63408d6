/*
 * Shows the sections of a shared SectionCollection in a list and lets the user add, rename or
 * delete them, saving the whole collection with SaveListProductXml after each change. LoadSections
 * rebuilds the list from the collection and keeps each Section in its row's Tag, so the
 * double-click and delete handlers work on the collection's own objects. The add handler gives a
 * new Section a fresh Id and Order, then uses the same UpdateSection path as renaming, which opens
 * frmEditSectionName and applies the result only on OK. The SectionCollection property returns the
 * same collection the form was given, with these edits in place.
 */
using System;
using MimeNo.Models;
using System.Drawing;
using System.Windows.Forms;

namespace PelneTec
{
    public class frmEditSection : BaseForm
    {
        /// <summary>
        /// Indexed by number for message text; entry 65 is the warning shown when a section still
        /// has products.
        /// </summary>
        private Translations _trans;
        private NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Given by the caller and changed and saved in place; the add, update and delete paths use
        /// it without a null check, so it must be set before they run.
        /// </summary>
        private SectionCollection _sectionCollection;
        private System.ComponentModel.IContainer components;
        private ListView listSections;
        private ColumnHeader columnHeader1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripBtnDelete;
        private ToolStripSeparator toolStripSeparator1;

        public frmEditSection(Translations translations, SectionCollection sectionCollection)
        {
            InitializeComponent();
            _trans = translations;
            _sectionCollection = sectionCollection;
        }

        public SectionCollection SectionCollection
        {
            get
            {
                return _sectionCollection;
            }
        }

        private void frmEditSection_Load(object sender, EventArgs e)
        {
            LoadSections();
        }

        private void LoadSections()
        {
            // With no collection, the list stays as it is.
            if (_sectionCollection != null)
            {
                // Clearing first stops rows from being duplicated when this runs again after each
                // save.
                listSections.Items.Clear();
                foreach (Section section in _sectionCollection)
                {
                    ListViewItem item = new ListViewItem(section.Name);
                    // The row keeps the Section itself, so handlers reach the collection's object
                    // without searching by name.
                    item.Tag = section;
                    listSections.Items.Add(item);
                }
            }
        }

        
        private void listSections_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so index 0 is the only selected row.
            if(listSections.SelectedItems.Count > 0)
            {
                Section section = listSections.SelectedItems[0].Tag as Section;
                // false because the section is already in the collection, so it is only updated
                // through the Id match.
                UpdateSection(section, false);
            }
        }
        /// <summary>
        /// toAdd is true only for a section built by the add handler, which must be appended;
        /// otherwise s is expected to be in the collection already.
        /// </summary>
        private void UpdateSection(Section s, bool toAdd)
        {
            using (frmEditSectionName f = new frmEditSectionName(s))
            {
                // On cancel nothing is added or saved.
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    s = f.Section;
                    // Copies the edited name and image onto the entry with the same Id. A new
                    // section's Id matches nothing, so it is only added below.
                    foreach(Section sec in _sectionCollection)
                    {
                        if(sec.Id == s.Id)
                        {
                            sec.Name = s.Name;
                            sec.Image = s.Image;
                            break;
                        }
                    }
                    if (toAdd)
                    {
                        _sectionCollection.Add(s);
                        // Restores name order after the Id and Order sorts done by the add
                        // handler.
                        _sectionCollection.Sort(delegate (Section c1, Section c2) { return String.Compare(c1.Name, c2.Name, StringComparison.OrdinalIgnoreCase); });

                    }
                    
                    // Saves on every OK, even if nothing changed, then rebuilds the list so new or
                    // renamed rows show in the collection's current order.
                    _sectionCollection.SaveListProductXml();
                    LoadSections();
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Section s = new Section();
            s.Name = "New";
            s.Image = "no_photo.gif";
            // Sorting by Id descending puts the highest Id first, so the new Id is max + 1 (Ids 3,
            // 7, 5 give 8). With no section left, the new one gets Id 1 and Order 1.
            _sectionCollection.Sort(delegate (Section c1, Section c2) { return -c1.Id.CompareTo(c2.Id); });
            s.Id = _sectionCollection.Count > 0 ? _sectionCollection[0].Id + 1 : 1;

            // Re-sorting by Order descending gives Order = highest + 1, and Version is copied from
            // the section with the highest Order.
            _sectionCollection.Sort(delegate (Section c1, Section c2) { return -c1.Order.CompareTo(c2.Order); });
            s.Order = _sectionCollection.Count > 0 ? _sectionCollection[0].Order + 1 : 1;
            // Every new section gets this language, whatever the others use.
            s.Lang = "FR";
            s.Version = _sectionCollection.Count > 0 ? _sectionCollection[0].Version : null;
     
            // An empty product list means a new section can be deleted right away.
            s.Products = new ProductCollection();
            UpdateSection(s, true);
        }

        private void toolStripBtnDelete_Click(object sender, EventArgs e)
        {
            if(listSections.SelectedItems.Count > 0)
            {
                Section section = (Section)listSections.SelectedItems[0].Tag;
                // A section that still holds products cannot be deleted; a null product list
                // counts as empty.
                if(section.Products != null && section.Products.Count > 0)
                {
                    MessageBox.Show(this, _trans[65], "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The list row and the collection entry are removed together and saved at
                    // once, so no reload is needed.
                    listSections.Items.Remove(listSections.SelectedItems[0]);
                    _sectionCollection.Remove(section);
                    _sectionCollection.SaveListProductXml();
                }
            }
        }

        /// <summary>
        /// Frees the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; display text and sizes come from the form's resources. It hooks up the
        /// Load, DoubleClick and both toolbar Click handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSection));
            this.listSections = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripBtnDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listSections
            // 
            resources.ApplyResources(this.listSections, "listSections");
            this.listSections.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1});
            this.listSections.FullRowSelect = true;
            this.listSections.GridLines = true;
            this.listSections.HideSelection = false;
            this.listSections.MultiSelect = false;
            this.listSections.Name = "listSections";
            this.listSections.UseCompatibleStateImageBehavior = false;
            this.listSections.View = View.Details;
            this.listSections.DoubleClick += new EventHandler(this.listSections_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripBtnDelete,
            this.toolStripSeparator1});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = Properties.Resources.@add;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripBtnDelete
            // 
            resources.ApplyResources(this.toolStripBtnDelete, "toolStripBtnDelete");
            this.toolStripBtnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDelete.Image = Properties.Resources.trash;
            this.toolStripBtnDelete.Name = "toolStripBtnDelete";
            this.toolStripBtnDelete.Click += new EventHandler(this.toolStripBtnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // frmEditSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.listSections);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditSection";
            this.Load += new EventHandler(this.frmEditSection_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
