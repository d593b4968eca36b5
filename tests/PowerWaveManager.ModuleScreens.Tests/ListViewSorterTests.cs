/*
 * Checks the order ListViewSorter gives a details list: by default it sorts the first column as
 * text, and once ColumnToSort moves to the second column it sorts by number.
 */
using System.Linq;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using Xunit;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The order the weld mode lists show after a column click, as their screens sort them.</summary>
    public class ListViewSorterTests
    {
        [Fact]
        public void AnAscendingColumnListsTheSmallestFirst()
        {
            using (var host = new Form())
            {
                var list = new ListView { View = View.Details, Parent = host };
                // Showing the host creates the list's window handle, which ListView.Sort needs
                // before it applies a custom sorter.
                host.Show();
                list.Columns.Add("Mode");
                list.Columns.Add(new ColumnHeader { Text = "Number", Tag = 1 });
                list.Items.AddRange(new[] { new ListViewItem(new[] { "b", "20" }), new ListViewItem(new[] { "c", "3" }), new ListViewItem(new[] { "a", "100" }) });
                var sorter = new ListViewSorter();
                list.ListViewItemSorter = sorter;
                list.Sorting = SortOrder.Ascending;

                list.Sort();
                Assert.Equal(new[] { "a", "b", "c" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                sorter.ColumnToSort = 1;
                list.Sort();
                // This is numeric order: text order would give 100, 20, 3, because "1" sorts
                // before "2" and "3".
                Assert.Equal(new[] { "3", "20", "100" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }
    }
}
