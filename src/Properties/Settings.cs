namespace ServiceDbClient.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes a setting that still holds its default value as an empty element, so it
        /// reads back empty. Assigning each setting its own value makes Mono write the value.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
