/*
 * Two date selection modes, named for local versus UTC current time.
 */
namespace WelraRix.Base.Helpers
{
    public enum DateSelectionMode
    {
        datetime_now,
        datetime_now_utc,
    }
}
