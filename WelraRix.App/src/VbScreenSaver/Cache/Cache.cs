namespace VbScreenSaver.Cache
{
}
