/*
 * Orders DataItem objects, or ListView rows that carry them in their Tag, by one selectable field
 * in ascending, descending or no order. The property index and sort order are settable, so one
 * instance can be reconfigured between sorts. The non-generic overload unwraps the row tags and
 * hands off to the typed comparison. It falls back to case-insensitive subitem text when a tag is
 * not a DataItem. DataItemEventArgs pairs a data item with a storage area for event handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace Talnonex.AccuMark
{
    public class DataItemComparer : IComparer<DataItem>, IComparer
    {
        /// <summary>
        /// Selects the compared field: 1 type, 2 size, 3 created, 4 creator, 5 modified, 6
        /// modifier, 7 previous modified, 8 previous modifier. Zero and any other value fall back
        /// to Name. In the ListView fallback it is also the subitem index.
        /// </summary>
        private int m_PropertyIndex;
        /// <summary>
        /// Defaults to SortOrder.None, under which every comparison returns 0. A comparer built
        /// with the first two constructors therefore treats all items as equal until this is set.
        /// </summary>
        private SortOrder m_SortOrder;

        public DataItemComparer()
        {
        }

        public DataItemComparer(int propertyIndex)
        {
            this.m_PropertyIndex = propertyIndex;
        }

        public DataItemComparer(int propertyIndex, SortOrder sortOrder)
        {
            this.m_PropertyIndex = propertyIndex;
            this.m_SortOrder = sortOrder;
        }

        public int SortPropertyIndex
        {
            get { return this.m_PropertyIndex; }
            set { this.m_PropertyIndex = value; }
        }

        public SortOrder SortOrder
        {
            get { return this.m_SortOrder; }
            set { this.m_SortOrder = value; }
        }

        #region IComparer<DataItem> Members

        public int Compare(DataItem x, DataItem y)
        {
            // Two nulls or the same item compare equal before the null checks, so a null only
            // throws when paired with a non-null item.
            if (x == y)
                return 0;

            if (x == null)
                throw new ArgumentNullException("x", Strings.invalidargument);

            if (y == null)
                throw new ArgumentNullException("y", Strings.invalidargument);

            int result = 0;

            // compare the selected properties of the data items
            switch (this.m_PropertyIndex)
            {
                case 1:
                    // Compares the type's string form, so types order by their text rather than by
                    // their value.
                    result = x.DataType.ToString().CompareTo(y.DataType.ToString());
                    break;
                case 2:
                    {
                        int xsize = x.Size;
                        // Example: sizes 10 and 20 give -1, which is returned as -1 for Ascending
                        // and 1 for Descending.
                        result = xsize.CompareTo(y.Size);
                        break;
                    }
                case 3:
                    result = x.Created.CompareTo(y.Created);
                    break;
                case 4:
                    result = x.CreatedUser.CompareTo(y.CreatedUser);
                    break;
                case 5:
                    result = x.Modified.CompareTo(y.Modified);
                    break;
                case 6:
                    result = x.ModifiedUser.CompareTo(y.ModifiedUser);
                    break;
                case 7:
                    result = x.PreviousModified.CompareTo(y.PreviousModified);
                    break;
                case 8:
                    result = x.PreviousModifiedUser.CompareTo(y.PreviousModifiedUser);
                    break;
                default:
                    result = x.Name.CompareTo(y.Name);
                    break;
            }

            // switch the results depending upon the desired sort order
            if (this.m_SortOrder == SortOrder.Ascending)
                return result;
            else if (this.m_SortOrder == SortOrder.Descending)
                return -result;

            // if we get here we're unsorted - so we'll consider the items the same.
            return 0;
        }

        #endregion

        #region IComparer Members
        public int Compare(Object x, Object y)
        {
            if (x == y)
                return 0;

            if (x == null)
                throw new ArgumentNullException("x", Strings.invalidargument);

            if (y == null)
                throw new ArgumentNullException("y", Strings.invalidargument);

            // Both arguments must be of the same kind. A DataItem paired with a ListViewItem, or
            // any other type, falls through to the ArgumentException at the end.
            DataItem dx = x as DataItem;
            DataItem dy = y as DataItem;

            // are we comparing two DataItem objects or ListViewItem objects?
            if (dx != null && dy != null)
            {
                // return a comparison of the two DataItem objects
                return this.Compare(dx, dy);
            }
            else
            {
                ListViewItem lx = x as ListViewItem;
                ListViewItem ly = y as ListViewItem;

                // Rows are compared by the DataItem in their Tag, so the typed property ordering
                // applies instead of the displayed text.
                if (lx != null && ly != null)
                {
                    // we'll compare the two DataItem objects stored
                    // in each list view item instead of the subitems themselves
                    DataItem ix = lx.Tag as DataItem;
                    DataItem iy = ly.Tag as DataItem;

                    if (ix != null && iy != null)
                        return this.Compare(ix, iy);

                    // we couldn't compare the DataItem objects, so we'll
                    // compare the subitems associated with the two list
                    // view items.
                    CaseInsensitiveComparer caseiComparer = new CaseInsensitiveComparer(System.Globalization.CultureInfo.InvariantCulture);
                    // Reached only when a tag is missing or is not a DataItem. Orders rows by the
                    // text at the property index, ignoring case with the invariant culture. An
                    // index beyond a row's subitems throws.
                    int result = caseiComparer.Compare(lx.SubItems[this.m_PropertyIndex].Text, ly.SubItems[this.m_PropertyIndex].Text);
                    if (this.m_SortOrder == SortOrder.Ascending)
                        return result;
                    else if (this.m_SortOrder == SortOrder.Descending)
                        return -result;

                    // if we get here we're unsorted - so we'll consider the items the same.
                    return 0;
                }
            }

            // if we get here, we couldn't compare the two objects!
            throw new System.ArgumentException(Strings.couldnotcomparedataitems);
        }
        #endregion
    }

    /// <summary>
    /// Passes a data item together with a storage area for event handlers. Both are fixed at
    /// construction and exposed read-only.
    /// </summary>
    public class DataItemEventArgs : EventArgs
    {
        private DataItem m_DataItem;
        private StorageArea m_StorageArea;

        public DataItemEventArgs(DataItem dataItem, StorageArea storageArea)
        {
            this.m_DataItem = dataItem;
            this.m_StorageArea = storageArea;
        }

        public DataItem DataItem
        {
            get { return this.m_DataItem; }
        }

        public StorageArea StorageArea
        {
            get { return this.m_StorageArea; }
        }
    }
}
