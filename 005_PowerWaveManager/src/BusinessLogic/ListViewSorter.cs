/*
 * Compares two ListView rows by the text in column ColumnToSort, for use as a list's item sorter.
 * The column header's Tag chooses the mode: 0 compares the text ordinally, any other value
 * compares it as integers. The list's Sorting setting decides the direction, and LastSort records
 * the column used.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PowerWaveManager.BusinessLogic
{
    public class ListViewSorter : IComparer
    {
        public int ColumnToSort { get; set; }
        public int LastSort { get; set; }

        public int Compare(object o1, object o2)
        {
            // Anything that is not a ListViewItem compares as equal, so it is left where it is.
            if (!(o1 is ListViewItem))
                return 0;
            if (!(o2 is ListViewItem))
                return 0;

            var lvi2 = (ListViewItem)o2;
            string str1 = ((ListViewItem)o1).SubItems[ColumnToSort].Text;
            string str2 = lvi2.SubItems[ColumnToSort].Text;

            int result;
            // A null Tag converts to 0, so untagged columns sort as text.
            if (Convert.ToInt32(lvi2.ListView.Columns[ColumnToSort].Tag) == 0)
            {
                result = lvi2.ListView.Sorting == SortOrder.Ascending ? 
                    string.CompareOrdinal(str1, str2) : 
                    string.CompareOrdinal(str2, str1);
            }
            else
            {
                // Every cell in a numeric column has to parse as an integer, or the conversion
                // throws.
                var num1 = Convert.ToInt32(str1);
                var num2 = Convert.ToInt32(str2);
                // For "9" and "10" in ascending order this gives -1, where an ordinal text compare
                // would put "10" first.
                result = lvi2.ListView.Sorting == SortOrder.Ascending ? 
                    (num1 == num2 ? 0 : num1 < num2 ? -1 : 1) : 
                    (num2 == num1 ? 0 : num2 < num1 ? -1 : 1);
            }
            LastSort = ColumnToSort;
            return result;
        }
    }
}
