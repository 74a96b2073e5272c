/*
 * Orders ListView rows by the text of one subitem, trying a date comparison first, then a decimal
 * comparison, then plain text, and reverses the result for descending order. The Column field
 * holds the shared sort state. The Sort methods update its index and order and then call
 * ListView.Sort, which drives Compare through the list view's ListViewItemSorter. A sort number
 * packs a column and a direction into one integer: 1 and 2 are the first column ascending and
 * descending, 3 and 4 the second, and 0 means no sort.
 */
using System.Windows.Forms;
using System.Collections;

namespace PicViewer
{
    public class ClassItemCompare : IComparer
    {
        /// <summary>
        /// Describes one sort key; the default constructor gives index IC_COLUMN_NONE and order
        /// None, and both flags default to false.
        /// </summary>
        public class ClassItemColumn
        {
            public static int IC_COLUMN_NONE = -1;
            public int ColumnIndex { get; set; }
            public SortOrder Order { get; set; }
            public bool IncludeImageIndex { get; set; }
            public bool TextCompareOnly { get; set; }
            public ClassItemColumn()
            {
                ColumnIndex = IC_COLUMN_NONE;
                Order = SortOrder.None;
                IncludeImageIndex = false;
                TextCompareOnly = false;
            }
            public ClassItemColumn(int iColumnIndex, SortOrder tOrder)
            {
                ColumnIndex = iColumnIndex;
                Order = tOrder;
                IncludeImageIndex = false;
                TextCompareOnly = false;
            }
            public ClassItemColumn(int iColumnIndex, SortOrder tOrder, bool bIncludeImageIndex)
            {
                ColumnIndex = iColumnIndex;
                Order = tOrder;
                IncludeImageIndex = bIncludeImageIndex;
                TextCompareOnly = false;
            }
            public ClassItemColumn(int iColumnIndex, SortOrder tOrder, bool bIncludeImageIndex, bool bTextCompareOnly)
            {
                ColumnIndex = iColumnIndex;
                Order = tOrder;
                IncludeImageIndex = bIncludeImageIndex;
                TextCompareOnly = bTextCompareOnly;
            }
            public bool IsNoneIndex()
            {
                // Any negative index counts as none here, while the sort and conversion methods
                // test only for exactly IC_COLUMN_NONE.
                return (ColumnIndex <= IC_COLUMN_NONE);
            }
        }

        /// <summary>
        /// Shared state: Compare reads it on every call, and the Sort methods change it in place
        /// before sorting.
        /// </summary>
        public ClassItemColumn Column;
        public ClassItemCompare()
        {
            this.Column = new ClassItemColumn();
        }
        public ClassItemCompare(int iColumnIndex)
        {
            this.Column = new ClassItemColumn(iColumnIndex, SortOrder.Ascending);
        }
        public ClassItemCompare(int iColumnIndex, bool bAscending, bool bIncludeImageIndex)
        {
            if (bAscending)
            {
                this.Column = new ClassItemColumn(iColumnIndex, SortOrder.Ascending, bIncludeImageIndex);
            }
            else
            {
                this.Column = new ClassItemColumn(iColumnIndex, SortOrder.Descending, bIncludeImageIndex);
            }
        }
        public int Compare(object a, object b)
        {
            int x = 0;
            bool bGoToOtherCompare = false;
            ListViewItem A = a as ListViewItem;
            ListViewItem B = b as ListViewItem;
            if ((A == null) && (B == null))
            {
                x = 0;
            }
            else if (A == null)
            {
                x = -1;
            }
            else if (B == null)
            {
                x = 1;
            }
            if (A == B)
            {
                x = 0;
            }

            // An index past the subitems of either row, or a none index, makes every pair compare
            // equal.
            if ((Column == null) || (Column.ColumnIndex >= A.SubItems.Count) || (Column.ColumnIndex >= B.SubItems.Count) || (Column.IsNoneIndex()))
            {
                return 0;
            }
            // A value that fails to parse becomes MinValue, so a pair counts as dates only when
            // both sides parse; otherwise the decimal test runs, and if that also fails for either
            // side the text comparison decides.
            if (!Column.TextCompareOnly)
            {
                System.DateTime dateA;
                if (!System.DateTime.TryParse(A.SubItems[Column.ColumnIndex].Text, out dateA)) dateA = System.DateTime.MinValue;
                System.DateTime dateB;
                if (!System.DateTime.TryParse(B.SubItems[Column.ColumnIndex].Text, out dateB)) dateB = System.DateTime.MinValue;

                x = System.DateTime.Compare(dateA, dateB);

                if ((dateA != System.DateTime.MinValue) && (dateB != System.DateTime.MinValue))
                {
                    bGoToOtherCompare = true;
                }

                if (!bGoToOtherCompare)
                {
                    decimal decA;
                    if (!decimal.TryParse(A.SubItems[Column.ColumnIndex].Text, out decA)) decA = decimal.MinValue;
                    decimal decB;
                    if (!decimal.TryParse(B.SubItems[Column.ColumnIndex].Text, out decB)) decB = decimal.MinValue;

                    // For example, if neither 9 nor 12 parses as a date but both parse as
                    // decimals, 9 sorts before 12, whereas text order would put 12 first.
                    x = System.Decimal.Compare(decA, decB);

                    if ((decA != decimal.MinValue) && (decB != decimal.MinValue))
                    {
                        bGoToOtherCompare = true;
                    }
                }
            }
            if (!bGoToOtherCompare || Column.TextCompareOnly)
            {
                if (Column.IncludeImageIndex)
                {
                    // The image index is compared first as a number, so rows group by icon first: index 0
                    // with text z sorts before index 1 with text b, and equal indexes fall back to the text.
                    x = A.ImageIndex.CompareTo(B.ImageIndex);
                    if (x == 0)
                    {
                        x = string.Compare(A.SubItems[Column.ColumnIndex].Text, B.SubItems[Column.ColumnIndex].Text);
                    }
                }
                else
                {
                    x = string.Compare(A.SubItems[Column.ColumnIndex].Text, B.SubItems[Column.ColumnIndex].Text);
                }
            }

            // Negating after every branch reverses dates, numbers and text alike.
            if (Column.Order == SortOrder.Descending)
            {
                x *= -1;
            }
            return x;
        }

