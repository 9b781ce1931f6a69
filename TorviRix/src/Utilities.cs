using System.Collections.Generic;
using System.Diagnostics;
using AbFlexTrans;

namespace TorviRix
{
    internal static class Utilities
    {
        /// <summary>
        /// One item per process priority, lowest first, for a combo box. The name is the language
        /// entry "torvirix_priority_" + the lower-case enum name, or the enum name when that entry
        /// is missing.
        /// </summary>
        internal static List<PriorityItem> GetPriorities(LanguageInfo language)
        {
            ProcessPriorityClass[] priorities =
            {
                ProcessPriorityClass.Idle, ProcessPriorityClass.BelowNormal, ProcessPriorityClass.Normal,
                ProcessPriorityClass.AboveNormal, ProcessPriorityClass.High, ProcessPriorityClass.RealTime
            };
            List<PriorityItem> result = new List<PriorityItem>();
            foreach (ProcessPriorityClass priority in priorities)
            {
                string name = priority.ToString();
                result.Add(new PriorityItem(language.GetEntry("torvirix_priority_" + name.ToLowerInvariant()) ?? name, priority));
            }
            return result;
        }
    }

    internal class PriorityItem
    {
        public PriorityItem(string displayName, ProcessPriorityClass priority)
        {
            DisplayName = displayName;
            Priority = priority;
        }

        public string DisplayName { get; private set; }
        public ProcessPriorityClass Priority { get; private set; }
    }
}
