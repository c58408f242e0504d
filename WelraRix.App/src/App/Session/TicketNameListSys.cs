/*
 * Builds its setting list by calling the TicketNameList GetSettingList overload with false.
 */
using System.Collections.Generic;

namespace WelraRix.App.Session
{
    public class TicketNameListSys : TicketNameList
    {
        protected override List<string> GetSettingList()
        {
            return base.GetSettingList(false);
        }
    }
}
