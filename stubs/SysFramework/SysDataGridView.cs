// Stand-in for the maker's UI kit SysFramework: its grid control SysDataGridView, a DataGridView
// that shows its cache table m_dtCacheSource. Grid row i shows cache row i. Without a cache table
// it is a plain DataGridView (rows added by the caller).
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SysFramework.Tools.SysDataGridView
{
    public class SysDataGridView : DataGridView
    {
        /// <summary>
        /// The rows the grid shows. Its owner fills it and then calls UpdateSysGridView.
        /// </summary>
        public DataTable m_dtCacheSource;

        /// <summary>
        /// When true, a click on a column header sorts the cache table by that column, so grid
        /// row i still shows cache row i.
        /// </summary>
        public bool AllowSort { get; set; }

        /// <summary>
        /// Shows a cell's full text as a tool tip when it does not fit.
        /// </summary>
        public bool AllowToolTipText
        {
            get { return this.ShowCellToolTips; }
            set { this.ShowCellToolTips = value; }
        }

        /// <summary>
        /// Rows per page; 0 shows all rows on one page (the only value the program uses).
        /// </summary>
        public int PagingSize { get; set; }

        /// <summary>
        /// Shows the cache table: adds a column for each cache column the grid lacks (a check
        /// box column for a bool column) and shows one grid row per cache row.
        /// </summary>
        public void UpdateSysGridView()
        {
            if (this.m_dtCacheSource == null)
            {
                return;
            }

            foreach (DataColumn dataColumn in this.m_dtCacheSource.Columns)
            {
                DataGridViewColumn column = this.FindGridColumn(dataColumn.ColumnName);
                if (column == null)
                {
                    column = this.AddGridColumn(dataColumn);
                }
                // Columns that show the cache are sorted by this control (AllowSort), not by the
                // DataGridView, which would reorder grid rows only.
                if (column.SortMode == DataGridViewColumnSortMode.Automatic)
                {
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
            }

            // Rows cannot be added to a grid without columns.
            if (this.Columns.Count == 0)
            {
                return;
            }

            if (this.VirtualMode)
            {
                // The values come from OnCellValueNeeded.
                this.RowCount = this.m_dtCacheSource.Rows.Count;
                this.Invalidate();
            }
            else
            {
                this.Rows.Clear();
                for (int rowIndex = 0; rowIndex < this.m_dtCacheSource.Rows.Count; rowIndex++)
                {
                    this.Rows.Add();
                    foreach (DataGridViewColumn column in this.Columns)
                    {
                        this.Rows[rowIndex].Cells[column.Index].Value = this.GetCacheValue(rowIndex, column);
                    }
                }
            }
        }

        /// <summary>
        /// Removes all rows from the grid and the cache table. The table keeps its columns.
        /// </summary>
        public void ClearSysGridView()
        {
            if (this.m_dtCacheSource != null)
            {
                this.m_dtCacheSource.Rows.Clear();
            }
            this.Rows.Clear();
        }

        /// <summary>
        /// Feeds a cell of the virtual grid from the cache table.
        /// </summary>
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (this.m_dtCacheSource != null && e.ColumnIndex >= 0 && e.ColumnIndex < this.Columns.Count)
            {
                e.Value = this.GetCacheValue(e.RowIndex, this.Columns[e.ColumnIndex]);
            }
            base.OnCellValueNeeded(e);
        }

        /// <summary>
        /// A click on a check box cell toggles the cached bool value before the CellClick event
        /// is raised, so a CellClick handler reads the new value.
        /// </summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (this.m_dtCacheSource != null && e.RowIndex >= 0 && e.RowIndex < this.m_dtCacheSource.Rows.Count
                && e.ColumnIndex >= 0 && e.ColumnIndex < this.Columns.Count
                && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                DataGridViewColumn column = this.Columns[e.ColumnIndex];
                string strCacheColumn = this.GetCacheColumnName(column);
                if (strCacheColumn != null && this.m_dtCacheSource.Columns[strCacheColumn].DataType == typeof(bool))
                {
                    DataRow dataRow = this.m_dtCacheSource.Rows[e.RowIndex];
                    object value = dataRow[strCacheColumn];
                    dataRow[strCacheColumn] = !(value is bool && (bool)value);
                    if (this.VirtualMode)
                    {
                        this.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    }
                    else
                    {
                        this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dataRow[strCacheColumn];
                    }
                }
            }
            base.OnCellClick(e);
        }

        /// <summary>
        /// A click on the header of a check box column ticks every row, or unticks them all when
        /// all are ticked. With AllowSort, a left click on the header of another sortable cache
        /// column sorts the cache table by that column, ascending first, then the other way.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (this.m_dtCacheSource != null && e.ColumnIndex >= 0 && e.ColumnIndex < this.Columns.Count
                && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                string strCheckColumn = this.GetCacheColumnName(this.Columns[e.ColumnIndex]);
                if (strCheckColumn != null && this.m_dtCacheSource.Columns[strCheckColumn].DataType == typeof(bool))
                {
                    bool bAllTicked = true;
                    foreach (DataRow dataRow in this.m_dtCacheSource.Rows)
                    {
                        bAllTicked &= dataRow[strCheckColumn] is bool && (bool)dataRow[strCheckColumn];
                    }
                    foreach (DataRow dataRow in this.m_dtCacheSource.Rows)
                    {
                        dataRow[strCheckColumn] = !bAllTicked;
                    }
                    this.UpdateSysGridView();
                    this.Refresh();
                    base.OnColumnHeaderMouseClick(e);
                    return;
                }
            }
            if (this.AllowSort && this.m_dtCacheSource != null && e.Button == MouseButtons.Left
                && e.ColumnIndex >= 0 && e.ColumnIndex < this.Columns.Count)
            {
                DataGridViewColumn column = this.Columns[e.ColumnIndex];
                string strCacheColumn = this.GetCacheColumnName(column);
                if (strCacheColumn != null && column.SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    SortOrder order = column.HeaderCell.SortGlyphDirection == SortOrder.Ascending
                        ? SortOrder.Descending
                        : SortOrder.Ascending;
                    this.SortCache(strCacheColumn, order);
                    foreach (DataGridViewColumn otherColumn in this.Columns)
                    {
                        otherColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                    column.HeaderCell.SortGlyphDirection = order;
                    this.UpdateSysGridView();
                    this.Refresh();
                }
            }
            base.OnColumnHeaderMouseClick(e);
        }

        /// <summary>
        /// Reorders the rows of the cache table itself (same table object, same columns).
        /// </summary>
        private void SortCache(string p_strColumnName, SortOrder p_order)
        {
            DataView view = new DataView(this.m_dtCacheSource);
            view.Sort = "[" + p_strColumnName + "]" + (p_order == SortOrder.Descending ? " DESC" : " ASC");
            DataTable sorted = view.ToTable();
            this.m_dtCacheSource.Rows.Clear();
            foreach (DataRow dataRow in sorted.Rows)
            {
                this.m_dtCacheSource.Rows.Add(dataRow.ItemArray);
            }
        }

        /// <summary>
        /// The grid column showing a cache column: one bound to it by DataPropertyName, or one
        /// with its name.
        /// </summary>
        private DataGridViewColumn FindGridColumn(string p_strCacheColumn)
        {
            foreach (DataGridViewColumn column in this.Columns)
            {
                if (column.DataPropertyName == p_strCacheColumn || column.Name == p_strCacheColumn)
                {
                    return column;
                }
            }
            return null;
        }

        private DataGridViewColumn AddGridColumn(DataColumn p_dataColumn)
        {
            DataGridViewColumn column;
            if (p_dataColumn.DataType == typeof(bool))
            {
                column = new DataGridViewCheckBoxColumn();
                column.ValueType = typeof(bool);
            }
            else
            {
                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = p_dataColumn.ColumnName;
            }
            column.Name = p_dataColumn.ColumnName;
            column.HeaderText = p_dataColumn.ColumnName;
            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// The cache column a grid column shows: its DataPropertyName, else its Name, when the
        /// cache has such a column; otherwise null.
        /// </summary>
        private string GetCacheColumnName(DataGridViewColumn p_column)
        {
            if (!string.IsNullOrEmpty(p_column.DataPropertyName) && this.m_dtCacheSource.Columns.Contains(p_column.DataPropertyName))
            {
                return p_column.DataPropertyName;
            }
            if (this.m_dtCacheSource.Columns.Contains(p_column.Name))
            {
                return p_column.Name;
            }
            return null;
        }

        private object GetCacheValue(int p_iRowIndex, DataGridViewColumn p_column)
        {
            if (p_iRowIndex < 0 || p_iRowIndex >= this.m_dtCacheSource.Rows.Count)
            {
                return null;
            }
            string strCacheColumn = this.GetCacheColumnName(p_column);
            if (strCacheColumn == null)
            {
                return null;
            }
            object value = this.m_dtCacheSource.Rows[p_iRowIndex][strCacheColumn];
            return value == System.DBNull.Value ? null : value;
        }
    }
}
