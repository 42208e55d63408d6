/*
 * Opens each application form in turn and checks that it is usable as laid out: it has a title,
 * its visible children have a size, fit inside their parent and do not overlap, and its buttons
 * and image-only tool-strip items show something. The forms are built through factories, so each
 * one is created, shown, checked and disposed before the next is built. AssertLaidOut recurses
 * through containers for the layout rules, while Descendants flattens the whole control tree for
 * the button and tool-strip checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeNo;
using Xunit;

namespace PelneTec.Tests
{
    /// <summary>
    /// Every form reads its layout from its .resx: each opens with its controls inside it,
    /// visible and apart.
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// Only visible children are checked. Docked children are left out of the overlap check on
        /// both sides, because their bounds come from their dock rather than from fixed positions.
        /// </summary>
        private static void AssertLaidOut(Control parent)
        {
            var children = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
            foreach (var child in children)
            {
                Assert.True(child.Width > 0 && child.Height > 0, parent.Name + "." + child.Name + " has no size");
                // Bounds are in the parent's client coordinates, so they are compared with
                // ClientRectangle rather than with the parent's own Bounds.
                Assert.True(parent.ClientRectangle.Contains(child.Bounds), parent.Name + "." + child.Name + " lies outside " + child.Bounds);
                foreach (var other in children.Where(o => o != child && o.Dock == DockStyle.None && child.Dock == DockStyle.None))
                    Assert.False(child.Bounds.IntersectsWith(other.Bounds), parent.Name + ": " + child.Name + " overlaps " + other.Name);
                // && binds tighter than ||, so this reads as GroupBox, or Panel that is not a
                // FlowLayoutPanel.
                if (child is GroupBox || child is Panel && !(child is FlowLayoutPanel))
                    AssertLaidOut(child);
            }
        }

        [Fact]
        public void EachFormOpensLaidOut()
        {
            // The sections returned by Tool.Reset feed the factories below, so products such as
            // "COCA" and sections[0] come from that fresh catalogue.
            var sections = Tool.Reset();
            var translations = Tools.GetTranslations();
            Directory.CreateDirectory(Path.Combine(Tool.Folder, "Images", "Mini"));
            // These are factories rather than instances, so no form exists outside its using
            // block.
            var forms = new List<Func<Form>>
            {
                () => new frmEdit(sections.GetProduct("COCA"), sections, translations, false),
                () => new frmEdit(null, sections, translations, false),
                () => new FrmPicLibrary(),
                () => new frmEditSection(translations, sections),
                () => new frmEditSectionName(sections[0]),
                () => new frmStockPerDefault(sections),
                () => { Tool.NextSecond(); return new frmOrder(sections, translations); },
                () => new frmPay("12,50"),
                () => new frmProducts(sections, translations, false),
                () => new frmRegister(new CheckLicense(), translations),
                () => new frmReport(TypeReport.Order, sections, translations),
                () => new frmMeetingNumber(),
                () => new frmEmail()
            };

            foreach (var create in forms)
            {
                using (var form = create())
                {
                    // Show creates the window handle and applies the layout before any title or
                    // bounds are read.
                    form.Show();
                    Assert.False(string.IsNullOrEmpty(form.Text), form.Name + " has no title");
                    AssertLaidOut(form);
                    Assert.All(Descendants(form).OfType<ButtonBase>(),
                        b => Assert.True(b.Text != "" || b.Image != null, form.Name + "." + b.Name + " shows nothing"));
                    // Only items that display just an image must have one; items that show text
                    // are not checked here.
                    Assert.All(Descendants(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Where(i => i.DisplayStyle == ToolStripItemDisplayStyle.Image),
                        i => Assert.True(i.Image != null, form.Name + "." + i.Name + " shows nothing"));
                }
            }

            // FrmUpdate is only checked for having an Icon, not for its layout.
            using (var update = new WWUpdate.FrmUpdate(null))
                Assert.NotNull(update.Icon);
        }

        /// <summary>
        /// Yields each control before its own children, depth first, at every level.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
