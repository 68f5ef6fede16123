/*
 * Builds modal dialogs over DataTables: Pick shows one table in a read-only single-row grid with
 * OK and Cancel and returns the row picked, and ShowTabs puts each table on its own tab behind a
 * Close button. Both use NewForm for the window and NewGrid for a grid bound to the table's
 * DefaultView. NewGrid can also hide unnamed columns and rename headers. Each form is disposed
 * once ShowDialog returns.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Small dialogs of the business classes: pick one row of a list, or show tables read-only on tabs.
    /// </summary>
    internal static class GridDialog
    {
        /// <summary>Shows the rows of oTable (only the named columns, with the given captions) and returns the one picked with OK, or null.</summary>
        internal static DataRow Pick(string sTitle, DataTable oTable, string[] saColumns, string[] saCaptions)
        {
            using (Form oForm = NewForm(sTitle))
            {
                DataGridView oGrid = NewGrid(oTable, saColumns, saCaptions);
                // A double-click on a data row sets DialogResult, which closes the modal form as
                // OK; RowIndex is -1 on the header row, so a header double-click does nothing.
                oGrid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) oForm.DialogResult = DialogResult.OK; };
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                FlowLayoutPanel oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                oButtons.Controls.Add(btnCancel);
                oButtons.Controls.Add(btnOK);
                // The filling grid is added before the bottom-docked panel so the panel is docked
                // first and the grid takes only the space left above it.
                oForm.Controls.Add(oGrid);
                oForm.Controls.Add(oButtons);
                oForm.AcceptButton = btnOK;
                oForm.CancelButton = btnCancel;
                // CurrentRow is null when the table has no rows, so OK on an empty grid still
                // returns null.
                if (oForm.ShowDialog() != DialogResult.OK || oGrid.CurrentRow == null)
                    return null;
                // The grid is bound to DefaultView, so each bound item is a DataRowView whose Row
                // belongs to oTable itself.
                return ((DataRowView)oGrid.CurrentRow.DataBoundItem).Row;
            }
        }

        /// <summary>Shows each table read-only on its own tab; iSelected is the tab shown first.</summary>
        internal static void ShowTabs(string sTitle, DataTable[] oTables, string[] saTabCaptions, int iSelected)
        {
            using (Form oForm = NewForm(sTitle))
            {
                TabControl oTabs = new TabControl { Dock = DockStyle.Fill };
                for (int i = 0; i < oTables.Length; i++)
                {
                    // saTabCaptions is indexed alongside oTables, so it needs at least as many
                    // entries.
                    TabPage oPage = new TabPage(saTabCaptions[i]);
                    oPage.Controls.Add(NewGrid(oTables[i], null, null));
                    oTabs.TabPages.Add(oPage);
                }
                // An out-of-range iSelected, such as -1, or 3 with three tables, leaves the first
                // tab shown.
                if (iSelected >= 0 && iSelected < oTabs.TabCount)
                    oTabs.SelectedIndex = iSelected;
                Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                oForm.Controls.Add(oTabs);
                oForm.Controls.Add(btnClose);
                // As CancelButton, Close also answers Esc; the form's result is not read.
                oForm.CancelButton = btnClose;
                oForm.ShowDialog();
            }
        }

        private static Form NewForm(string sTitle)
        {
            return new Form { Text = sTitle, Size = new Size(520, 420), StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false };
        }

        private static DataGridView NewGrid(DataTable oTable, string[] saColumns, string[] saCaptions)
        {
            DataGridView oGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false, DataSource = oTable.DefaultView };
            if (saColumns != null)
            {
                // The columns are generated only when binding runs, so hiding waits for
                // DataBindingComplete. With saColumns {"CODE"} and saCaptions {"Code"}, the CODE
                // column stays visible with header "Code" and every other column is hidden.
                oGrid.DataBindingComplete += (s, e) =>
                {
                    foreach (DataGridViewColumn oCol in oGrid.Columns)
                    {
                        int i = System.Array.IndexOf(saColumns, oCol.DataPropertyName);
                        oCol.Visible = i >= 0;
                        if (i >= 0 && saCaptions != null)
                            oCol.HeaderText = saCaptions[i];
                    }
                };
            }
            return oGrid;
        }
    }
}
