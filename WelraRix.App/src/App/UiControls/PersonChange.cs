/*
 * Declares a callback carrying the new and the previous person keys.
 */
namespace WelraRix.App.UiControls
{
    public delegate void PersonChange( int fk_Person_New, int fk_Person_Old );
}
