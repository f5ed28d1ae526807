using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A group of a grouped list: the key shown as the group header and the items under it.
    /// </summary>
    public class Grouping<K, T> : ObservableCollection<T>, IGrouping<K, T>
    {
        public Grouping(K key, IEnumerable<T> items)
        {
            Key = key;
            foreach (var item in items)
            {
                Items.Add(item);
            }
        }

        public K Key { get; private set; }
    }
}
