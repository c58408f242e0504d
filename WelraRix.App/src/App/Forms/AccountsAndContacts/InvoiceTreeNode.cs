namespace WelraRix.App.Forms.AccountsAndContacts
{
    /// <summary>
    /// A row of the invoice tree: a day, a batch of that day or an invoice of that batch, linked by
    /// ID and ParentID.
    /// </summary>
    public class InvoiceTreeNode
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Caption { get; set; }
        public decimal Amount { get; set; }
        public int BatchID { get; set; }
        public int Fk_Invoice { get; set; }
        public string AccountName { get; set; }
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// Poked to the debtors screen to show one invoice: FilterValue is the invoice id.
    /// </summary>
    public class Poke_FormFilter
    {
        public int FilterValue { get; set; }
    }
}
