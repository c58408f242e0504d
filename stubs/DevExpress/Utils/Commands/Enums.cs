// Stand-in for DevExpress.Utils.Commands (not served here): where a command came from.
namespace DevExpress.Utils.Commands
{
    public enum CommandSourceType
    {
        Unknown,
        Menu,
        Keyboard,
        Mouse
    }
}
