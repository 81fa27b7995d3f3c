/*
 * Static helpers for a WPF DataGrid: finding the neighbour of the selected row, committing edits
 * and refreshing the view, and selecting a record by object or by index and scrolling it into
 * view.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVETIX.Swift.WpfControls.Helpers
{
    /// <summary>
    /// Вспомогательные методы для DataGrid. Выбор ,поиск записей и тд
    /// </summary>
    public static class DataGridHelper
    {
        /// <summary>
        /// Возвращает соседнюю запись для выбранной в DataGrid: следующую, а если выбрана последняя запись, то предыдущую
        /// </summary>
        public static object GetNeighbourRecord(DataGrid dataGrid)
        {
            if (dataGrid == null)
                return null;

            int selectedIndex = dataGrid.SelectedIndex;
            if (selectedIndex < 0)
                return null;

            if (dataGrid.Items.Count <= 1)
                return null;

            // Prefers the next row and falls back to the previous one. For example, with three
            // items and index 2 selected, item 1 is returned.
            if (selectedIndex + 1 < dataGrid.Items.Count)
                return dataGrid.Items[selectedIndex + 1];

            if (selectedIndex - 1 >= 0)
                return dataGrid.Items[selectedIndex - 1];

            return null;

        }
        /// <summary>
        /// Обновляет DataGrid
        /// </summary>
        public static void RefreshGrid(DataGrid dataGrid)
        {
            if (dataGrid == null)
                return;

            // Each call commits the cell or row currently in edit mode, so two calls end a pending
            // cell edit and then its row edit before the refresh.
            dataGrid.CommitEdit();
            dataGrid.CommitEdit();

            // The default view is null when ItemsSource is null; in that case the Items collection
            // itself is refreshed.
            ICollectionView dataView = CollectionViewSource.GetDefaultView(dataGrid.ItemsSource);

            if (dataView != null)
            {
                dataView.Refresh();
            }
            else if (dataGrid.Items != null)
            {
                dataGrid.Items.Refresh();
            }
        }
        /// <summary>
        /// Выбираем искомою запись в DataGrid  и скролим до нее 
        /// </summary>
        public static void ScrollTo(DataGrid dataGrid, object record)
        {
            if (dataGrid == null || record == null)
                return;

            dataGrid.SelectedItem = record;
            dataGrid.ScrollIntoView(record);
            // The current cell keeps its column but moves onto the newly selected row, so it
            // follows the selection.
            var currentCell = dataGrid.CurrentCell;
            if (currentCell.Column != null)
            {
                dataGrid.CurrentCell = new DataGridCellInfo(dataGrid.SelectedItem, currentCell.Column);
            }
        }
        /// <summary>
        /// Выбираем запись по index и скролим до нее 
        /// </summary>
        public static void ScrollTo(DataGrid dataGrid, int index)
        {
            if (dataGrid == null || dataGrid.Items == null || dataGrid.Items.Count < 1)
                return;

            // Out-of-range indexes are clamped: with five items, 9 selects item 4 and -3 selects
            // item 0.
            if (index >= dataGrid.Items.Count)
                index = dataGrid.Items.Count - 1;

            if (index < 0)
                index = 0;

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
