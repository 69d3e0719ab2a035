/*
 * Second part of the partial settings class: a public parameterless constructor and two event
 * handler methods, all with empty bodies.
 */
namespace RebellionII.Properties {
    
    internal sealed partial class GameSettings {
        
        public GameSettings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
