/*
 * Numbers the Eftpos providers; Unknown is 0, so an unset value reads as Unknown.
 */
namespace WelraRix.App.Helpers
{
    public enum EftposProvider
    {
        Unknown = 0,
        Manual = 1,
        EnzEft = 2,
        Windcave = 3,
        VerifoneVault = 4,
        SmartConnect = 5,
        WindcaveHIT = 6,
        Skyzer = 7,
        PayXCloudLink=8
    }
}
