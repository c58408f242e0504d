/*
 * Carries a booking's accounting data: header values for one tour booking plus a list of postings
 * against accounts. Each posting stores its kind as the integer DetailTypeE and one signed Amount.
 * Type, Debit and Credit are views computed from those two fields, so Type must be set before
 * Debit or Credit is written.
 */
using WelraRix.Base.Extensions;
using System;
using System.Collections.Generic;

namespace WelraRix.App.Data.Booking
{
    public class BookAccPostingObj
    {
        public int Pk_TourBooking { get; set; }
        public string Voucher { get; set; }
        public string AccountCode { get; set; }
        public string BookingHeader { get; set; }
        public decimal BookingValue { get; set; }

        public List<Posting> Postings { get; set; }

        public class Posting
        {
            public int pk_TourBookAccount { get; set; }
            public string AccountCode { get; set; }
            public string Description { get; set; }
            public string UserCode { get; set; }
            public int InvoiceNumber { get; set; }
            public int DetailTypeE { get; set; }
            public int TransactionGroup { get; set; }

            /// <summary>
            /// Reads and writes DetailTypeE, so the integer and the enum always describe the same
            /// kind.
            /// </summary>
            public Server.Database.TourBookAccount.eType Type
            {
                get
                {
                    return this.DetailTypeE._CastToEnum<Server.Database.TourBookAccount.eType>();
                }

                set
                {
                    this.DetailTypeE = (int)value;
                }
            }

            public decimal Amount { get; set; }

            public decimal AmountTax { get; set; }
            /// <summary>
            /// Gives a value only for Debtor postings, as Amount with its sign flipped: Amount -50
            /// reads as Debit 50, and other types read null.
            /// </summary>
            public decimal? Debit
            {
                get
                {
                    if (this.Type == Server.Database.TourBookAccount.eType.Debtor)
                        return (-1 * this.Amount);
                    else
                        return null;
                }
                // Writes only when Type is already Debtor; for any other type the value is
                // dropped. Debit 50 stores Amount -50, and null stores 0.
                set
                {
                    if (this.Type == Server.Database.TourBookAccount.eType.Debtor)
                        this.Amount = (-1 * value) ?? 0;
                }
            }

            /// <summary>
            /// Mirrors Debit for Creditor postings but keeps Amount's sign, so Credit 30 stores and
            /// reads Amount 30.
            /// </summary>
            public decimal? Credit
            {
                get
                {
                    if (this.Type == Server.Database.TourBookAccount.eType.Creditor)
                        return (1 * this.Amount);
                    else
                        return null;
                }
                set
                {
                    if (this.Type == Server.Database.TourBookAccount.eType.Creditor)
                        this.Amount = (1 * value) ?? 0;
                }
            }
        }
    }
}
