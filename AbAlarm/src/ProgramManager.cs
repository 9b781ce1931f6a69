namespace AbAlarm
{
    internal static class ProgramManager
    {
        /// <summary>The affiliate id appended to the buy address.</summary>
        public static string GetAffiliate()
        {
            return Properties.Settings.Default.Affiliate;
        }
    }
}
