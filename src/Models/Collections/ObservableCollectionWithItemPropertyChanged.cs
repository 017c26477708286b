/*
 * ObservableCollection subtype that adds only constructors; the second constructor copies the
 * given items into the new collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Models.Collections
{
    public class ObservableCollectionWithItemPropertyChanged<T> : ObservableCollection<T>
    {
        public ObservableCollectionWithItemPropertyChanged() { }
        public ObservableCollectionWithItemPropertyChanged(IEnumerable<T> items) : base(items) { }
    }
}
