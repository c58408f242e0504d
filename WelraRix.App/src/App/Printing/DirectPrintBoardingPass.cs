/*
 * Base for boarding-pass layouts. AddPassData collects passes in a list, and each subclass's
 * PrintPasses turns that list into commands through the DirectPrint given at construction.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.App.Printing
{
    public abstract class DirectPrintBoardingPass
    {
        protected List<PassData> Passes { get; private set; }
        protected DirectPrint DirectPrint {get; private set;}

        public DirectPrintBoardingPass(DirectPrint directPrint)
        {
            this.DirectPrint = directPrint;
            this.Passes = new List<PassData>();
        }

        public void AddPassData(string BookName, string ProductName, string OptionName)
        {
            var data = new PassData();
            data.BookName = BookName;
            data.ProductName = ProductName;
            data.OptionName = OptionName;

            // Passes build up across calls and are not removed here, so every pass added so far is
            // printed by each later PrintPasses call.
            this.Passes.Add(data);
        }

        public abstract bool PrintPasses();

        /// <summary>
        /// Single pass data classs
        /// </summary>
        public class PassData
        {
            public string ProductName { get; set; }

            public DateTime StartDate { get; set; }

            public DateTime StartTime { get; set; }

            public string BookName { get; set; }

            public string OptionName { get; set; }
        }

    }
}
