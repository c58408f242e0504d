/*
 * Event data carrying one hidden-or-shown flag, which is fixed by the constructor and exposed
 * read-only through Hidden.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace WelraRix.App.Root
{
    public class FormHidingEventArgs : EventArgs
    {
        private readonly bool _hidden;

        public FormHidingEventArgs(bool hidden)
        {
            _hidden = hidden;
        }

        public bool Hidden
        {
            get { return _hidden; }
        }
    }
}
