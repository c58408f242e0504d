/*
 * Holds aviation settings as auto-properties with property-grid attributes: gear weights, weight
 * and fuel units, flight duration, shared-canopy certificates and delivery result codes, plus a
 * nested weight-unit enum.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database.Settings
{
    public class Settings_Aviation
    {
        [Category("Operations")]
        [DisplayName("Equipment weight")]
        [Description("List of equipment weight. Relates to Option.Certificates. Is updated after options are edited")]
        [Editor("TextArea", "text")]
        public string EquipmentWeights { get; set; }

        /// <summary>
        /// The default uses comma-plus-space separators, so splitting on commas leaves leading
        /// spaces such as ' TIN' that need trimming.
        /// </summary>
        [Category("Operations")]
        [DisplayName("Shared canopy cert")]
        [Description("Guide/Equipment certificates that result in a shared canopy (comma separated list)")]
        [DefaultValue(@"TI, TIN, TAFF")]
        public string SharedCanopyCerts { get; set; }
        /// <summary>
        /// These five properties carry no attributes, so an editor shows them under their property
        /// names with no category or help text; the gear weights are decimals in the selected
        /// WeightUnit.
        /// </summary>
        public decimal PilotGearWeight { get; set; }
        public decimal CopilotGearWeight { get; set; }
        public string CustomEquipmentWeights { get; set; }
        public decimal TandemGearWeight { get; set; }
        public decimal PhotographerGearWeight { get; set; }
        [Category("Measurement")]
        [DisplayName("Fuel unit")]
        [Description("System used to measure fuel loaded onto the plane")]
        public Aircraft.eFuelUnit FuelUnit { get; set; }
        [Category("Measurement")]
        [DisplayName("Weight unit")]
        [Description("Weight measurement unit for people, equipment and cargo")]
        public eWeightUnit WeightUnit { get; set; }

        [Category("Operations")]
        [DisplayName("Flight duration")]
        [Description("The average/default duration of a flight in minutes")]
        [DefaultValue(20)]
        public int FlightDuration { get; set; }

        [Category("Booking")]
        [DisplayName("Delivery result options")]
        [Description("Comman separated list of delivery options")]
        [DefaultValue(@"OK, DNJ, RWA")]
        public string DeliveryResultList { get; set; }

        /// <summary>
        /// Holds codes drawn from DeliveryResultList; the suggested DNJ is one of the three codes
        /// suggested there.
        /// </summary>
        [Category("Booking")]
        [DisplayName("Void delivery options")]
        [Description("Delivery result options that allow the customer to have a re-jump")]
        [DefaultValue(@"DNJ")]
        public string DeliveryResultReschedule { get; set; }

        /// <summary>
        /// Explicit numbers pin each member's numeric value, and 0 makes Kilogram the WeightUnit of
        /// a newly constructed instance.
        /// </summary>
        public enum eWeightUnit
        {
            Kilogram = 0,
            Pounds = 1,
        }
    }
}
