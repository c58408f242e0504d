/*
 * Represents one slot in an aircraft zone, either empty or holding a booked person, and derives
 * the name, option, weights and staff name shown and totalled for it. In Z0 the slot stands for
 * the pilot (ID 0) or co-pilot (any other ID), and those values come from the aircraft's
 * ServiceResAvail rather than from a booking. SetBookPerson, SetZone and SetService write back to
 * the booking or availability record and mark it edited.
 */
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;

namespace WelraRix.App.Data.Operations
{
    public class ZoneItem
    {
        /// <summary>
        /// Null marks an empty placeholder slot; it is set only through SetBookPerson.
        /// </summary>
        public BookPersonObj BookPersonObj { get; private set; }

        public ZoneItem(AircraftZone zone) {
            AircraftZone = zone;
        }

        public ZoneItem(AircraftZone zone, int id)
        {
            AircraftZone = zone;
            ID = id;
        }

        public int ID { get; set; }

        public AircraftZone AircraftZone { get; set; }

        public int ZoneNum { get { return (int)AircraftZone.ZoneID; } }

        /// <summary>
        /// Shows a critical dialog and returns false for Z0, or for an aircraft without a positive
        /// key. Otherwise it stamps the person with the aircraft key and zone number, and flags the
        /// person edited only when isUserChange is true.
        /// </summary>
        public bool SetBookPerson(BookPersonObj person, bool isUserChange)
        {

            if (AircraftZone.ZoneID == eAircraftZones.Z0) //We don't want paxs resting on the controls
            {
                NxDialogExtra.Critical(null, "Customers cannot be dropped into Zone 0. This is for the Pilot", "Cannot Move Customers");
                return false;
            }

            // The person's Pk_ServiceResAvail is copied from this key, so a key of 0 or below
            // would link the person to no aircraft record.
            if (AircraftZone.Aircraft.ServiceResAvail.Pk_ServiceResAvail <= 0)
            {

                NxDialogExtra.Critical(null, "Aircraft must be saved before people can be added", "Save Aircraft First");
                return false;
            }

            BookPersonObj = person;
            BookPersonObj.Pk_ServiceResAvail = AircraftZone.Aircraft.ServiceResAvail.Pk_ServiceResAvail;
            BookPersonObj.ZoneNum = ZoneNum;
            if (isUserChange)
                BookPersonObj._Edited = true;

            return true;
        }

        /// <summary>
        /// Needs a booked person. Only the zone reference and ZoneNum change; this method does not
        /// move the item between the zones' Items lists.
        /// </summary>
        public void SetZone(AircraftZone zone)
        {
            AircraftZone = zone;
            BookPersonObj.ZoneNum = ZoneNum;
            BookPersonObj._Edited = true;
        }

        /// <summary>
        /// Reads the staff weight as the text after weight= in the resource note, so a note of
        /// weight=82 gives 82. In Z0, ID 0 sets the pilot and any other ID the co-pilot; in other
        /// zones a booked person must be present.
        /// </summary>
        public void SetService(ServiceResource serviceRes)
        {
            if (AircraftZone.ZoneID == eAircraftZones.Z0) //Pilot Zone 
            {
                if (ID == 0)
                {
                    AircraftZone.Aircraft.ServiceResAvail.Pilot = serviceRes.ResName;
                    AircraftZone.Aircraft.ServiceResAvail.PilotWeight = serviceRes.ResNoteTxt.TextAfter("weight=")._Int();
                }
                else
                {
                    AircraftZone.Aircraft.ServiceResAvail.CoPilot = serviceRes.ResName;
                    AircraftZone.Aircraft.ServiceResAvail.CoPilotWeight= serviceRes.ResNoteTxt.TextAfter("weight=")._Int();
                }

                AircraftZone.Aircraft.ServiceResAvail._Edited = true;
            }
            else
            {
                BookPersonObj.JumpMaster = serviceRes.ResName;
                BookPersonObj.JumpMasterWeight = serviceRes.ResNoteTxt.TextAfter("weight=")._Int();
                BookPersonObj._Edited = true;

            }
        }


        public string Reference
        {
            get
            {
                if (BookPersonObj == null)
                    return "";
                return BookPersonObj.Ref;
            }
        }

        public string Detail
        {
            get
            {
                if (AircraftZone.ZoneID == eAircraftZones.Z0) //Pilot Zone 
                    return "";
                if (BookPersonObj == null)
                    return "";
                return BookPersonObj.OptionCode;
            }
        }

        public string PersonName
        {
            get
            {

                if (AircraftZone.ZoneID == eAircraftZones.Z0) //Pilot Zone 
                    return ID==0 ? "Pilot" : "Co Pilot"; 

                if (BookPersonObj == null)
                    return "";

                return BookPersonObj.PersonName;
            }
        }

        /// <summary>
        /// Z0 slots and empty slots weigh 0 here; a pilot's weight is carried by JumpMasterWeight
        /// instead.
        /// </summary>
        public double PersonWeight
        {
            get
            {

                if (AircraftZone.ZoneID == eAircraftZones.Z0) //Pilot Zone 
                    return 0;
                if (BookPersonObj == null)
                    return 0;

                return (double)BookPersonObj.PersonWeight.Val();
            }
        }

        public double JumpMasterWeight
        {
            get
            {

                if (AircraftZone.ZoneID == eAircraftZones.Z0) //Pilot Zone
                    return ID==0 ? AircraftZone.Aircraft.ServiceResAvail.PilotWeight : AircraftZone.Aircraft.ServiceResAvail.CoPilotWeight;

                if (BookPersonObj == null)
                    return 0;


                // For an option code that matches HC by _SameTim, the staff weight is left out.
                if (Detail._SameTim("HC"))
                    return 0;

                return (double)BookPersonObj.JumpMasterWeight.Val();
            }
        }

        public string ResourceName
        {
            get
            {

                if (AircraftZone.ZoneID == eAircraftZones.Z0) //Pilot Zone 
                    return ID==0?AircraftZone.Aircraft.ServiceResAvail.Pilot : AircraftZone.Aircraft.ServiceResAvail.CoPilot;
                if (BookPersonObj == null)
                    return null;

                return BookPersonObj.JumpMaster;
            }
        }

        /// <summary>
        /// A 70 kg customer with 85 kg staff gives 155; a Z0 pilot slot gives 0 plus the pilot
        /// weight.
        /// </summary>
        public double TotalWeight { get { return PersonWeight + JumpMasterWeight; } }

    }
}
