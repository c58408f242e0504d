/*
 * Plain data holders for charter products and their departures; each carries an Action string
 * whose default differs by type, so a new Product starts as "Add" and a new Departure as "Edit".
 */
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class CharterBO
    {
        #region Product

        public class Product
        {
            public int Fk_Product { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Fk_Contact { get; set; }
            public int ProdTypeE { get; set; }
            public string ProdType { get; set; }
            public string Duration { get; set; }
            public string Action { get; set; } = "Add";
        }
        #endregion

        #region Departure

        public class Departure
        {
            public int Fk_Product { get; set; }
            public string DepartureKey { get; set; }
            public DateTime ProdDateTime { get; set; }
            /// <summary>
            /// Drops the time of day and keeps the Kind, so a ProdDateTime of 14:30 on some day
            /// yields midnight of that same day.
            /// </summary>
            public DateTime ProdDate => ProdDateTime.Date;
            public string ProdCode { get; set; }
            public string ProdName { get; set; }
            public int AvailPlaces { get; set; }
            public string Note { get; set; }
            public string Action { get; set; } = "Edit";
        }
        #endregion
    }
}
