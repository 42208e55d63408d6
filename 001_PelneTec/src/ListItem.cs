namespace PelneTec
{
    /// <summary>
    /// A combo box entry: the name shown and the value behind it.
    /// </summary>
    public class ListItem
    {
        public ListItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
