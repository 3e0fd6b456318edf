/*
 * Names the launcher's screens and its main-menu entries.
 */
namespace Subnautica.Multiplayer.Core.Type
{
    public class EnumTypes
    {
        /// <summary>
        /// In Theme, OpenForm handles FirstScreen and LauncherMain, and OpenSubForm handles the
        /// folders, plugins and patreon screens.
        /// </summary>
        public enum FormType
        {
            FirstScreen,
            
            LauncherMain,
            
            LauncherMain_Settings_Folders,
            LauncherMain_Settings_Options,
            
            LauncherMain_Plugins_Index,
            
            LauncherMain_Patreon_Index
        }
        
        public enum MainMenuNavigationType
        {
            Play,
            Patreon,
            Plugins,
            Settings
        }
    }
}
