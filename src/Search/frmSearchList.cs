/*
 * A reusable picker dialog. SetRows loads a copy of a table with an extra tick column, the text
 * box filters that copy's default view, and GetSelectedTable or GetSelectedKeys return the chosen
 * rows after the dialog closes. In multi-select mode the chosen rows are the ticked ones. In
 * single-select mode the chosen row is the current one, and double-click or Enter confirm just as
 * OK does. GetSelectedTable and GetSelectedKeys rely on the table that SetRows stores. Subclasses
 * reach the protected controls directly, for example to disable OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Search
{
    /// <summary>
    /// Picker dialog behind the CommomSearch look-ups and the selection forms of this namespace.
    /// It lists rows, narrows them to those containing the typed text, and hands back the chosen
    /// rows: the ticked rows when several may be chosen, otherwise the current row (double-click
    /// or Enter also confirms).
    /// </summary>
    public class frmSearchList : Form
    {
        /// <summary>
        /// Name of the bool tick column added to the copied table. It is removed again before rows
        /// are handed back.
        /// </summary>
        private const string SELECTED = "__SELECTED";

        protected Label lblFind;
        protected TextBox txtFind;
        protected DataGridView grdRows;
        protected Button btnOK;
        protected Button btnCancel;

        /// <summary>
        /// Working copy of the caller's rows; the tick column and the filter are applied here, not
        /// to the caller's table.
        /// </summary>
        private DataTable oDtRows;
        private string[] sColumns;
        private bool bMultiSelect;

        public frmSearchList()
        {
            lblFind = new Label();
            txtFind = new TextBox();
            grdRows = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            Panel pnlTop = new Panel();
            Panel pnlBottom = new Panel();
            // The panels get the window's width before their anchored children, so that docking does not move them.
            ClientSize = new Size(400, 420);
            pnlTop.Width = pnlBottom.Width = ClientSize.Width;

            lblFind.Text = "Look for";
            lblFind.AutoSize = true;
            lblFind.Location = new Point(8, 11);
            txtFind.Location = new Point(70, 8);
            txtFind.Width = 300;
            // Anchored right so the box widens with the window.
            txtFind.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            txtFind.TextChanged += new EventHandler(txtFind_TextChanged);
            pnlTop.Height = 36;
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Controls.Add(lblFind);
            pnlTop.Controls.Add(txtFind);

            btnOK.Text = "OK";
            // In the 400-wide window, OK at 226 and Cancel at 308 sit at the right edge and stay
            // there when the window is resized.
            btnOK.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnOK.Location = new Point(226, 8);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnCancel.Location = new Point(308, 8);
            // Cancel needs no handler: its DialogResult closes the dialog, and CancelButton lets
            // Esc do the same.
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Height = 40;
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Controls.Add(btnOK);
            pnlBottom.Controls.Add(btnCancel);

            grdRows.Dock = DockStyle.Fill;
            grdRows.AutoGenerateColumns = false;
            grdRows.AllowUserToAddRows = false;
            grdRows.AllowUserToDeleteRows = false;
            grdRows.RowHeadersVisible = false;
            grdRows.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Only one grid row is ever highlighted; multi-select uses the tick column instead.
            grdRows.MultiSelect = false;
            grdRows.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdRows.CellDoubleClick += new DataGridViewCellEventHandler(grdRows_CellDoubleClick);
            grdRows.KeyDown += new KeyEventHandler(grdRows_KeyDown);

            // The Fill grid is added first. Docking is applied to later-added controls first, so
            // both panels take their edges before the grid fills the remaining space.
            Controls.Add(grdRows);
            Controls.Add(pnlTop);
            Controls.Add(pnlBottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Fills the list. sColumns/sCaptions name the shown columns; sKeyColumn and oSelectedKeys
        /// tick the rows already chosen (multi-select) or put the cursor on the first of them.
        /// </summary>
        public void SetRows(string sTitle, DataTable dtRows, string[] srColumns, string[] sCaptions, bool bMulti, string sKeyColumn, ICollection<string> oSelectedKeys)
        {
            Text = sTitle;
            sColumns = srColumns;
            bMultiSelect = bMulti;
            // The table is copied so the extra column and ticks never touch the caller's table.
            // Keys are compared trimmed, so "A " in the data matches "A" in oSelectedKeys. With no
            // key column or no key list, every row starts unticked.
            oDtRows = dtRows.Copy();
            oDtRows.Columns.Add(SELECTED, typeof(bool));
            foreach (DataRow oRow in oDtRows.Rows)
                oRow[SELECTED] = sKeyColumn != null && oSelectedKeys != null && oSelectedKeys.Contains(Convert.ToString(oRow[sKeyColumn]).Trim());
            // Accepting changes makes the initial ticks part of each row's original state rather
            // than edits.
            oDtRows.AcceptChanges();

            grdRows.Columns.Clear();
            // Only multi-select gets the tick column, which is editable. The text columns are
            // read-only, so a tick is the only thing a user can change.
            if (bMultiSelect)
            {
                DataGridViewCheckBoxColumn oCheck = new DataGridViewCheckBoxColumn();
                oCheck.DataPropertyName = SELECTED;
                oCheck.HeaderText = "";
                oCheck.Name = SELECTED;
                oCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                oCheck.Width = 28;
                grdRows.Columns.Add(oCheck);
            }
            // sCaptions is indexed in step with srColumns, so it needs at least as many entries.
            for (int i = 0; i < sColumns.Length; i++)
            {
                DataGridViewTextBoxColumn oColumn = new DataGridViewTextBoxColumn();
                oColumn.DataPropertyName = sColumns[i];
                oColumn.HeaderText = sCaptions[i];
                oColumn.Name = sColumns[i];
                oColumn.ReadOnly = true;
                grdRows.Columns.Add(oColumn);
            }
            grdRows.DataSource = oDtRows.DefaultView;

            // Single-select has no tick column, so the first pre-selected row in view order gets
            // the cursor instead. Cells[0] is then the first text column.
            if (!bMultiSelect)
            {
                for (int i = 0; i < oDtRows.DefaultView.Count; i++)
                {
                    if ((bool)oDtRows.DefaultView[i][SELECTED])
                    {
                        grdRows.CurrentCell = grdRows.Rows[i].Cells[0];
                        break;
                    }
                }
            }
        }

        /// <summary>The chosen rows, with the columns of the table given to SetRows.</summary>
        public DataTable GetSelectedTable()
        {
            // Commits a tick still being edited, so the click that made it is counted.
            grdRows.EndEdit();
            DataTable dtSelected = oDtRows.Clone();
            if (bMultiSelect)
            {
                // Reads the table rather than the filtered view, so ticked rows hidden by the
                // current filter are still returned.
                foreach (DataRow oRow in oDtRows.Rows)
                    if (oRow[SELECTED] is bool && (bool)oRow[SELECTED]) dtSelected.ImportRow(oRow);
            }
            else if (grdRows.CurrentRow != null && grdRows.CurrentRow.DataBoundItem is DataRowView)
            {
                // Single-select returns the current grid row, mapped back through its DataRowView
                // to the underlying data row.
                dtSelected.ImportRow(((DataRowView)grdRows.CurrentRow.DataBoundItem).Row);
            }
            // Removing the tick column leaves only the caller's columns. When nothing is chosen,
            // the table is empty but still has those columns.
            dtSelected.Columns.Remove(SELECTED);
            dtSelected.AcceptChanges();
            return dtSelected;
        }

        /// <summary>Keys (sKeyColumn values) of the chosen rows.</summary>
        public List<string> GetSelectedKeys(string sKeyColumn)
        {
            // Values are trimmed and come in the order GetSelectedTable returns its rows.
            List<string> oKeys = new List<string>();
            foreach (DataRow oRow in GetSelectedTable().Rows)
                oKeys.Add(Convert.ToString(oRow[sKeyColumn]).Trim());
            return oKeys;
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            if (oDtRows == null) return;
            string sFind = txtFind.Text.Trim();
            // Blank text clears the filter and shows every row.
            if (sFind.Length == 0)
            {
                oDtRows.DefaultView.RowFilter = string.Empty;
                return;
            }
            StringBuilder sbEscaped = new StringBuilder();
            foreach (char c in sFind)
            {
                // LIKE wildcards and brackets are wrapped in brackets so they match literally, and
                // quotes are doubled so they stay inside the literal. Typing 50% gives LIKE
                // '%50[%]%'.
                if (c == '*' || c == '%' || c == '[' || c == ']') sbEscaped.Append('[').Append(c).Append(']');
                else if (c == '\'') sbEscaped.Append("''");
                else sbEscaped.Append(c);
            }
            StringBuilder sbFilter = new StringBuilder();
            foreach (string sColumn in sColumns)
            {
                if (sbFilter.Length > 0) sbFilter.Append(" OR ");
                // Each shown column is converted to text and tested for the substring. The tests
                // are joined by OR, so a row stays visible when any of its columns contains the
                // text.
                sbFilter.Append("CONVERT([").Append(sColumn).Append("], 'System.String') LIKE '%").Append(sbEscaped).Append("%'");
            }
            oDtRows.DefaultView.RowFilter = sbFilter.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Single-select needs a current row. Multi-select may confirm with nothing ticked,
            // which yields an empty table.
            if (!bMultiSelect && grdRows.CurrentRow == null)
            {
                MessageBox.Show("Please select an entry.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult before Close lets a subclass's FormClosing handler tell an OK
            // close from any other.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void grdRows_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below 0 is a header click and is ignored. In multi-select mode a
            // double-click does not confirm.
            if (!bMultiSelect && e.RowIndex >= 0) btnOK_Click(sender, e);
        }

        private void grdRows_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !bMultiSelect)
            {
                // Marked as handled so the grid does not move to the next row before the current
                // one is taken.
                e.Handled = true;
                btnOK_Click(sender, e);
            }
        }
    }
}
