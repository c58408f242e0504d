/*
 * Records one cache action with its timing: the constructor stamps StartTime, RecordTimeTaken
 * stores the seconds elapsed since then, and TimeDiffFormatted shows TimeDiffPrevious to three
 * decimals.
 */
using System;

namespace WelraRix.App.Cache
{
    class CacheLogItem
    {
        public CacheLogItem(string action)
        {
            this.StartTime = DateTime.Now;
            this.Action = action;
        }
        public int ID { get; set; }
        public string Action { get; set; }
        public bool ToServer { get; set; }                
        public string Data { get; set; }
        public string Result { get; set; }
        public decimal SecondsTaken { get; set; }
        public DateTime StartTime { get; private set; } 
        public DateTime EndTime { get; set; }
        public TimeSpan TimeDiffPrevious { get; set; }
        public int RowCount { get; set; }
        public void RecordTimeTaken()
        {
            // Measured from construction, not from EndTime; called 1.25 s after the constructor it
            // stores 1.25.
            SecondsTaken = (decimal)(DateTime.Now - StartTime).TotalSeconds;
        }
        public string TimeDiffFormatted
        {
            get
            {
                // A gap of 1.5 s shows as "1.500", with the current culture's decimal separator.
                return TimeDiffPrevious.TotalSeconds.ToString("0.000");
            }
        }
    }
}
