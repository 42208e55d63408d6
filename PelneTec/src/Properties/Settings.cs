namespace PelneTec.Properties {
    
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Sets every setting again before saving: Mono writes a setting that still holds its
        /// default as an empty value, which would replace that default at the next start. A
        /// string is set as a copy, since Mono ignores setting the same string again.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                var value = this[property.Name];
                this[property.Name] = value is string ? string.Copy((string)value) : value;
            }
            base.Save();
        }
    }
}
