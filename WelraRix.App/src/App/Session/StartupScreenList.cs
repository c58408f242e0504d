/*
 * Supplies the choices for which screen to open at startup and maps each choice to the navigation
 * string for it. A dictionary pairs the text shown in the list with that string. GetSettingList
 * gives the texts sorted alphabetically, GetScreenKey turns a chosen text back into its navigation
 * string, and GetScreenKeys returns all the navigation strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.Base.Settings;
using WelraRix.App.Forms;

namespace WelraRix.App.Session
{
    public class StartupScreenList : SettingListBASE
    {
        protected override List<string> GetSettingList()
        {
            return StartUpScreensDict.Keys.ToList()
                .OrderBy(p => p)
                .ToList();
        }

        public static string GetScreenKey(string screenName)
        {
            // The null check is needed because Dictionary.TryGetValue throws on a null key; a null
            // or unknown name gives null, while <Not Specified> gives an empty string.
            if (screenName == null)
                return null;

            if (StartUpScreensDict.TryGetValue(screenName, out string strValue))
                return strValue;

            return null;
        }

        public static List<string> GetScreenKeys()
        {
            return StartUpScreensDict.Values.ToList();
        }

        /// <summary>
        /// String key is the text shown in the list as an option to show at startup.
        /// String value is the GotoForm string passed to the Go method that navigates to the form.
        /// </summary>
        static Dictionary<string, string> StartUpScreensDict
        {
            get
            {
                // A new dictionary is built on each access of this property; keys must stay
                // unique, or the initializer throws when it runs.
                return new Dictionary<string, string>
                {
                    {"<Not Specified>"  , ""},
                    {"Point Of Sale"    , "welrarix.nxpos"},
                    {"Departures"       , "welrarix.departures"},
                    {"Ticketing screen" , "ibisagent.ticket"},
                    {"Booking screen"   , "ibistour.booking"},
                    {"Resource planner" , "ibisops.resourceplanner"},
                    {"Appointment"      , $"WelraRix.{eNxForms.Scheduler}:appointment"},
                    {"Hire"             , $"WelraRix.{eNxForms.Scheduler}:hire"},
                    {"Flight check-in"  , $"WelraRix.{eNxForms.CustomerPreFlight}"},
                    {"Flight planner"   , $"WelraRix.{eNxForms.FlightPlanner}"},
                    {"Availability"     , $"WelraRix.{eNxForms.Availability}"},
                    {"Itinerary"        , $"WelraRix.{eNxForms.Itinerary}"},
                };
            }
        }
    }
}
