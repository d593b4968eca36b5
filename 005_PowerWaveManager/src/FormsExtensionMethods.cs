namespace PowerWaveManager {

    using System.Collections.Generic;
    using System.Windows.Forms;

    public static class FormsExtensionMethods {
        /// <summary>
        /// handy? method for extending the size of the last column to
        /// take up its share of the columns width. It's not perfect as it
        /// seems there is a fudge factor.
        /// </summary>
        public static void ExtendLastColumn(this ListView listview) {
            // An empty column list is left alone, since indexing Count-1 would throw on zero
            // columns.
            if (listview.Columns.Count>0)
            {
                // A width of -2 tells the ListView to size the column to fill the remaining width
                // of the control, not to its contents.
                listview.Columns[listview.Columns.Count-1].Width = -2;
            }
        }

        /// <summary>
        /// Writes the exception to the program's log at the given level.
        /// </summary>
        public static void Log(this System.Exception ex, System.Diagnostics.TraceEventType eventType) {
            Program.Log(ex, eventType);
        }

        /// <summary>
        /// Adds the item to the list only when it is not null.
        /// </summary>
        public static void AddIfNotNull(this List<ListViewItem> list, ListViewItem item) {
            if (item != null)
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Collapses the given row of the panel to zero height.
        /// </summary>
        public static void HideRow(this TableLayoutPanel panel, int row) {
            // The row is fixed at height zero; AutoSize or Percent rows would still take space.
            panel.RowStyles[row].SizeType = SizeType.Absolute;
            panel.RowStyles[row].Height = 0f;
        }

        /// <summary>
        /// Collapses every row of the panel to zero height.
        /// </summary>
        public static void HideAllRows(this TableLayoutPanel panel) {
            // This walks RowCount, so every index below it needs a RowStyles entry or the indexer
            // throws.
            for (int row = 0; row < panel.RowCount; row++)
            {
                panel.RowStyles[row].SizeType = SizeType.Absolute;
                panel.RowStyles[row].Height = 0f;
            }
        }

        /// <summary>
        /// Makes the given row of the panel size itself to its contents again.
        /// </summary>
        public static void ShowRow(this TableLayoutPanel panel, int row) {
            // Only the size type changes; the zero height left by hiding stays but is ignored
            // under AutoSize.
            panel.RowStyles[row].SizeType = SizeType.AutoSize;
        }
    }
}