        public void SortListViewByColumnIndex(ListView tListView, int iColumnIndex)
        {
            if ((Column == null) || (tListView == null))
            {
                return;
            }
            if (iColumnIndex != ClassItemColumn.IC_COLUMN_NONE)
            {
                // Choosing the current column again toggles the direction; a new column keeps the
                // current direction unless it is None, which becomes Ascending.
                if (Column.ColumnIndex == iColumnIndex)
                {
                    if (Column.Order != SortOrder.Ascending)
                    {
                        Column.Order = SortOrder.Ascending;
                    }
                    else
                    {
                        Column.Order = SortOrder.Descending;
                    }
                }
                else if (Column.Order == SortOrder.None)
                {
                    Column.Order = SortOrder.Ascending;
                }
            }
            // IC_COLUMN_NONE skips the direction logic but is still stored, so the following Sort
            // makes Compare return 0 for every pair.
            Column.ColumnIndex = iColumnIndex;
            tListView.Sort();
        }
        public void SortListViewByColumn(ListView tListView, ClassItemColumn tColumn)
        {
            if ((Column == null) || (tListView == null))
            {
                return;
            }
            // Only the index and order are copied, so IncludeImageIndex and TextCompareOnly of
            // Column stay as they were; a none index leaves the list unsorted.
            if (tColumn.ColumnIndex != ClassItemColumn.IC_COLUMN_NONE)
            {
                Column.Order = tColumn.Order;
                Column.ColumnIndex = tColumn.ColumnIndex;
                tListView.Sort();
            }
        }
        public void SortListViewBySortOrder(ListView tListView, int iSortOrder)
        {
            SortListViewByColumn(tListView, SortOrderToColumn(iSortOrder, tListView.Columns.Count));
        }
        public ClassItemColumn SortOrderToColumn(int iSortOrder, int iColumnCount)
        {
            ClassItemColumn tColumn = new ClassItemColumn();
            int iRemainder = 0;
            // Valid numbers run from 1 to twice the column count; anything else returns the
            // default column, which SortListViewByColumn ignores.
            if ((iSortOrder > 0) && (iSortOrder <= (iColumnCount * 2)))
            {
                // Each column takes two numbers: 5 gives column (5-1)/2 = 2 with remainder 1,
                // Ascending, and 6 gives column 2 with remainder 0, Descending.
                tColumn.ColumnIndex = (iSortOrder - 1) / 2;
                System.Math.DivRem(iSortOrder, 2, out iRemainder);
                if (iRemainder == 0)
                {
                    tColumn.Order = SortOrder.Descending;
                }
                else
                {
                    tColumn.Order = SortOrder.Ascending;
                }
            }
            return tColumn;
        }
        public int ColumnToSortOrder(ClassItemColumn tColumn)
        {
            int iSortOrder = 0;
            if ((tColumn != null) && (tColumn.ColumnIndex != ClassItemColumn.IC_COLUMN_NONE))
            {
                // Inverse of SortOrderToColumn: column 2 gives (2+1)*2 = 6, reduced to 5 when
                // Ascending; any other order, None included, keeps the even number.
                iSortOrder = (tColumn.ColumnIndex + 1) * 2;
                if (tColumn.Order == SortOrder.Ascending)
                {
                    iSortOrder--;
                }
            }
            return iSortOrder;
        }
    }
}
