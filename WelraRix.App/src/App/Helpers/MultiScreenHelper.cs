/*
 * Builds distinct window keys for screens that may be open more than once. Only
 * "ibissys.maintenance" and "ibisvb6.printtoscreen" carry counters, kept per instance; any other
 * key, matched case-sensitively, comes back unchanged. NewMultiScreenKey advances the counter and
 * returns the suffixed key, while LastMultiScreenKey returns the current one without advancing.
 * For example, two New calls give "ibissys.maintenance1" then "ibissys.maintenance2", after which
 * Last gives "ibissys.maintenance2"; before any New call, Last gives "ibissys.maintenance0".
 */
using System.Collections.Generic;

namespace WelraRix.App.Helpers
{
    public class MultiScreenHelper
    {
        Dictionary<string, int> MultiScreenCounters = new Dictionary<string, int>();

        public MultiScreenHelper()
        {
            MultiScreenCounters.Add("ibissys.maintenance", 0);
            MultiScreenCounters.Add("ibisvb6.printtoscreen", 0);
        }

        bool IsMultiScreen(string screenKey, out int currentCounter)
        {
            return MultiScreenCounters.TryGetValue(screenKey, out currentCounter);
        }

        public string LastMultiScreenKey(string screenKey)
        {
            int currentCounter;
            if (IsMultiScreen(screenKey, out currentCounter))
            {
                return MakeMultiScreenKey(screenKey, currentCounter);
            }
            else
            {
                return screenKey;
            }
        }

        public string NewMultiScreenKey(string screenKey)
        {
            int currentCounter;
            if (IsMultiScreen(screenKey, out currentCounter))
            {
                MultiScreenCounters[screenKey] = currentCounter + 1;
                return MakeMultiScreenKey(screenKey, currentCounter + 1);
            }
            else
            {
                return screenKey;
            }
        }

        string MakeMultiScreenKey(string screenKey, int counter)
        {
            return screenKey + counter;
        }
    }
}
