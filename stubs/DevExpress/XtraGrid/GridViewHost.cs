// Stand-in for DevExpress XtraGrid: the Windows Forms control that shows a GridView (written from the callers in
// src/). A DataGridView in virtual mode: it asks the view for every cell, paints group rows and the new item row
// itself, leaves focus, selection and editing to the view, and passes mouse and keyboard events on to the view and
// its grid control. A cell is edited by the control its RepositoryItem creates, laid over the cell.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A virtual-mode DataGridView that holds no data of its own: it reads its row count, cell
    /// values, error texts, styles and current cell back from the view. A syncing flag stops the
    /// host's own current-cell and column-width changes from being passed back to the view while
    /// the host is updating itself from the view. Mouse-down, key-down and key-press events go to
    /// the view and its GridControl before the host acts on them. The host then turns them into
    /// focus moves, selection, sorting, group expansion or an editor laid over the cell.
    /// </summary>
    internal sealed class GridViewHost : DataGridView
    {
        private const int GroupIndent = 18;
        private readonly GridView view;
        private bool syncing;
        // Band captions are painted above the column headers (banded views).
        private bool showBands;

        public GridViewHost(GridView view)
        {
            this.view = view;
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            // In this stub, columns cannot be moved by dragging their headers, and
            // OptionsCustomization.AllowColumnMoving is never read. In XtraGrid, a GridView lets
            // the user drag column headers to reorder columns by default.
            AllowUserToOrderColumns = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            ReadOnly = true;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            RowHeadersWidth = 24;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            ShowCellToolTips = true;
            DoubleBuffered = true;
            RowTemplate.Height = 20;
        }

        private GridControl Grid
        {
            get { return view.GridControl; }
        }

        private GridColumn ColumnAt(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < Columns.Count ? Columns[columnIndex].Tag as GridColumn : null;
        }

        private int ColumnIndexOf(GridColumn column)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].Tag == column)
                    return i;
            }
            return -1;
        }

        // ---- layout ----

        /// <summary>Makes a DataGridView column for each shown column of the view (check box columns for check
        /// editors and boolean fields).</summary>
        internal void BuildColumns()
        {
            view.HideEditor();
            syncing = true;
            try
            {
                Rows.Clear();
                Columns.Clear();
                ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
                RowHeadersVisible = view.OptionsView.ShowIndicator;
                CellBorderStyle = view.OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleVertical;
                AllowUserToResizeColumns = view.OptionsCustomization.AllowColumnResizing;
                IList<GridColumn> shown = view.ShownColumns;
                AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                showBands = false;
                foreach (GridColumn column in shown)
                {
                    if (view.BandOf(column) != null)
                        showBands = true;
                }
                ColumnHeadersHeight = showBands ? 2 * HeaderHeight : HeaderHeight;
                AppearanceObject headerLooks = view.Appearance.HeaderPanel;
                bool headerColour = headerLooks.Options.UseBackColor && !headerLooks.BackColor.IsEmpty;
                EnableHeadersVisualStyles = !headerColour;
                if (headerColour)
                    ColumnHeadersDefaultCellStyle.BackColor = headerLooks.BackColor;
                foreach (GridColumn column in shown)
                {
                    DataGridViewColumn gridColumn;
                    if (IsCheckColumn(column))
                    {
                        DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
                        checkColumn.ThreeState = true;
                        gridColumn = checkColumn;
                    }
                    else
                        gridColumn = new DataGridViewTextBoxColumn();
                    gridColumn.Tag = column;
                    gridColumn.Name = column.Name;
                    gridColumn.HeaderText = column.DisplayCaption;
                    gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    gridColumn.ReadOnly = true;
                    gridColumn.MinimumWidth = 10;
                    gridColumn.FillWeight = Math.Max(1, Math.Min(column.Width, 60000 / Math.Max(1, shown.Count)));
                    gridColumn.Width = Math.Max(10, column.Width);
                    gridColumn.Resizable = column.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (column.OptionsColumn.FixedWidth)
                        gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    Columns.Add(gridColumn);
                }
            }
            finally
            {
                syncing = false;
            }
        }

        private bool IsCheckColumn(GridColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            if (item != null)
                return item.IsCheck;
            Type type = view.GetFieldType(column);
            return type == typeof(bool) || type == typeof(bool?);
        }

        /// <summary>Sets the number of rows and the current cell after the rows changed.</summary>
        internal void SyncRows()
        {
            syncing = true;
            try
            {
                int count = Columns.Count == 0 ? 0 : view.DisplayRowCount;
                if (RowCount != count)
                {
                    if (count == 0)
                        Rows.Clear();
                    else
                        RowCount = count;
                }
                foreach (DataGridViewColumn gridColumn in Columns)
                {
                    GridColumn column = (GridColumn)gridColumn.Tag;
                    DevExpress.Data.ColumnSortOrder order = column.SortOrder;
                    gridColumn.HeaderCell.SortGlyphDirection = order == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : order == DevExpress.Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
            }
            finally
            {
                syncing = false;
            }
            SyncCurrentCell();
            Invalidate();
        }

        /// <summary>Puts the current cell on the view's focused row and column.</summary>
        internal void SyncCurrentCell()
        {
            if (syncing)
                return;
            syncing = true;
            try
            {
                int row = view.DisplayRowOf(view.FocusedRowHandle);
                if (row < 0 || row >= RowCount || Columns.Count == 0)
                {
                    if (CurrentCell != null)
                        CurrentCell = null;
                    return;
                }
                int column = view.FocusedColumn != null ? ColumnIndexOf(view.FocusedColumn) : -1;
                if (column < 0)
                    column = CurrentCell != null ? CurrentCell.ColumnIndex : 0;
                if (CurrentCell == null || CurrentCell.RowIndex != row || CurrentCell.ColumnIndex != column)
                    CurrentCell = this[column, row];
            }
            catch (InvalidOperationException)
            {
            }
            catch (ArgumentException)
            {
            }
            finally
            {
                syncing = false;
            }
            Invalidate();
        }

        internal void InvalidateRowOf(int rowHandle)
        {
            int row = view.DisplayRowOf(rowHandle);
            if (row >= 0 && row < RowCount)
                InvalidateRow(row);
        }

        internal void ScrollToRow(int rowHandle)
        {
            int row = view.DisplayRowOf(rowHandle);
            if (row < 0 || row >= RowCount)
                return;
            try
            {
                if (row < FirstDisplayedScrollingRowIndex || row >= FirstDisplayedScrollingRowIndex + DisplayedRowCount(false))
                    FirstDisplayedScrollingRowIndex = row;
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>Scrolls so that the cell is shown (before an editor is laid over it).</summary>
        internal void ScrollToCell(int rowHandle, GridColumn column)
        {
            ScrollToRow(rowHandle);
            int index = ColumnIndexOf(column);
            if (index < 0 || Columns[index].Frozen)
                return;
            try
            {
                Rectangle shown = GetColumnDisplayRectangle(index, true);
                if (shown.Width <= 0)
                    FirstDisplayedScrollingColumnIndex = index;
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>Moves the current cell by columns (Tab in an editor).</summary>
        internal void MoveColumn(int delta)
        {
            if (CurrentCell == null || Columns.Count == 0)
                return;
            int column = CurrentCell.ColumnIndex + delta;
            int row = CurrentCell.RowIndex;
            if (column >= Columns.Count)
            {
                column = 0;
                row++;
            }
            else if (column < 0)
            {
                column = Columns.Count - 1;
                row--;
            }
            if (row >= 0 && row < RowCount)
                CurrentCell = this[column, row];
        }

        /// <summary>Moves the current cell by rows (Up/Down in an editor).</summary>
        internal void MoveRow(int delta)
        {
            if (CurrentCell == null)
                return;
            int row = CurrentCell.RowIndex + delta;
            if (row >= 0 && row < RowCount)
                CurrentCell = this[CurrentCell.ColumnIndex, row];
        }

        /// <summary>Lays the editor over the current cell and gives it the focus.</summary>
        internal bool PlaceEditor(Control editor)
        {
            if (CurrentCell == null)
                return false;
            int column = CurrentCell.ColumnIndex;
            int row = CurrentCell.RowIndex;
            Rectangle bounds = GetCellDisplayRectangle(column, row, false);
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return false;
            editor.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            editor.Leave += Editor_Leave;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            return true;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            ((Control)sender).Leave -= Editor_Leave;
            // The value reaches the cell at once, before the click that took the focus is handled; the editor
            // closes afterwards.
            view.PostEditor();
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(view.OnEditorLeft));
        }

        // ---- check boxes ----

        /// <summary>The state a check box cell shows for a value: through the check editor's checked and unchecked
        /// values when the column has one, else true/non-zero/"Y" values are checked.</summary>
        internal static CheckState CheckStateOf(RepositoryItem item, object value)
        {
            RepositoryItemCheckEdit check = item as RepositoryItemCheckEdit;
            if (check != null)
                return check.GetCheckState(value);
            if (value == null || value is DBNull)
                return CheckState.Unchecked;
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            string text = Convert.ToString(value).Trim();
            decimal number;
            if (decimal.TryParse(text, out number))
                return number != 0 ? CheckState.Checked : CheckState.Unchecked;
            return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "y", StringComparison.OrdinalIgnoreCase)
                ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>Switches a check editor as a click on it would.</summary>
        internal static void ToggleCheckEditor(Control editor)
        {
            DevExpress.XtraEditors.CheckEdit check = editor as DevExpress.XtraEditors.CheckEdit;
            if (check != null)
                check.Checked = !check.Checked;
        }

        // ---- cells ----

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null)
                return;
            int handle = view.HandleAtDisplayRow(e.RowIndex);
            bool check = Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn;
            object value = view.GetDisplayValue(handle, column, check);
            if (check && value == null)
                value = CheckState.Unchecked;
            e.Value = value;
        }

        protected override void OnCellErrorTextNeeded(DataGridViewCellErrorTextNeededEventArgs e)
        {
            base.OnCellErrorTextNeeded(e);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && e.RowIndex >= 0)
                e.ErrorText = view.GetColumnError(view.HandleAtDisplayRow(e.RowIndex), column);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0)
                return;
            int handle = view.HandleAtDisplayRow(e.RowIndex);
            if (view.IsGroupRow(handle))
                return;
            if (handle == GridView.AutoFilterRowHandle)
            {
                e.CellStyle.BackColor = SystemColors.Info;
                e.CellStyle.SelectionBackColor = SystemColors.Info;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                return;
            }
            Type type = view.GetFieldType(column);
            HorzAlignment alignment = IsNumeric(type) ? HorzAlignment.Far : HorzAlignment.Near;
            AppearanceObject cellLooks = column.AppearanceCell;
            if (cellLooks.Options.UseTextOptions && cellLooks.TextOptions.HAlignment != HorzAlignment.Default)
                alignment = cellLooks.TextOptions.HAlignment;
            alignment = view.GetCellAlignment(handle, column, alignment);
            e.CellStyle.Alignment = alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                : alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            AppearanceObject appearance = view.GetCellAppearance(handle, column);
            if (appearance != null)
            {
                if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty)
                    e.CellStyle.BackColor = appearance.BackColor;
                if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
                    e.CellStyle.ForeColor = appearance.ForeColor;
                if (appearance.Options.UseFont && appearance.Font != null)
                    e.CellStyle.Font = appearance.Font;
            }
            if (view.IsRowSelected(handle))
            {
                // Without the focus, selected rows are shown in a paler colour (unless that is switched off).
                if (ContainsFocus || !view.OptionsSelection.EnableAppearanceHideSelection)
                {
                    e.CellStyle.BackColor = SystemColors.Highlight;
                    e.CellStyle.ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    e.CellStyle.BackColor = SystemColors.ControlLight;
                    e.CellStyle.ForeColor = SystemColors.ControlText;
                }
            }
            else if (handle == view.FocusedRowHandle && ContainsFocus)
                e.CellStyle.BackColor = Blend(e.CellStyle.BackColor, SystemColors.Highlight);
            // The view decides what is selected: the cell keeps these colours as the current cell too.
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        private static Color Blend(Color back, Color tint)
        {
            if (back.IsEmpty)
                back = SystemColors.Window;
            return Color.FromArgb((back.R * 3 + tint.R) / 4, (back.G * 3 + tint.G) / 4, (back.B * 3 + tint.B) / 4);
        }

        private static bool IsNumeric(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private int HeaderHeight
        {
            get { return Font.Height + 10; }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && showBands)
            {
                PaintBandedHeader(e);
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            int handle = view.HandleAtDisplayRow(e.RowIndex);
            if (handle == GridView.AutoFilterRowHandle && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                e.PaintBackground(e.CellBounds, false);
                e.Handled = true;
            }
            else if (view.IsGroupRow(handle))
            {
                // Group rows are painted across the row after the cells (OnRowPostPaint).
                using (Brush brush = new SolidBrush(GroupBackColor))
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                e.Handled = true;
            }
            else if (handle >= 0 && !(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                // A cell whose editor (picked by CustomRowCellEdit) is a check box shows one.
                GridColumn column = ColumnAt(e.ColumnIndex);
                RepositoryItem item = column != null ? view.GetCellItem(handle, column) : null;
                if (item != null && item.IsCheck)
                {
                    e.PaintBackground(e.CellBounds, false);
                    CheckState state = CheckStateOf(item, view.GetRowCellValue(handle, column));
                    Size glyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                    Point at = new Point(e.CellBounds.X + (e.CellBounds.Width - glyph.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - glyph.Height) / 2);
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, at, state == CheckState.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                        : state == CheckState.Indeterminate ? System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                    e.Handled = true;
                }
            }
        }

        /// <summary>Paints a column header in the lower half and its band's caption, spanning the band's columns,
        /// in the upper half.</summary>
        private void PaintBandedHeader(DataGridViewCellPaintingEventArgs e)
        {
            Rectangle cell = e.CellBounds;
            int half = cell.Height / 2;
            Rectangle lower = new Rectangle(cell.X, cell.Y + half, cell.Width, cell.Height - half);
            Rectangle upper = new Rectangle(cell.X, cell.Y, cell.Width, half);
            GridColumn column = ColumnAt(e.ColumnIndex);
            e.Graphics.FillRectangle(SystemBrushes.Control, cell);
            ControlPaint.DrawBorder(e.Graphics, lower, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            string text = column != null ? column.DisplayCaption : string.Empty;
            SortOrder glyph = Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;
            if (glyph != SortOrder.None)
                text += glyph == SortOrder.Ascending ? " \u25B2" : " \u25BC";
            TextRenderer.DrawText(e.Graphics, text, Font, lower, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            DevExpress.XtraGrid.Views.BandedGrid.GridBand band = column != null ? view.BandOf(column) : null;
            if (band != null)
            {
                // The band spans the neighbouring columns under the same band.
                int left = upper.X;
                for (int i = e.ColumnIndex - 1; i >= 0 && view.BandOf(ColumnAt(i)) == band; i--)
                    left -= Columns[i].Width;
                int right = upper.Right;
                for (int i = e.ColumnIndex + 1; i < Columns.Count && view.BandOf(ColumnAt(i)) == band; i++)
                    right += Columns[i].Width;
                Rectangle span = new Rectangle(left, upper.Y, right - left, upper.Height);
                AppearanceObject looks = band.AppearanceHeader;
                Color back = looks.Options.UseBackColor && !looks.BackColor.IsEmpty ? looks.BackColor : SystemColors.Control;
                using (Brush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, upper);
                Region clip = e.Graphics.Clip;
                e.Graphics.SetClip(upper);
                ControlPaint.DrawBorder(e.Graphics, span, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                TextRenderer.DrawText(e.Graphics, band.Caption, Font, span, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                e.Graphics.Clip = clip;
            }
            e.Handled = true;
        }

        private Color GroupBackColor
        {
            get
            {
                AppearanceObject looks = view.Appearance.GroupRow;
                return looks.Options.UseBackColor && !looks.BackColor.IsEmpty ? looks.BackColor : SystemColors.Control;
            }
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            int handle = view.HandleAtDisplayRow(e.RowIndex);
            int left = RowHeadersVisible ? RowHeadersWidth : 0;
            Rectangle bounds = new Rectangle(left, e.RowBounds.Top, Math.Max(0, DisplayRectangle.Width - left), e.RowBounds.Height - 1);
            if (view.IsGroupRow(handle))
            {
                int indent = view.GetGroupLevel(handle) * GroupIndent;
                bool selected = view.IsRowSelected(handle) && (ContainsFocus || !view.OptionsSelection.EnableAppearanceHideSelection);
                Color back = selected ? SystemColors.Highlight : view.IsRowSelected(handle) ? SystemColors.ControlLight : GroupBackColor;
                using (Brush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, bounds);
                Rectangle glyph = new Rectangle(bounds.X + indent + 4, bounds.Y + (bounds.Height - 9) / 2, 9, 9);
                Color fore = selected ? SystemColors.HighlightText : SystemColors.ControlText;
                using (Pen pen = new Pen(fore))
                {
                    e.Graphics.DrawRectangle(pen, glyph);
                    e.Graphics.DrawLine(pen, glyph.X + 2, glyph.Y + 4, glyph.Right - 2, glyph.Y + 4);
                    if (!view.GetRowExpanded(handle))
                        e.Graphics.DrawLine(pen, glyph.X + 4, glyph.Y + 2, glyph.X + 4, glyph.Bottom - 2);
                }
                Rectangle text = new Rectangle(glyph.Right + 6, bounds.Y, Math.Max(0, bounds.Right - glyph.Right - 6), bounds.Height);
                Font font = new Font(Font, FontStyle.Bold);
                try
                {
                    TextRenderer.DrawText(e.Graphics, view.GetGroupRowText(handle), font, text, fore,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
                finally
                {
                    font.Dispose();
                }
                if (handle == view.FocusedRowHandle && ContainsFocus)
                    ControlPaint.DrawFocusRectangle(e.Graphics, bounds);
            }
            else if (handle == GridView.NewItemRowHandle && !view.HasNewRowValues && view.ActiveEditor == null)
            {
                TextRenderer.DrawText(e.Graphics, "Click here to add a new row", Font, bounds, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            else if (handle >= 0 && RowHeadersVisible && view.IsMasterRow(handle))
            {
                Rectangle glyph = new Rectangle(e.RowBounds.X + (RowHeadersWidth - 9) / 2, e.RowBounds.Y + (e.RowBounds.Height - 9) / 2, 9, 9);
                using (Pen pen = new Pen(SystemColors.ControlText))
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, glyph);
                    e.Graphics.DrawRectangle(pen, glyph);
                    e.Graphics.DrawLine(pen, glyph.X + 2, glyph.Y + 4, glyph.Right - 2, glyph.Y + 4);
                    if (!view.GetMasterRowExpanded(handle))
                        e.Graphics.DrawLine(pen, glyph.X + 4, glyph.Y + 2, glyph.X + 4, glyph.Bottom - 2);
                }
            }
        }

        /// <summary>Whether the cells are being painted (the view then leaves the columns and rows as they are).</summary>
        internal bool Painting { get; private set; }

        private bool syncAfterPaint;

        /// <summary>Brings columns and rows up to date once the painting is over.</summary>
        internal void SyncAfterPaint()
        {
            syncAfterPaint = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Changes of the bound list not yet taken in (a column added to the table after binding) are taken in
            // first: columns rebuilt from a cell's callback would leave the grid painting cells of removed rows.
            view.SyncBeforePaint();
            Painting = true;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                Painting = false;
            }
            if (syncAfterPaint)
            {
                syncAfterPaint = false;
                BeginInvoke(new MethodInvoker(view.SyncHost));
            }
        }

        // ---- focus, mouse, keyboard ----

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (syncing || CurrentCell == null)
                return;
            GridColumn column = ColumnAt(CurrentCell.ColumnIndex);
            int handle = view.HandleAtDisplayRow(CurrentCell.RowIndex);
            if (handle != view.FocusedRowHandle)
            {
                if (!view.MoveFocus(handle, ModifierKeys))
                {
                    // The row left was not valid: the current cell goes back to it.
                    if (IsHandleCreated)
                        BeginInvoke(new MethodInvoker(SyncCurrentCell));
                    return;
                }
            }
            if (column != null && column != view.FocusedColumn)
            {
                view.CloseEditor();
                view.SetFocusedColumnFromHost(column);
            }
            Invalidate();
        }

        // The DataGridView puts its current cell on the first cell when its handle or binding context is made;
        // the view's focus is put back instead.
        protected override void OnHandleCreated(EventArgs e)
        {
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                base.OnHandleCreated(e);
            }
            finally
            {
                syncing = wasSyncing;
            }
            SyncCurrentCell();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            bool wasSyncing = syncing;
            syncing = true;
            try
            {
                base.OnBindingContextChanged(e);
            }
            finally
            {
                syncing = wasSyncing;
            }
            SyncCurrentCell();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Grid != null)
                Grid.SetFocusedView(view);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            view.RaiseMouseDown(e);
            if (Grid != null)
                Grid.RaiseHostMouseDown(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if ((hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader) || hit.RowIndex < 0)
            {
                if (!view.TryCloseEditor())
                    return;
                base.OnMouseDown(e);
                return;
            }
            Focus();
            int handle = view.HandleAtDisplayRow(hit.RowIndex);
            GridColumn column = ColumnAt(hit.ColumnIndex);
            int focusedBefore = view.FocusedRowHandle;
            bool wasCurrent = CurrentCell != null && CurrentCell.RowIndex == hit.RowIndex && CurrentCell.ColumnIndex == hit.ColumnIndex && view.ActiveEditor == null;
            Keys modifiers = ModifierKeys;
            if (handle == focusedBefore && column != null && column != view.FocusedColumn && !view.TryCloseEditor())
                return;
            if (!view.MoveFocus(handle, modifiers))
                return;
            if (column != null && column != view.FocusedColumn)
                view.SetFocusedColumnFromHost(column);
            SyncCurrentCell();
            if ((modifiers & Keys.Control) != 0)
                view.ToggleRowSelection(handle);
            else if (handle == focusedBefore && (modifiers & Keys.Shift) == 0 && view.SelectedRowsCount != 1)
            {
                view.ClearSelection();
                view.SelectRow(handle);
            }
            if (e.Button != MouseButtons.Left)
                return;
            if (view.IsGroupRow(handle))
            {
                int indent = view.GetGroupLevel(handle) * GroupIndent + (RowHeadersVisible ? RowHeadersWidth : 0);
                bool onGlyph = e.X >= indent && e.X <= indent + 18;
                if (onGlyph ? e.Clicks == 1 : e.Clicks > 1)
                    view.SetRowExpanded(handle, !view.GetRowExpanded(handle));
                return;
            }
            if (hit.Type == DataGridViewHitTestType.RowHeader)
            {
                if (view.IsMasterRow(handle))
                    view.ToggleMasterRow(handle);
                return;
            }
            if (column == null || modifiers != Keys.None)
                return;
            if (Columns[hit.ColumnIndex] is DataGridViewCheckBoxColumn)
                view.ToggleCheck();
            else if (e.Clicks == 1 && (wasCurrent || !view.OptionsSelection.MultiSelect))
                view.ShowEditorCore(null);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            view.RaiseMouseUp(e);
            if (Grid != null)
                Grid.RaiseHostMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            view.RaiseClick(e);
            if (Grid != null)
                Grid.RaiseHostClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            view.RaiseDoubleClick(e);
            if (Grid != null)
                Grid.RaiseHostDoubleClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (Grid != null)
                Grid.RaiseHostMouseDoubleClick(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.Button != MouseButtons.Left || !view.OptionsCustomization.AllowSort
                || column.OptionsColumn.AllowSort == DefaultBoolean.False || !view.CanLeaveRow())
                return;
            view.ToggleSort(column, (ModifierKeys & Keys.Shift) != 0);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (syncing || AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill)
                return;
            GridColumn column = e.Column.Tag as GridColumn;
            if (column != null)
                column.SetWidthFromDisplay(e.Column.Width);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            view.CloseEditor();
            base.OnScroll(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            view.CloseEditor();
            base.OnSizeChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            view.RaiseKeyDown(e);
            if (Grid != null)
                Grid.RaiseHostKeyDown(e);
            if (e.Handled)
                return;
            int handle = view.FocusedRowHandle;
            bool group = view.IsGroupRow(handle);
            switch (e.KeyCode)
            {
                case Keys.F2:
                    view.ShowEditor();
                    e.Handled = true;
                    return;
                case Keys.Enter:
                    if (group)
                        view.SetRowExpanded(handle, !view.GetRowExpanded(handle));
                    else
                        view.ShowEditor();
                    e.Handled = true;
                    return;
                case Keys.Space:
                    if (CurrentCell != null && Columns[CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn && !group)
                    {
                        view.ToggleCheck();
                        e.Handled = true;
                        return;
                    }
                    break;
                case Keys.Add:
                case Keys.Right:
                    if (group)
                    {
                        view.SetRowExpanded(handle, true);
                        e.Handled = true;
                        return;
                    }
                    break;
                case Keys.Subtract:
                case Keys.Left:
                    if (group)
                    {
                        view.SetRowExpanded(handle, false);
                        e.Handled = true;
                        return;
                    }
                    break;
                case Keys.A:
                    if (e.Control && view.OptionsSelection.MultiSelect)
                    {
                        view.SelectAllShown();
                        e.Handled = true;
                        return;
                    }
                    break;
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                case Keys.Tab:
                    if (!view.CanLeaveRow())
                    {
                        e.Handled = true;
                        return;
                    }
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            view.RaiseKeyPress(e);
            if (Grid != null)
                Grid.RaiseHostKeyPress(e);
            if (e.Handled)
                return;
            if (!char.IsControl(e.KeyChar) && view.ActiveEditor == null && !view.IsGroupRow(view.FocusedRowHandle)
                && CurrentCell != null && !(Columns[CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                if (view.ShowEditorCore(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyPress(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter, Escape and Tab are grid keys (they end the edit or open the editor, cancel the row's changes, move to the next cell)
            // and do not reach the form's accept and cancel buttons; Tab leaves the grid unless UseTabKey.
            Keys key = keyData & Keys.KeyCode;
            bool plain = (keyData & (Keys.Control | Keys.Alt)) == 0;
            if (view.ActiveEditor != null)
            {
                if (key == Keys.Enter && plain)
                {
                    view.EndEditByEnter();
                    return true;
                }
                if (key == Keys.Escape)
                {
                    view.HideEditor();
                    return true;
                }
                if (key == Keys.Tab && plain && view.OptionsNavigation.UseTabKey)
                {
                    if (view.TryCloseEditor())
                        MoveColumn((keyData & Keys.Shift) != 0 ? -1 : 1);
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }
            if (key == Keys.Enter && plain)
            {
                OnKeyDown(new KeyEventArgs(keyData));
                return true;
            }
            if (key == Keys.Escape && plain && view.CancelRowEdit())
                return true;
            if (key == Keys.Tab && !view.OptionsNavigation.UseTabKey)
                return FindForm() != null && FindForm().SelectNextControl(this, (keyData & Keys.Shift) == 0, true, true, true);
            return base.ProcessDialogKey(keyData);
        }
    }
}
