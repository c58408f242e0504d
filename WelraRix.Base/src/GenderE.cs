/*
 * Three gender values, with Unknown first as the zero default.
 */
namespace WelraRix.Base
{
    public enum GenderE
    {
        Unknown,
        Male,
        Female
    }
}
