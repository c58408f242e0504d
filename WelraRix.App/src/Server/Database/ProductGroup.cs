/*
 * Holds enums for product group kinds and usage channels; each enum's zero value, and so its
 * default, is All.
 */
using System.Data.Linq.Mapping;

namespace WelraRix.Server.Database {
    public class ProductGroup {
        public enum eGroupType {
            All = 0,
            Activity = 1,
            Transport = 2,
            Appointment = 3,
            Hire = 4,
        }
        public enum eUsage {
            All = 0,
            Website = 1,
            Agents = 2
        }
    }
}
