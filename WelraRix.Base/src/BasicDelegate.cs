/*
 * Defines a parameterless, void callback type for simple notifications.
 */
namespace WelraRix.Base
{
    public delegate void BasicDelegate();
}
