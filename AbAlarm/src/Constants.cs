/*
 * Holds the major version number that MainForm passes to the update check.
 */
namespace AbAlarm
{
    internal static class Constants
    {
        public const int majorVersion = 2013;
    }
}
