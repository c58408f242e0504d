/*
 * Cleans a device name and checks it before it is stored. The input is filtered through
 * ToAlphaNumericWithAllowedChars, with space and underscore allowed. If nothing usable is left, a
 * critical dialog is shown over ownerWindow and false is returned. Otherwise the cleaned value
 * replaces the ref argument and true is returned; when the cleaned value differs from the input, a
 * line is also added to changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using WelraRix.Components.Classes;

namespace WelraRix.App.Helpers
{
    public static class DeviceHelper
    {
        public static bool ValidateDeviceName(IWin32Window ownerWindow, ref string deviceName, Device.eDeviceType deviceType, List<string> changes)
        {
            //this won't allow any illegal windows machine name characters, cleans the value. It also has to work as the BACKUP function.
            var name = deviceName.ToAlphaNumericWithAllowedChars(' ', '_');
            deviceName = deviceName._Left(100); //matches nz.dest

            if(string.IsNullOrWhiteSpace(name))
            {
                string msg = "You cannot have a blank device name or any characters apart from numbers and letters and underscores. " + 
                    "You can have spaces within the name, but not at the start or end.";

                NxDialogExtra.Critical(ownerWindow, msg, "Invalid Device Name");
                return false;
            }

            // The cleaned name is compared with the input cut to its first 100 characters, so a
            // name that only lost characters past 100 still gets a note in changes before the
            // cleaned value is written back.
            if(name != deviceName)
            {
                changes.Add("Till '{0}' shortened to '{1}'".FormatEx(deviceName, name));
            }

            deviceName = name;

            return true;
        }
    }
}
