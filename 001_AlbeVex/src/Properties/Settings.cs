namespace AlbeVex.Properties {
    
    
    // Mit dieser Klasse können Sie bestimmte Ereignisse für die Einstellungsklasse behandeln:
    //  Das SettingsSaving-Ereignis wird ausgelöst, bevor Einstellungswerte gespeichert werden.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            // Mono speichert eine Einstellung, die noch ihren Standardwert hat, als leeren Wert:
            // neu gesetzt wird jede mit dem Wert gespeichert, den sie hält.
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
        }
    }
}
