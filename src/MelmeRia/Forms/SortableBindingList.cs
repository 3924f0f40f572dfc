using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MelmeRia.Forms
{
    /// <summary>
    /// Binding list that sorts by a property by reordering its own items, so a grid row's index
    /// is also the item's index in the list.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public SortableBindingList(List<T> _list) : base(_list)
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => isSorted;
        protected override PropertyDescriptor SortPropertyCore => sortProperty;
        protected override ListSortDirection SortDirectionCore => sortDirection;

        protected override void ApplySortCore(PropertyDescriptor _property, ListSortDirection _direction)
        {
            // Values are compared as IComparable, nulls first; the sort is stable.
            Comparer<object> comparer = Comparer<object>.Create((x, y) => x == null ? (y == null ? 0 : -1) : (y == null ? 1 : ((IComparable)x).CompareTo(y)));
            List<T> sorted = _direction == ListSortDirection.Ascending
                ? Items.OrderBy(item => _property.GetValue(item), comparer).ToList()
                : Items.OrderByDescending(item => _property.GetValue(item), comparer).ToList();

            Items.Clear();
            sorted.ForEach(Items.Add);

            sortProperty = _property;
            sortDirection = _direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }
    }
}
