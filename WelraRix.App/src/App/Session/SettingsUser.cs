/*
 * Holds the logged-on user's preferences, each grouped and labelled for a property grid by its
 * Category and DisplayName attributes. Every setter compares the new value with its backing field
 * and, only when they differ, stores it and calls OnPropertyChanged with the property's name.
 * Settings_BASE then adds that name to ChangedProperties once and raises PropertyChanged, so only
 * properties that really changed are listed to be saved.
 */
using System.ComponentModel;

namespace WelraRix.App.Session
{
    /// <summary>
    /// Settings of the logged-on user, kept on the server by the user's ID.
    /// </summary>
    public class SettingsUser : Settings_BASE
    {
        private bool _MaximiseAtStartup;
        [Category("Start")]
        [DisplayName("Maximise at startup")]
        [DefaultValue(false)]
        public bool MaximiseAtStartup
        {
            get
            {
                return this._MaximiseAtStartup;
            }
            set
            {
                // Assigning the value already held records nothing, so reapplying loaded values
                // leaves ChangedProperties empty.
                if (value != this._MaximiseAtStartup)
                {
                    this._MaximiseAtStartup = value;
                    // The name passed must match the property exactly, because ChangedProperties
                    // is read by name to pick what to save.
                    this.OnPropertyChanged("MaximiseAtStartup");
                }
            }
        }

        private bool _MinimiseMenuBar;
        [Category("Start")]
        [DisplayName("Minimise the menu bar")]
        [DefaultValue(true)]
        public bool MinimiseMenuBar
        {
            get
            {
                return this._MinimiseMenuBar;
            }
            set
            {
                if (value != this._MinimiseMenuBar)
                {
                    this._MinimiseMenuBar = value;
                    this.OnPropertyChanged("MinimiseMenuBar");
                }
            }
        }

        private string _StartupScreen;
        /// <summary>
        /// The converter named here shapes how a property grid edits this string rather than
        /// offering free text only.
        /// </summary>
        [TypeConverter(typeof(StartupScreenList))]
        [Category("Start")]
        [DisplayName("Startup screen")]
        [DefaultValue("")]
        public string StartupScreen
        {
            get
            {
                return this._StartupScreen;
            }
            set
            {
                // String != compares contents, so an equal string is no change, while null and the
                // empty string differ and a switch between them is recorded.
                if (value != this._StartupScreen)
                {
                    this._StartupScreen = value;
                    this.OnPropertyChanged("StartupScreen");
                }
            }
        }

        private bool _StartupScreenAsBaseForm;
        [Category("Start")]
        [DisplayName("Startup screen as the base form")]
        [DefaultValue(false)]
        public bool StartupScreenAsBaseForm
        {
            get
            {
                return this._StartupScreenAsBaseForm;
            }
            set
            {
                if (value != this._StartupScreenAsBaseForm)
                {
                    this._StartupScreenAsBaseForm = value;
                    this.OnPropertyChanged("StartupScreenAsBaseForm");
                }
            }
        }

        private bool _UseHotKeys;
        [Category("Menu")]
        [DisplayName("Use hot keys")]
        [DefaultValue(false)]
        public bool UseHotKeys
        {
            get
            {
                return this._UseHotKeys;
            }
            set
            {
                if (value != this._UseHotKeys)
                {
                    this._UseHotKeys = value;
                    this.OnPropertyChanged("UseHotKeys");
                }
            }
        }

        private bool _UseEmailer2;
        [Category("E-mail")]
        [DisplayName("Use the new e-mailer")]
        [DefaultValue(false)]
        public bool UseEmailer2
        {
            get
            {
                return this._UseEmailer2;
            }
            set
            {
                if (value != this._UseEmailer2)
                {
                    this._UseEmailer2 = value;
                    this.OnPropertyChanged("UseEmailer2");
                }
            }
        }
    }
}
