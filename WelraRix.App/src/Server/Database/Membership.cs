/*
 * Groups the membership enums for group type, card holder, behaviour and start rule; the last two
 * carry display labels in Description attributes, which the using directive brings in.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class Membership
    {  // Enums
        public enum eGroupType
        {
            Individual = 0,
            Guardian = 1,
            Group = 2,
        }
        public enum eCardHolder
        {
            Owner = 0,
            Beneficiary = 1,
        }
        public enum eBehaviour
        {
            [DescriptionAttribute("Multi use")]
            MultiUse = 0,
            [DescriptionAttribute("Periodic")]
            Periodic = 1,
            [DescriptionAttribute("Seasonal")]
            Seasonal = 2
        }
        public enum eStartRule
        {
            /// <summary>
            /// The label for Registration reads "On validation", so the displayed text differs from
            /// the member name.
            /// </summary>
            [DescriptionAttribute("On validation")]
            Registration = 0,
            [DescriptionAttribute("First use")]
            FirstUse = 1,
            [DescriptionAttribute("Time of sale")]
            Sale = 2
        }
    }
}
