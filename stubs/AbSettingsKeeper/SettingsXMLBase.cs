// Stand-in for the AbSettingsKeeper library's abstract base of a program's settings class.
// Nothing of it is called, so it holds no members.
namespace AbSettingsKeeper
{
    public abstract class SettingsXMLBase
    {
    }
}
