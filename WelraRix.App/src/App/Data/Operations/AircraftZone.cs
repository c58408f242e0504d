/*
 * Holds one aircraft zone: its arm length from the aircraft setup, its items and the owning
 * aircraft. Total weight sums each item's person and staff weight.
 */
using FileHelpers;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.App.Data.Operations
{
    public class AircraftZone
    {
        public AircraftZone(Aircraft aircraft) {
            Aircraft = aircraft;
        }
        public double ArmLength { get; set; }

        public eAircraftZones ZoneID { get; set; }

        public List<ZoneItem> Items { get; set; }

        public Aircraft Aircraft { get; set; }

        public double TotalWeight { get { return Items.Sum(p => p.PersonWeight + p.JumpMasterWeight); } }
    }
}
