using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.App.Session
{
    /// <summary>
    /// Base of the settings kept on the server (SettingsIbis, SettingsMachine, SettingsUser): each
    /// setter that changes a value reports it, and ChangedProperties lists what to save.
    /// </summary>
    public class Settings_BASE : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The names of the properties set since the last load or save, each once.
        /// </summary>
        [Browsable(false)]
        public List<string> ChangedProperties { get; } = new List<string>();

        protected void OnPropertyChanged(string propertyName)
        {
            if (!ChangedProperties.Contains(propertyName))
            {
                ChangedProperties.Add(propertyName);
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
