// Stand-in for Silverlight's collection views: a live, filtered and sorted view of a source
// collection, read anew at each enumeration, with a current item.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace System.ComponentModel
{
    public struct SortDescription
    {
        public SortDescription(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; private set; }

        public ListSortDirection Direction { get; private set; }
    }

    public interface ICollectionView : IEnumerable
    {
        object CurrentItem { get; }

        bool MoveCurrentTo(object item);
    }
}

namespace System.Windows.Data
{
    public class FilterEventArgs : EventArgs
    {
        public object Item { get; internal set; }

        public bool Accepted { get; set; }
    }

    public delegate void FilterEventHandler(object sender, FilterEventArgs e);

    public class CollectionViewSource
    {
        public CollectionViewSource()
        {
            SortDescriptions = new List<SortDescription>();
            // The view exists from construction, before any Source is set, whereas Silverlight's
            // View stays null until Source is set; enumerating it with no Source throws here.
            View = new CollectionView(this);
        }

        public object Source { get; set; }

        public event FilterEventHandler Filter;

        public List<SortDescription> SortDescriptions { get; private set; }

        public ICollectionView View { get; private set; }

        private class CollectionView : ICollectionView
        {
            private CollectionViewSource _source;
            private object _current;

            public CollectionView(CollectionViewSource source)
            {
                _source = source;
            }

            // The item last moved to, while the view still holds it
            public object CurrentItem
            {
                get
                {
                    return this.Cast<object>().Contains(_current) ? _current : null;
                }
            }

            public bool MoveCurrentTo(object item)
            {
                _current = item;
                return CurrentItem != null;
            }

            // The source's items as they are now, those the Filter accepts, sorted
            public IEnumerator GetEnumerator()
            {
                // Source and Filter are applied again at every enumeration, so a changed property
                // refilters and resorts an item at once, where a Silverlight view does that only
                // on Refresh.
                var items = ((IEnumerable)_source.Source).Cast<object>().Where(Accepts);
                return items.OrderBy(item => item, Comparer<object>.Create(Compare)).GetEnumerator();
            }

            private bool Accepts(object item)
            {
                var e = new FilterEventArgs { Item = item, Accepted = true };
                if (_source.Filter != null)
                    _source.Filter(_source, e);
                return e.Accepted;
            }

            private int Compare(object x, object y)
            {
                foreach (SortDescription sort in _source.SortDescriptions)
                {
                    int order = Comparer.Default.Compare(
                        x.GetType().GetProperty(sort.PropertyName).GetValue(x),
                        y.GetType().GetProperty(sort.PropertyName).GetValue(y));
                    if (order != 0)
                        return sort.Direction == ListSortDirection.Ascending ? order : -order;
                }
                return 0;
            }
        }
    }
}
