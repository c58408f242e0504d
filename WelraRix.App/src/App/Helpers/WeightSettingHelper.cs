using System;

namespace WelraRix.App.Helpers
{
    /// <summary>
    /// The check-in weight range of the system settings (Checkin_WeightRange, e.g. "40-110" kg).
    /// </summary>
    public class WeightSettingHelper
    {
        public WeightSettingHelper()
        {
            WeightRange = App.Session.SysSettings.Checkin_WeightRange;
        }

        /// <summary>
        /// The setting as it is written.
        /// </summary>
        public string WeightRange { get; private set; }

        public int MinWeight { get; private set; }

        public int MaxWeight { get; private set; }

        /// <summary>
        /// Reads the range: two whole numbers "min-max" with min not above max. Otherwise false
        /// and the error says what is wrong.
        /// </summary>
        public bool IsRangeValid(out string error)
        {
            error = null;
            MinWeight = 0;
            MaxWeight = 0;
            var parts = (WeightRange ?? "").Split('-');
            int min, max;
            if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out min) || !int.TryParse(parts[1].Trim(), out max))
            {
                error = $"The check-in weight range setting '{WeightRange}' is not in the form min-max (e.g. 40-110).";
                return false;
            }
            if (min > max)
            {
                error = $"The check-in weight range setting '{WeightRange}' has its minimum above its maximum.";
                return false;
            }
            MinWeight = min;
            MaxWeight = max;
            return true;
        }

        /// <summary>
        /// Whether the weight lies within the range (ends included).
        /// </summary>
        public bool IsIntInRange(int weight)
        {
            return weight >= MinWeight && weight <= MaxWeight;
        }
    }
}
