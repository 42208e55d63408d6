using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MimeNo.Models;

namespace PelneTec.Tests
{
    /// <summary>
    /// What the tests share: a clean program folder with a known catalogue, access to the forms'
    /// private members, and answers to the modal dialogs the program opens.
    /// </summary>
    public static class Tool
    {
        /// <summary>
        /// The tests run in the programs' folder (run.sh starts them there), as the programs do.
        /// </summary>
        public static string Folder
        {
            get { return Application.StartupPath; }
        }

        /// <summary>
        /// Removes what earlier tests wrote, starts a new trial and writes the test catalogue.
        /// </summary>
        public static SectionCollection Reset()
        {
            Environment.CurrentDirectory = Folder;
            foreach (var dir in new[] { "Orders", "Receipts", "Backup", "Images/Mini", "Updates" })
            {
                if (Directory.Exists(Path.Combine(Folder, dir)))
                    Directory.Delete(Path.Combine(Folder, dir), true);
            }
            foreach (var file in Directory.GetFiles(Folder, "*.pdf").Concat(Directory.GetFiles(Folder, "*.txt")))
                File.Delete(file);
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\SystemWWS", false);
            Properties.Settings.Default.Language = "fr-BE";
            Properties.Settings.Default.MeetingNumber = "1";
            Properties.Settings.Default.MeetingHour = "0";
            Properties.Settings.Default.SMTPSERVER = "";
            Properties.Settings.Default.EMAILSSL = false;
            return Catalogue();
        }

        /// <summary>
        /// Two sections: drinks (a can, water, a pack linked to three cans) and snacks (crisps on
        /// promo, a special cake).
        /// </summary>
        public static SectionCollection Catalogue()
        {
            var sections = new SectionCollection
            {
                new Section { Id = 1, Name = "Boissons", Lang = "FR", Order = 1, Image = "no_photo.gif", Products = new ProductCollection() },
                new Section { Id = 2, Name = "Snacks", Lang = "FR", Order = 2, Image = "no_photo.gif", Products = new ProductCollection() }
            };
            sections.Add(new Product { Code = "COCA", Name = "Coca", Price = 2, SectionId = 1, Stock = 10, StockReal = 20, BarCode = "5449000000996" });
            sections.Add(new Product { Code = "EAU", Name = "Eau", Price = 1.5, SectionId = 1, Stock = 10, StockReal = 20 });
            sections.Add(new Product { Code = "PACK", Name = "Pack Coca", Price = 5, SectionId = 1, LinkStock = new[] { "COCA", "COCA", "COCA" }.ToList() });
            sections.Add(new Product { Code = "CHIPS", Name = "Chips", Price = 1, PromoPrice = 0.8, IsPromo = true, SectionId = 2, Stock = 10, StockReal = 20 });
            sections.Add(new Product { Code = "GATEAU", Name = "Gâteau", Price = 3, SectionId = 2, Stock = 5, StockReal = 5, IsSpecial = true });
            sections.SaveListProductXml();
            return sections;
        }

        /// <summary>
        /// Starts the main window as Program does, going on with the trial.
        /// </summary>
        public static FrmMain StartMain()
        {
            using (OnDialog<frmRegister>(f => Click(f, "btnContinue")))
            {
                var main = new FrmMain(false);
                main.Show();
                return main;
            }
        }

        /// <summary>
        /// A backup's temporary folder is named after the second, so two backups need two.
        /// </summary>
        public static void NextSecond()
        {
            System.Threading.Thread.Sleep(1000 - DateTime.Now.Millisecond);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
        }

        /// <summary>
        /// Answers the next dialog of type T that opens: act runs on it and must close it.
        /// </summary>
        public static IDisposable OnDialog<T>(Action<T> act) where T : Form
        {
            return OnDialog(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Answers the next message box with the given button; its text is kept in Said.
        /// </summary>
        public static IDisposable OnMessage(DialogResult answer = DialogResult.OK)
        {
            Said = null;
            return OnDialog(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Said = Field<string>(f, "msgbox_text");
                f.DialogResult = answer;
            });
        }

        public static string Said { get; private set; }

        /// <summary>
        /// Answers the next file dialog (Mono's own window) as a user does: types the file's path
        /// and clicks Open (or Save).
        /// </summary>
        public static IDisposable OnFileDialog(string file)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            return OnDialog(f => f.GetType().Name == "DialogForm", f =>
            {
                var dialog = f.GetType().GetField("owner", flags).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            });
        }

        private static IDisposable OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f) && !before.Contains(f));
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }
    }
}
