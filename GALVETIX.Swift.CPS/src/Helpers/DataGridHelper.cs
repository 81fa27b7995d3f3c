/*
 * Static helpers for a WPF DataGrid: picking a row next to the selected one, committing pending
 * edits before refreshing the view, and selecting and scrolling to a row by item or by index.
 * Every method returns early on a null grid. Both ScrollTo overloads move the current cell to the
 * new row while keeping its column.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Helpers
{
    public static class DataGridHelper
    {
        /// <summary>
        /// Возвращает следующую или предыдущую запись
        /// </summary>
        /// <param name="dataGrid">Источник записей</param>
        /// <returns>Следующая или предыдущая запись</returns>
        public static object GetNeighbourRecord(DataGrid dataGrid)
        {
            if (dataGrid == null)
            {
                return null;
            }

            var selectedIndex = dataGrid.SelectedIndex;

            // В случае, если индекс меньше нуля, выбранный элемент отсутствует
            if (selectedIndex < 0)
            {
                return null;
            }

            // A lone item has no neighbour, so one or zero items yield null.
            if (dataGrid.Items.Count <= 1)
            {
                return null;
            }

            // Prefers the next row and falls back to the previous one: with 3 items, selected
            // index 0 or 1 gives the following item, and index 2 gives item 1.
            if (selectedIndex + 1 < dataGrid.Items.Count)
            {
                return dataGrid.Items[selectedIndex + 1];
            }

            if (selectedIndex - 1 >= 0)
            {
                return dataGrid.Items[selectedIndex - 1];
            }

            return null;
        }

        public static void RefreshGrid(DataGrid dataGrid)
        {
            if (dataGrid == null)
            {
                return;
            }

            // The first CommitEdit commits a pending cell edit and the second commits the row
            // edit. Refresh is not allowed while a row is still in an edit transaction.
            dataGrid.CommitEdit();

            dataGrid.CommitEdit();

            // The default view of ItemsSource is refreshed when there is one; otherwise the grid's
            // own item collection is refreshed.
            var collectionView = CollectionViewSource.GetDefaultView(dataGrid.ItemsSource);

            if (collectionView != null)
            {
                collectionView.Refresh();
            }
            else if (dataGrid.Items != null)
            {
                dataGrid.Items.Refresh();
            }
        }

        public static void ScrollTo(DataGrid dataGrid, object record)
        {
            if ((dataGrid == null) || (record == null))
            {
                return;
            }

            dataGrid.SelectedItem = record;

            dataGrid.ScrollIntoView(record);

            var currentCell = dataGrid.CurrentCell;

            // When a cell had focus, CurrentCell is rebuilt on the newly selected item in the same
            // column, so keyboard focus follows the selection.
            if (currentCell.Column != null)
            {
                dataGrid.CurrentCell = new DataGridCellInfo(dataGrid.SelectedItem, currentCell.Column);
            }
        }

        public static void ScrollTo(DataGrid dataGrid, int index)
        {
            if ((dataGrid == null) || (dataGrid.Items == null) || (dataGrid.Items.Count < 1))
            {
                return;
            }

            // Out-of-range indexes are clamped: with 5 items, 9 becomes 4 and -3 becomes 0.
            if (index >= dataGrid.Items.Count)
            {
                index = dataGrid.Items.Count - 1;
            }

            if (index < 0)
            {
                index = 0;
            }

            dataGrid.SelectedIndex = index;

            dataGrid.ScrollIntoView(dataGrid.Items[index]);

            var currentCell = dataGrid.CurrentCell;

            if (currentCell.Column != null)
            {
                dataGrid.CurrentCell = new DataGridCellInfo(dataGrid.SelectedItem, currentCell.Column);
            }
        }
    }
}
