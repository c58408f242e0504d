
/*
 * Declares the set of actions: delete, edit, add and applying a template.
 */
namespace WelraRix.Server.Database
{
    public class Log_ServiceAvail
    {
        // Enums
        public enum eLogAction
        {
            /// <summary>
            /// Delete is negative, so zero, the enum's default, is Edit.
            /// </summary>
            Delete = -1,
            Edit = 0,
            Add = 1,
            ApplyTemplate = 2,
        }
    }
}
