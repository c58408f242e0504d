/*
 * Holds invoice balance results, each an invoice number, account code and balance, with
 * CheckInvoiceNumFrom as the input number; the constructor starts the list empty.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class InvoiceBalanceCheckDTO : AppBaseDTO
    {
        public class InvoiceBalanceCheck
        {
            public int InvoiceNum { get; set; }
            public string AccountCode { get; set; }
            public decimal Balance { get; set; }
        }

        public InvoiceBalanceCheckDTO()
        {
            BalanceChecks = new List<InvoiceBalanceCheck>();
        }

        public List<InvoiceBalanceCheck> BalanceChecks { get; set; }
        public int CheckInvoiceNumFrom { get; set; }
    }
}
