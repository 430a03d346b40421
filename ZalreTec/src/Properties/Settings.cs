namespace ZalreTec.Properties {
    using System;
    using System.Configuration;

    internal sealed partial class Settings {

        /// <summary>
        /// A Uri setting that was saved as null is read back as an empty relative Uri;
        /// it is handed out as null again.
        /// </summary>
        public override object this[string propertyName] {
            get {
                object value = base[propertyName];
                Uri uri = value as Uri;
                if (uri != null && uri.OriginalString.Length == 0)
                    return null;
                return value;
            }
            set {
                base[propertyName] = value;
            }
        }

        /// <summary>
        /// Every user setting is marked as set before saving, so one still at its default
        /// is written with its value rather than empty. The values are set through PropertyValues,
        /// so no PropertyChanged is raised for them.
        /// </summary>
        public override void Save() {
            foreach (SettingsProperty property in this.Properties) {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null) {
                    object value = this[property.Name];
                    this.PropertyValues[property.Name].PropertyValue = value;
                }
            }
            base.Save();
        }
    }
}
