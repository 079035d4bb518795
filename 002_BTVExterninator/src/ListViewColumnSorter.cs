/*
 * Orders ListView items case-insensitively by the text of one sub-item column, and flips the sign
 * for descending order. The caller sets SortColumn and Order before the ListView sorts with this
 * comparer.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

public class ListViewColumnSorter : IComparer
{
    /// <summary>
    /// Column index 0 is treated specially in Compare, which compares the last sub-item instead.
    /// </summary>
    private int ColumnToSort;
    private SortOrder OrderOfSort;
    private System.Collections.CaseInsensitiveComparer ObjectCompare;

    public ListViewColumnSorter()
    {
        ColumnToSort = 0;
        OrderOfSort = SortOrder.None;
        ObjectCompare = new CaseInsensitiveComparer();
    }

    public int Compare(object x, object y)
    {
        int compareResult;
        int iLastColumn = 0;
        ListViewItem listviewX, listviewY;

        listviewX = (ListViewItem)x;
        listviewY = (ListViewItem)y;

        // Example: with three sub-items and SortColumn 0, both items are compared on SubItems[2].
        // Any other column is read directly, so both items need at least that many sub-items.
        if (ColumnToSort != 0)
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
        else
        {
            iLastColumn = listviewX.SubItems.Count - 1;
            compareResult = ObjectCompare.Compare(listviewX.SubItems[iLastColumn].Text, listviewY.SubItems[iLastColumn].Text);
        }

        // With SortOrder.None every pair compares equal, so the items are left in their current
        // order.
        if (OrderOfSort == SortOrder.Ascending)
            return compareResult;
        else if (OrderOfSort == SortOrder.Descending)
            return (-compareResult);
        else
            return 0;
    }

    public int SortColumn
    {
        set { ColumnToSort = value; }
        get { return ColumnToSort; }
    }

    public System.Windows.Forms.SortOrder Order
    {
        set { OrderOfSort = value; }
        get { return OrderOfSort; }
    }
}
