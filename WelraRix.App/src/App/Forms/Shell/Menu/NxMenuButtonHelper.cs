using System;

namespace WelraRix.App.Forms.Shell.Menu
{
    /// <summary>
    /// Extensions/Helpers for the NxMenuButton class
    /// </summary>
    public static class NxMenuButtonHelper
    {
        /// <summary>
        /// Create Key Format for from module, progCode and menuData
        /// </summary>
        /// <param name="progModule"></param>
        /// <param name="progCode"></param>
        /// <param name="menuData"></param>
        /// <returns></returns>
        public static string CreateKeyForNxMenuButton(string progModule, string progCode, string menuData)
        {
            // Code is mapped before lower-casing the module, since the mapping compares the module
            // case-insensitively itself.
            progCode = ResolveIbisProgCodeForKey(progModule, progCode);
            progModule = progModule.ToLower();
            menuData = menuData.ToLower();

            if (menuData.Trim() == "")
            {
                // If no menuData then return the key without it
                return progModule + "." + progCode;
            }

            // Menu data holding '+' or '.' is dropped, because a '.' would make a four-part key
            // that ValidateKey rejects.
            if ((menuData.Contains("+")) || (menuData.Contains(".")))
            {
                // if menuData contains any of the '+' or '.' then the key is returned without it
                return progModule + "." + progCode;
            }
            else if (progModule.ToLower() == "web")
            {
                // web links are done differently
                return progModule + "." + menuData.TrimStart(new Char[] { '/' });
            }

            return progModule + "." + progCode + "." + menuData;
        }

        /// <summary>
        /// Make the help work as intended on the IBIS menu, as it sometimes needs specific ProgCodes
        /// </summary>
        /// <param name="progModule"></param>
        /// <param name="progCode"></param>
        /// <returns></returns>
        private static string ResolveIbisProgCodeForKey(string progModule, string progCode)
        {
            progCode = progCode.ToLower();
            switch (progCode)
            {
                case "customertour":
                    switch (progModule.ToLower())
                    {
                        case "ibistour":
                            progCode = "customertour_tour";
                            break;
                        case "ibiscustomer":
                            progCode = "customertour_customer";
                            break;
                    }
                    break;
                case "rptsales":
                    switch (progModule.ToLower())
                    {
                        case "ibispos":
                            progCode = "rptsalespos";
                            break;
                        case "ibisretail":
                            progCode = "rptsalesstock";
                            break;
                    }
                    break;
            }
            return progCode;
        }

    }



}
