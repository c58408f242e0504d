/*
 * Looks up images embedded in this assembly's resources, creating one shared ResourceManager
 * lazily on first access.
 */
namespace WelraRix.Icons;

public class Resources
{
    private static System.Resources.ResourceManager _ResourceManager;
    public static System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (_ResourceManager == null)
            {
                _ResourceManager = new System.Resources.ResourceManager("WelraRix.Icons.Properties.Resources", typeof(Resources).Assembly);
            }
            return _ResourceManager;
        }
    }

    public static System.Drawing.Image GetImage(string name)
    {
        // Spaces and hyphens become underscores, so "arrow-left icon" is looked up as
        // "arrow_left_icon".
        var n = name.Replace(" ", "_").Replace("-", "_");
        return (System.Drawing.Image) ResourceManager.GetObject(n);
    }
}
