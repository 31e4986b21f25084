namespace Quabevik.MelnoRia.Services.Extensions
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// List helpers for the observable collections the screens bind to.
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Removes every item that matches the predicate and returns how many were removed.
        /// </summary>
        public static int RemoveAll<T>(this ObservableCollection<T> collection, Func<T, bool> predicate)
        {
            var matches = collection.Where(predicate).ToList();
            foreach (var item in matches)
            {
                collection.Remove(item);
            }

            return matches.Count;
        }
    }
}
