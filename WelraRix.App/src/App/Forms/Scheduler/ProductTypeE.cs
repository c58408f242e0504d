/*
 * Numbers scheduler product kinds in steps of ten, from Activity 10 to Appointment 60.
 */
namespace WelraRix.App.Forms.Scheduler
{
    public enum ProductTypeE
    {
        Activity = 10,
        Complex_Activity = 20,
        Accommodation = 30,
        Hire = 40,
        Transport = 50,
        Appointment = 60
    }
}
