using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using System;

namespace WelraRix.App.Data.Operations
{
    /// <summary>
    /// For internal use regarding ServicveAvailability
    /// </summary>
    public class ServiceResAvail : NxTableBASE
    {
        public int Pk_ServiceResAvail { get; set; }
        public int Pk_ServiceResource { get; set; }

        public DateTime AvailStartDateTime { get; set; }

        public int ListOrder { get; set; }

        public string Pilot { get; set; }
        public int PilotWeight { get; set; }
        public string CoPilot { get; set; }
        public int CoPilotWeight { get; set; }
        public string Note { get; set; }


        public int FuelWeight { get; set; }


        /// <summary>
        /// Expects "name,NNkg|name,NNkg"; pilot fields come from text before the bar, co-pilot
        /// fields from text after it. A part with no name (", 0kg", as a save writes for nobody)
        /// names nobody.
        /// </summary>
        public void SetPilotAndWeight(string pilotAndWeight)
        {
            var pilotData =  pilotAndWeight.TextBefore("|");
            //e.g. "Placeholder,75kg|CoPlaceholder,80kg";
            Pilot = pilotData?.StartsWith(",") == true ? "" : pilotData.TextBefore(",");
            PilotWeight = pilotAndWeight.TextBetween(",","kg")._Int();
            var copilotData = pilotAndWeight.TextAfter("|");
            CoPilot = copilotData?.StartsWith(",") == true ? "" : copilotData.TextBefore(",");
            CoPilotWeight = copilotData.TextBetween(",", "kg")._Int();
        }
    }
}
