using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A group of items under a key, for grouped list views (e.g. ISD codes by first letter).
    /// </summary>
    public class Grouping<TKey, TItem> : ObservableCollection<TItem>
    {
        public TKey Key { get; private set; }

        public Grouping(TKey key, IEnumerable<TItem> items)
            : base(items)
        {
            Key = key;
        }
    }
}
