namespace Zalvozo.MusicPlayer.Properties {
    
    /// <summary>
    /// Parte non generata della classe delle impostazioni
    /// </summary>
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono salva vuote le impostazioni utente rimaste al valore predefinito: ciascuna viene
        /// riassegnata a se stessa prima del salvataggio, così viene scritta con il suo valore
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties)
                if (property.Attributes[typeof(global::System.Configuration.UserScopedSettingAttribute)] != null)
                    this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
