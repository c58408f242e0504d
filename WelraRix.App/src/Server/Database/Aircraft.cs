namespace WelraRix.Server.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.ComponentModel;

    /// <summary>
    /// Holds no mapped columns, only status enums and conversion factors. The factor pairs are not
    /// exact inverses: 2.20462 × 0.453592 = 0.999998, so 10 kg converted to lbs and back gives
    /// 9.99998 kg, and 39.3701 × 0.0254 = 1.00000054. Only 0.8 × 1.25 is exactly 1.
    /// </summary>
    public class Aircraft
    {
        public Aircraft()
        {
        }

        /// <summary>
        /// Delivery status
        /// </summary>
        public enum eDeliveryStatus
        {
            New = 0,
            Pending = 1,
            Manifested = 5,
            Completed = 10,
            RWA = 20,
            DNJ = 21,
            PoorQuality = 22,
            TechnicalFault = 23
        }

        /// <summary>
        /// Flight status
        /// </summary>
        public enum eFlightStatus
        {
            /// <summary>
            /// initial state
            /// </summary>
            Manifest = 0,
            [Description("On call")]
            OnCall = 1,
            [Description("In progress")]
            InProgress = 10,
            Landed = 20,
            /// <summary>
            /// after uploading returned freights, and all related Freight.FreightStatus are now Completed. Also, all related Deliveries. DeliveryStatus are now Completed 
            /// </summary>
            Completed = 30
        }

        /// <summary>
        /// Fuel volume units
        /// </summary>
        public enum eFuelUnit
        {
            /// <summary>
            /// Pounds is 0, so an unset fuel unit reads as Pounds.
            /// </summary>
            Pounds = 0,
            Litre = 1,
            Kilogram = 2
        }

        /// <summary>
        /// 2.20462
        /// </summary>
        public static readonly decimal _KgToLbs = 2.20462m;

        /// <summary>
        /// Metric: 0.453592
        /// </summary>
        public static readonly decimal _LbsToKg = 0.453592m;

        /// <summary>
        /// 0.8;
        /// </summary>
        public static readonly decimal _LitreToKg = 0.8m;

        /// <summary>
        /// 1.25
        /// </summary>
        public static readonly decimal _KgToLitre = 1.25m;

        /// <summary>
        /// 39.3701
        /// </summary>
        public static readonly decimal _MetreToInch = 39.3701m;

        /// <summary>
        /// 0.0254
        /// </summary>
        public static readonly decimal _InchToMetre = 0.0254m;
    }
}
