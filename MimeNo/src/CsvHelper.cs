/*
 * Moves data between DataTables and delimited text. ToDataTable builds a table from object
 * properties. ExportDataToCsv writes a table as fully quoted CSV. ReadCsv parses a file line by
 * line with SplitLine and RemoveQuote, and DetectSeparator guesses the delimiter by counting
 * candidate characters outside quoted values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MimeNo
{
    public class CsvHelper
    {
        private string _csv;
        private List<string[]> parsedData;
        private char separator = ';';
        /// <summary>
        /// One column per property of T, with nullable types unwrapped because DataTable columns
        /// cannot be Nullable&lt;T&gt;. Null property values are stored as DBNull.
        /// </summary>
        public static DataTable ToDataTable<T>(IEnumerable<T> data)
        {
            PropertyDescriptorCollection props =
                TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in props)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in props)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// An empty table yields an empty string, with no header line. Every field is wrapped in
        /// quotes and followed by the separator, and the last separator on each line is then
        /// removed.
        /// </summary>
        public static string ExportDataToCsv(DataTable table, string separator)
        {
            StringBuilder str = new StringBuilder();

            //*** Add heading
            if (table.Rows.Count > 0)
            {
                foreach (DataColumn col in table.Columns)
                {
                    str.Append("\"");
                    str.Append(col.ColumnName);
                    str.Append("\"");
                    str.Append(separator);
                }

                if (str.Length > 1)
                {
                    str = str.Remove(str.Length - 1, 1);
                }

                str.Append(Environment.NewLine);

                foreach (DataRow dr in table.Rows)
                {
                    foreach (DataColumn col in table.Columns)
                    {
                        str.Append("\"");

                        // A value that is only a quote character, or only the HTML entity for one
                        // or two quotes with spaces ignored, is written as an empty quoted field.
                        if ((dr[col.ColumnName].ToString() != "&quot;") &&
                            (dr[col.ColumnName].ToString() != "\"") &&
                            (dr[col.ColumnName].ToString().Replace(" ", "") != "&quot;&quot;") &&
                            (dr[col.ColumnName].ToString().Replace(" ", "") != "\""))
                        {
                            // In columns whose name contains "date" in any case, a value that
                            // parses as a date is rewritten as "yyyy/MM/dd HH:mm:ss"; an
                            // unparseable value is written unchanged.
                            if ((dr[col.ColumnName] != DBNull.Value) &&
                                (col.ColumnName.IndexOf("date", StringComparison.OrdinalIgnoreCase) != -1))
                            {
                                DateTime d;
                                if (DateTime.TryParse(dr[col.ColumnName].ToString(), out d))
                                {
                                    str.Append(d.ToString("yyyy/MM/dd HH:mm:ss"));
                                }
                                else
                                {
                                    str.Append(dr[col.ColumnName]);
                                }
                            }
                            else
                            {
                                // A value with a leading zero or one that parses as a whole number
                                // is written behind an equals sign, so 00123 becomes ""="00123".
                                // Any other value has its line breaks turned into spaces, so each
                                // record stays on one line.
                                if ((dr[col.ColumnName] != DBNull.Value) &&
                                    (dr[col.ColumnName].ToString().StartsWith("0") || long.TryParse(dr[col.ColumnName].ToString(), out _)))
                                {
                                    //Numbers like 006542135432656 will be exported wrongly with Excel, we must prevent this!
                                    str.Append("\"=\"");
                                    str.Append(dr[col.ColumnName]);
                                }
                                else
                                {
                                    // A quote inside the value is doubled, so the field stays quoted as a whole.
                                    str.Append(Regex.Replace(Convert.ToString(dr[col.ColumnName]), @"(\r\n|\r|\n)", " ").Replace("\"", "\"\""));
                                }
                            }
                        }

                        str.Append("\"");
                        str.Append(separator);
                    }

                    if (str.Length > 1)
                    {
                        str = str.Remove(str.Length - 1, 1);
                    }

                    str.Append(Environment.NewLine);
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// Trims the value, and if it is wrapped in quotes removes the first quote and all trailing
        /// quotes. For example, "abc" becomes abc and "a"" becomes a; quotes in the middle stay.
        /// </summary>
        private static string RemoveQuote(string value)
        {
            string rv = value.Trim();
            if (rv.StartsWith("\"") && rv.EndsWith("\""))
            {
                Regex r = new Regex("\"");
                rv = r.Replace(rv, "", 1);
                rv = rv.TrimEnd('"');
            }

            return rv;
        }

        public static DataTable ReadCsv(string fileName, char separator = ';')
        {
            DataTable dataTable = new DataTable("Data");
            if (fileName != null)
            {
                UTF8Encoding encoding = new UTF8Encoding(false); // UTF-8 encoding without BOM

                FileInfo fi = new FileInfo(fileName);
                if (fi.Extension.Equals(".csv", StringComparison.CurrentCultureIgnoreCase) ||
                    fi.Extension.Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                {
                    using (StreamReader sr = new StreamReader(fileName, encoding))
                    {
                        int lineNumber = 1;

                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            try
                            {
                                if (lineNumber == 1)
                                {
                                    foreach (var str in SplitLine(line, separator.ToString()))
                                    {
                                        var cleaned = RemoveQuote(str);
                                        dataTable.Columns.Add(cleaned);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(line.Trim()))
                                    {
                                        var data = SplitLine(line, separator.ToString());
                                        var row = dataTable.NewRow();
                                        int columnNumber = 0;
                                        foreach (var str in data)
                                        {
                                            var cleaned = RemoveQuote(str);
                                            row[columnNumber++] = cleaned;
                                        }

                                        dataTable.Rows.Add(row);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Error import file, line " + lineNumber + " has crashed: " + ex.Message);
                            }

                            lineNumber++;
                        }
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Returns null for a null or empty line. A line starting with a quote is split only at
        /// separators followed by an even number of quotes, any spaces after a separator are
        /// absorbed, and every quote is then deleted. For example, "a;b";c gives a;b and c. Other
        /// lines are split at every separator.
        /// </summary>
        public static string[] SplitLine(string line, string separator)
        {
            string[] rv = null;
            if (!string.IsNullOrEmpty(line))
            {
                var s = line.Trim();
                if (s.StartsWith("\""))
                {
                    // Splits only at separators outside quotes (an even number of quotes follows),
                    // so unquoted fields are split off too.
                    string[] fields = Regex.Split(s, Regex.Escape(separator) + "\\s*(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                    rv = new string[fields.Length];
                    for (int i = 0; i < fields.Length; i++)
                    {
                        rv[i] = Regex.Replace(fields[i], "\"", "");
                    }
                }
                else
                {
                    rv = Regex.Split(s, Regex.Escape(separator));
                }
            }

            return rv;
        }

        /// <summary>
        /// Reads characters until rowCount line ends outside quotes or the end of the file,
        /// counting each candidate separator found outside quoted values. Returns the most frequent
        /// one, or the earliest in the list on a tie, and '\0' when none occurs. An empty
        /// separators list makes Max throw.
        /// </summary>
        public static char DetectSeparator(string csvFileName, int rowCount, IList<char> separators)
        {
            IList<int> separatorsCount = new int[separators.Count];
            using (var reader = new StreamReader(csvFileName))
            {
                int cursor;
                int rows = 0;
                bool quoted = false;
                bool firstChar = true;

                while (rows < rowCount)
                {
                    cursor = reader.Read();

                    switch (cursor)
                    {
                        case '"':
                            // A quote opens quoting only at the start of a value. Inside a quoted
                            // value, a doubled quote is skipped as an escaped quote, and a single
                            // one closes the value.
                            if (quoted)
                            {
                                if (reader.Peek() != '"') // Value is quoted and current character is " and next character is not ".
                                    quoted = false;
                                else
                                    reader.Read(); // Value is quoted and current and next characters are "" - read (skip) peeked qoute.
                            }
                            else
                            {
                                if (firstChar) // Set value as quoted only if this quote is the first char in the value.
                                    quoted = true;
                            }
                            break;
                        case '\n':
                            if (!quoted)
                            {
                                ++rows;
                                firstChar = true;
                                continue;
                            }
                            break;
                        case -1:
                            rows = rowCount;
                            break;
                        default:
                            if (!quoted)
                            {
                                int index = separators.IndexOf((char)cursor);
                                if (index != -1)
                                {
                                    ++separatorsCount[index];
                                    firstChar = true;
                                    continue;
                                }
                            }
                            break;
                    }

                    // Any other character ends the start-of-value state, so a quote in the middle
                    // of a value does not begin quoting. The continue statements after a newline
                    // or separator skip this reset, so the next character counts as a value start.
                    if (firstChar)
                        firstChar = false;
                }
            }

            int maxCount = separatorsCount.Max();

            if (maxCount == 0)
                return '\0';

            return separators[separatorsCount.IndexOf(maxCount)];
        }
    }
}
