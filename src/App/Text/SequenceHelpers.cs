using System.Collections.Generic;

namespace App.Text
{
    internal static class SequenceHelpers
    {
        /// <summary>
        /// Yields all but the last count items of source (net48 has no SkipLast).
        /// </summary>
        public static IEnumerable<T> Pan<T>(IEnumerable<T> source, int count)
        {
            Queue<T> held = new Queue<T>();
            foreach (T item in source)
            {
                held.Enqueue(item);
                if (held.Count > count) yield return held.Dequeue();
            }
        }
    }
}
