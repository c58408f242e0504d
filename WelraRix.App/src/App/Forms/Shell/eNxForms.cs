namespace WelraRix.App.Forms
{
    /// <summary>
    /// The screens that other screens open or poke by name. A screen's key is "WelraRix." and the
    /// name, with '_' read as ':' (Scheduler_Appointment is "WelraRix.Scheduler:appointment").
    /// None (0) is a form that has no entry.
    /// </summary>
    public enum eNxForms
    {
        None = 0,
        NxPos,
        NxPosSecondScreen,
        FindSale,
        ItemLookup,
        GiftVoucherDetail,
        Departures,
        Itinerary,
        Scheduler,
        Scheduler_Appointment,
        Person,
        SignedAgreement,
        DocEditor,
        EmailerAndText,
        StockManagement,
        ServiceDay,
        Availability,
        CustomerPreFlight,
        FlightPlanner
    }
}
