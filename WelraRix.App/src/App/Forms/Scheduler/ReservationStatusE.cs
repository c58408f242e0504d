/*
 * Orders reservation states by value: Requested, Waitlisted and Cancelled are negative, New is
 * zero, Completed highest.
 */
namespace WelraRix.App.Forms.Scheduler
{
    public enum ReservationStatusE
    {
        Requested = -20,
        Waitlisted = -10,
        Cancelled = -1,
        New = 0,
        Hold = 20,
        Confirmed = 100,
        Paid = 110,
        Checked_in = 120,
        Completed = 200
    }
}
