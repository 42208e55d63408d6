/*
 * Loads Translation.xml from the application's startup folder into a DataSet, reading its schema
 * too, and turns each row of the first table into a Translation with an id, language and text.
 * Translations is a list of these entries. It has two indexers that find text by id and a language
 * code, keeping only the part before the first hyphen and ignoring case. The one-argument indexer
 * takes the code from the Language setting.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NLog;

namespace PelneTec
{
    public static class Tools
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public static Translations GetTranslations()
        {
            var result = new Translations();
            var set = new DataSet("Data");
            // ReadSchema makes the file's own schema set the column types that the casts below
            // rely on.
            set.ReadXml(Path.Combine(Application.StartupPath, "Translation.xml"), XmlReadMode.ReadSchema);
            // With no table or no rows, an empty list is returned.
            if (set.Tables.Count > 0 && set.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow item in set.Tables[0].Rows)
                {
                    var t = new Translation
                    {
                        Id = (Int32) item["Id"],
                        Lang = (String) item["Lang"],
                        Text = (string) item["Text"]
                    };
                    result.Add(t);
                }
            }
            set.Dispose();
            return result;
        }
    }

    public class Translations : System.Collections.Generic.List<Translation>
    {
        public string this[int id, string lang]
        {
            get
            {
                // For example, "en-US" becomes "en", and "de" stays "de".
                string lg = lang.Substring(0, lang.IndexOf('-') == -1 ? lang.Length : lang.IndexOf('-'));
                foreach (var item in this)
                {
                    // When ids and languages repeat, the first matching entry in list order wins.
                    if (item.Id == id && string.Compare(item.Lang, lg, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return item.Text;
                    }
                }
                // No match gives null rather than a fallback language.
                return null;
            }
        }

        public string this[int id]
        {
            get
            {
                string lg = PelneTec.Properties.Settings.Default.Language;
                string lng = lg.Substring(0, lg.IndexOf('-') == -1 ? lg.Length : lg.IndexOf('-'));
                foreach (var item in this)
                {
                    if (item.Id == id && string.Compare(item.Lang, lng, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return item.Text;
                    }
                }
                return null;
            }
        }

    }

    public class Translation
    {
        public string Text { get; set; }
        public Int32 Id { get; set; }
        public String Lang { get; set; }
    }
}
