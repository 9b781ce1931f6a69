using System.Media;

namespace AbAlarm
{
    /// <summary>
    /// Plays the alarm sound file over and over until it is stopped.
    /// </summary>
    internal static class Sound
    {
        internal static SoundPlayer player;

        public static void Alarm(string path)
        {
            StopAlarm();
            player = new SoundPlayer(path);
            player.PlayLooping();
        }

        public static void StopAlarm()
        {
            if (player != null)
            {
                player.Stop();
                player = null;
            }
        }
    }
}
