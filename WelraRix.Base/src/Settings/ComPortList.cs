/*
 * Offers the serial port names from SerialPort.GetPortNames as setting choices, headed by an empty
 * string so a no-port entry is always listed.
 */
using System.Collections.Generic;
using System.IO.Ports;

namespace WelraRix.Base.Settings
{
    public class ComPortList : SettingListBASE
    {
        protected override List<string> GetSettingList()
        {
            List<string> stringList = new List<string>();
            stringList.Add("");
            foreach (string portName in SerialPort.GetPortNames())
            {
                stringList.Add(portName);
            }
            return stringList;
        }
    }

}
