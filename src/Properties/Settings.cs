using System.Collections.Specialized;
using System.ComponentModel;

namespace uptodatedl.Properties
{
    // This class allows you to handle specific events on the settings class:
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
            // Form1.saveSettings changes the lists in place. Mono writes back no collection that
            // still holds its default instance, so each one is assigned to itself to mark it
            // changed.
            foreach (string name in new string[] { "fileUrl", "fileNameOrig", "referer", "fileName", "fileDate", "fileSize",
                "fileDirectUrl", "hash", "bookmark", "enabled", "checkBookmark", "copyFileName", "copyFolder" })
            {
                this[name] = (StringCollection)this[name];
            }
        }
    }
}
