/*
 * Defines a void callback carrying a sender and one integer value.
 */
namespace WelraRix.Base
{
    public delegate void BasicIntDelegate(object sender, int value);
}
