namespace WelraRix.App.Forms.Shell.Menu
{
    /// <summary>
    /// One entry of a display list: the text shown (Name) and the value it stands for (Value),
    /// e.g. a menu button's captions and its key.
    /// </summary>
    public class NameValuePair
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
