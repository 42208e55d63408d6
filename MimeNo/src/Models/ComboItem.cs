/*
 * Name is the shown text and Value the data behind it; GetOldMonth puts a folder path there.
 */
namespace MimeNo.Models
{
    public class ComboItem
    {
        public ComboItem(string name, string dir)
        {
            Name = name;
            Value = dir;
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
