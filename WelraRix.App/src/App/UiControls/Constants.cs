/*
 * Shared background colors for editor controls. EditableColor copies RequiredColor when the class
 * initializes, so editable and required fields get the same color.
 */
namespace WelraRix.App.UiControls
{
    public static class Constants
    {
        public static System.Drawing.Color RequiredColor = System.Drawing.Color.LemonChiffon;
        public static System.Drawing.Color StandardColor = System.Drawing.Color.White;
        public static System.Drawing.Color TooMuchTextColor = System.Drawing.Color.Tomato;
        public static System.Drawing.Color EditableColor = Constants.RequiredColor;
        public static System.Drawing.Color NoEdit = System.Drawing.Color.Gray;
    }
}
