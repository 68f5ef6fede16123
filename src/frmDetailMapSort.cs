/*
 * Lets a user pick fields from a list of all available ones, put them in order, and get the
 * ordered list back through SortedDataset. The caller passes in the full field set and any earlier
 * choice. Load fills the left grid from oDsAll and builds oDsSelected, the working list shown on
 * the right, either from oDsOriginal or as an empty copy of oDsAll's schema. Select and Deselect
 * add and remove rows in oDsSelected, Move Up and Move Down reorder them, and OK numbers them
 * before closing. sFromTransMail must be set before Load, because it picks between two column
 * layouts: one ordered by table position and ID, the other by an SLNO column.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Masters
{
    public partial class frmDetailMapSort : System.Windows.Forms.Form
    {
        #region Class Varibles

        /// <summary>
        /// Returns the working list of chosen fields: OK leaves it filled and Cancel sets it to
        /// null. The fill methods run at Load assign oDsSelected themselves, so a dataset set here
        /// before the form loads is replaced once they reach their Clone step.
        /// </summary>
        public DataSet SortedDataset
        {
            get { return this.oDsSelected; }
            set { this.oDsSelected = value; }
        }

        /// <summary>
        /// Supplies the application name for message boxes, the error log and the setup in Load;
        /// the parameterless constructor leaves it null.
        /// </summary>
        Shared.Tools oTools;

        /// <summary>
        /// Every field that can be chosen, bound to the left grid. With the parameterized
        /// constructor this is the caller's own dataset, so the column rename, the added GROUP_NAME
        /// column and the row deletions made at Load also change the caller's data.
        /// </summary>
        DataSet oDsAll = new DataSet();

        /// <summary>
        /// Working list of chosen fields, bound to the right grid; the result is the row order of
        /// its first table, or its SLNO order in the TransMail layout.
        /// </summary>
        DataSet oDsSelected = new DataSet();

        /// <summary>
        /// Fields chosen earlier. Load overwrites some of their columns with current values from
        /// oDsAll, again in the caller's dataset, and then takes a copy as the working list.
        /// </summary>
        DataSet oDsOriginal = new DataSet();

        /// <summary>
        /// Running number for newly added rows. As a field it keeps its value between Select
        /// clicks, and it starts at -1 so that the first row added to an empty list gets 0.
        /// </summary>
        int iSl = -1;

        #endregion

        /// <summary>  This property is used to check whether its in from frmTransMail </summary>

        public bool sFromTransMail = false;

        /// <summary>  Default Constructor </summary>
        public frmDetailMapSort()
        {
            // Leaves oTools null and all datasets empty, so Load finds nothing to show.
            InitializeComponent();
        }

        /// <summary>
        /// Parametirized constructor
        /// </summary>
        public frmDetailMapSort(ref Shared.Tools roTools,ref System.Data.DataSet roDsAll,ref System.Data.DataSet roDsOriginal)
        {
            InitializeComponent();
            // The datasets are kept by reference, not copied.
            oTools = roTools;
            this.oDsAll = roDsAll;
            this.oDsOriginal = roDsOriginal;
        }

        /// <summary>
        /// Event trigger when the form is loaded
        /// </summary>
        private void frmDetailMapSort_Load(object sender, EventArgs e)
        {
            // The flag chooses which column layout the datasets are expected to have.
            if(!this.sFromTransMail)
            {
                this.FillDetails();
            }
            else
            {
                this.FillDetailsForTransMail();
            }
            Shared.CWEIManager oEI = null;

            oEI = new Shared.CWEIManager(ref oTools);

            object o = this;

            string sWEIErr = string.Empty;

            // Hands the module file name, the form's name and the form itself to
            // Shared.CWEIManager; the text returned through sWEIErr is not read here.
            oEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref o, ref sWEIErr);
        }

        /// <summary>
        /// This method is used to populate the details of the grids
        /// </summary>
        private void FillDetailsForTransMail()
        {
            try
            {
                // The TransMail data names its description column FIELD_CAPTION, and renaming it
                // lets the FIELD_DESC columns of both grids bind to it. If the column is missing
                // this line throws, and the empty catch below ends the method with no message or
                // log, leaving both grids unbound.
                oDsAll.Tables[0].Columns["FIELD_CAPTION"].ColumnName = "FIELD_DESC";
                oDsAll.AcceptChanges();
                this.gcAllproperties.DataSource = oDsAll.Tables[0].DefaultView;
                // Clone gives an empty table with oDsAll's columns, which serves as the working
                // list when there is no earlier choice.
                oDsSelected = oDsAll.Clone();
                if (oDsOriginal != null && oDsOriginal.Tables.Count > 0 && oDsOriginal.Tables[0].Rows.Count > 0)
                {
                    DataRow[] _oRows = null;
                    for (int i = 0; i < oDsOriginal.Tables[0].Rows.Count; i++)
                    {
                        // Single quotes are doubled so that a name containing one still forms a
                        // valid filter expression; only the first match is used.
                        _oRows = oDsAll.Tables[0].Select("FIELD_NAME = '" + oDsOriginal.Tables[0].Rows[i]["FIELD_NAME"].ToString().Replace("'", "''") + "'");
                        if (_oRows.Length != 0)
                        {
                            // Refreshes the earlier row's description, id, alignment and length
                            // from the current field list; rows whose name is no longer listed
                            // keep their old values.
                            oDsOriginal.Tables[0].Rows[i]["FIELD_DESC"] = _oRows[0]["FIELD_DESC"];
                            oDsOriginal.Tables[0].Rows[i]["FIELD_ID"] = _oRows[0]["FIELD_ID"];
                            oDsOriginal.Tables[0].Rows[i]["FIELD_DESC"] = _oRows[0]["FIELD_DESC"];
                            oDsOriginal.Tables[0].Rows[i]["ALIGNMENT"] = _oRows[0]["ALIGNMENT"];
                            oDsOriginal.Tables[0].Rows[i]["COLUMN_LENGTH"] = _oRows[0]["COLUMN_LENGTH"];
                        }
                    }
                    oDsOriginal.AcceptChanges();
                    // Copy makes a separate dataset, so edits to the working list don't reach
                    // oDsOriginal; the caller gets them through SortedDataset.
                    oDsSelected = oDsOriginal.Copy();
                }
                oDsSelected.AcceptChanges();

                if (oDsSelected != null && oDsSelected.Tables.Count > 0)
                {
                    this.grdSelected.DataSource = oDsSelected.Tables[0].DefaultView;
                }
                if (oDsSelected != null && oDsSelected.Tables.Count > 0)
                {
                    // Sorting the view by SLNO makes the grid order match the numbers that Move Up
                    // and Move Down swap.
                    oDsSelected.Tables[0].DefaultView.Sort = "SLNO";
                    this.grdSelected.DataSource = oDsSelected.Tables[0].DefaultView;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This method is used to populate the details of the grids
        /// </summary>
        private void FillDetails()
        {
            DataTable _oDt = new DataTable();
            try
            {
                if (oDsAll != null && oDsAll.Tables.Count > 0)
                {
                    // GROUP_NAME is bound to the grouping column of the left grid, so it must
                    // exist before binding.
                    if (!oDsAll.Tables[0].Columns.Contains("GROUP_NAME"))
                    {
                        oDsAll.Tables[0].Columns.Add("GROUP_NAME", typeof(System.String));
                        oDsAll.AcceptChanges();
                    }

                    // When no row has a non-zero PARENT_ID there is nothing to group by, so the
                    // group column set up in the designer is ungrouped and hidden. Rows with an
                    // empty PARENT_ID are not removed on this path.
                    if (oDsAll.Tables[0].Select("PARENT_ID<>0").Length == 0)
                    {
                        this.gcGroupName.GroupIndex = -1;
                        this.gcGroupName.Visible = false;
                    }
                    else
                    {
                        // Walks backwards so that a Delete which removes a row at once, as it does
                        // for a row still in the Added state, doesn't shift the rows not yet
                        // visited. PARENT_ID 1, 2 and 3 each get a fixed group caption, and
                        // PARENT_ID 2, for example, gives "Task Properties". An empty or DBNull
                        // PARENT_ID, whose ToString is empty, drops the row, and any other value
                        // leaves GROUP_NAME empty.
                        for (int i = oDsAll.Tables[0].Rows.Count - 1; i >= 0; i--)
                        {
                            if (oDsAll.Tables[0].Rows[i]["PARENT_ID"].ToString().Equals("1"))
                            {
                                oDsAll.Tables[0].Rows[i]["GROUP_NAME"] = "Document Properties";
                            }
                            else if (oDsAll.Tables[0].Rows[i]["PARENT_ID"].ToString().Equals("2"))
                            {
                                oDsAll.Tables[0].Rows[i]["GROUP_NAME"] = "Task Properties";
                            }
                            else if (oDsAll.Tables[0].Rows[i]["PARENT_ID"].ToString().Equals("3"))
                            {
                                oDsAll.Tables[0].Rows[i]["GROUP_NAME"] = "General Properties";
                            }
                            else if (oDsAll.Tables[0].Rows[i]["PARENT_ID"].ToString().Equals(string.Empty))
                            {
                                oDsAll.Tables[0].Rows[i].Delete();
                            }
                        }
                    }
                    // Commits the deletions, so deleted rows are gone from the table before it is
                    // bound and cloned.
                    oDsAll.AcceptChanges();
                    this.gcAllproperties.DataSource = oDsAll.Tables[0].DefaultView;
                    oDsSelected = oDsAll.Clone();
                    if (oDsOriginal != null && oDsOriginal.Tables.Count > 0 && oDsOriginal.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] _oRows = null;
                        for (int i = 0; i < oDsOriginal.Tables[0].Rows.Count; i++)
                        {
                            // Same lookup as in FillDetailsForTransMail, but it refreshes
                            // description, CHAR_ID, sheet name, object type and PARENT_ID instead.
                            _oRows = oDsAll.Tables[0].Select("FIELD_NAME = '" + oDsOriginal.Tables[0].Rows[i]["FIELD_NAME"].ToString().Replace("'", "''") + "'");
                            if (_oRows.Length != 0)
                            {
                                oDsOriginal.Tables[0].Rows[i]["FIELD_DESC"] = _oRows[0]["FIELD_DESC"];
                                oDsOriginal.Tables[0].Rows[i]["CHAR_ID"] = _oRows[0]["CHAR_ID"];
                                oDsOriginal.Tables[0].Rows[i]["SHEET_NAME_XL"] = _oRows[0]["SHEET_NAME_XL"];
                                oDsOriginal.Tables[0].Rows[i]["CHAR_OBJ_TYPE"] = _oRows[0]["CHAR_OBJ_TYPE"];
                                oDsOriginal.Tables[0].Rows[i]["PARENT_ID"] = _oRows[0]["PARENT_ID"];
                            }
                        }
                        oDsOriginal.AcceptChanges();
                        oDsSelected = oDsOriginal.Copy();
                    }
                    oDsSelected.AcceptChanges();
                    if (oDsSelected != null && oDsSelected.Tables.Count > 0)
                    {
                        this.grdSelected.DataSource = oDsSelected.Tables[0].DefaultView;
                    }
                }
            }
            catch (System.Exception _oError)
            {
                // Error handler used throughout: it shows the message and then tries to log it,
                // ignoring any failure while logging.
                MessageBox.Show(_oError.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                { oTools.ErrorLog(_oError.Message.ToString(), _oError.Message.ToString(), "FillDetails", this.Name, "Masters"); }
                catch { }
            }
        }


        /// <summary>
        /// This method is used to select the Columns.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView _oGv = null;
            DataRow[] _oSelectedRows = null;
            DataRow _oRow = null;
            DataRow[] _oRows = null;
            try
            {
                gvSelected.OptionsSelection.MultiSelect = true;
                // In the ID layout, iSl restarts from the ID of the last row, or from 0 if that ID
                // doesn't parse; the TransMail layout keeps iSl from the previous click.
                if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Rows.Count > 0)
                {
                    if (!sFromTransMail)
                    int.TryParse(oDsSelected.Tables[0].Rows[oDsSelected.Tables[0].Rows.Count - 1]["ID"].ToString(), out iSl);
                }
                _oGv = gvAllProperties;
                _oSelectedRows = new DataRow[_oGv.SelectedRowsCount];
                for (int i = 0; i < _oGv.SelectedRowsCount; i++)
                {
                    _oRows = null;
                    // Takes each highlighted row of the left grid as a DataRow.
                    _oSelectedRows[i] = _oGv.GetDataRow(_oGv.GetSelectedRows()[i]);
                    _oRows = oDsSelected.Tables[0].Select("FIELD_NAME = '" + _oSelectedRows[i]["FIELD_NAME"]?.ToString().Replace("'", "''") + "'");
                    // A field already in the working list, matched by FIELD_NAME, is skipped, so
                    // selecting it again adds no duplicate.
                    if (_oRows.Length == 0)
                    {
                        // The new number is the row count plus one, or the previous iSl plus one
                        // when the list is empty. Example with an empty list on the first click
                        // and three fields selected: iSl goes from -1 to 0, then to 2 (one row
                        // plus one), then to 3. In TransMail that gives SLNO 1, 2, 3, because 0 is
                        // raised to 1; in the ID layout it gives IDs 0, 2, 3, which OK later
                        // renumbers.
                        if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Rows.Count > 0)
                            iSl = oDsSelected.Tables[0].Rows.Count + 1;
                        else
                        iSl++;
                        _oRow = oDsSelected.Tables[0].NewRow();
                        _oRow["FIELD_NAME"] = _oSelectedRows[i]["FIELD_NAME"];
                        _oRow["FIELD_DESC"] = _oSelectedRows[i]["FIELD_DESC"];
                        // The ID layout carries CHAR_ID, PARENT_ID and ID; the TransMail layout
                        // carries SLNO, ALIGNMENT, COLUMN_LENGTH and FIELD_ID.
                        if (!sFromTransMail)
                        {
                            _oRow["CHAR_ID"] = _oSelectedRows[i]["CHAR_ID"];
                            _oRow["PARENT_ID"] = _oSelectedRows[i]["PARENT_ID"];

                            _oRow["ID"] = iSl;
                        }
                        else
                        {
                            if (iSl == 0)
                                _oRow["SLNO"] = iSl + 1;
                            else
                                _oRow["SLNO"] = iSl;
                            _oRow["ALIGNMENT"] = _oSelectedRows[i]["ALIGNMENT"];
                            _oRow["COLUMN_LENGTH"] = _oSelectedRows[i]["COLUMN_LENGTH"];
                            _oRow["FIELD_ID"] = _oSelectedRows[i]["FIELD_ID"];
                        }
                        oDsSelected.Tables[0].Rows.Add(_oRow);
                    }
                }
                if (oDsSelected != null && oDsSelected.Tables.Count > 0)
                    oDsSelected.Tables[0].AcceptChanges();
            }
            catch (Exception _oError)
            {
                MessageBox.Show(_oError.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                { oTools.ErrorLog(_oError.Message.ToString(), _oError.Message.ToString(), "btnSelect_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// This method is used to deselect the Columns.
        /// </summary>
        private void btnDeselect_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView _oGv = null;
            DataRow[] _oSelectedRows = null;
            DataRow[] _oRows = null;
            try
            {
                // Removes each highlighted row of the right grid from the working list.
                gvSelected.OptionsSelection.MultiSelect = true;

                _oGv = gvSelected;
                _oSelectedRows = new DataRow[_oGv.SelectedRowsCount];
                if (_oGv.RowCount == 0)
                {
                    return;
                }
                int _iRow = _oGv.FocusedRowHandle;

                for (int i = _oGv.SelectedRowsCount - 1; i >= 0; i--)
                {
                    _oRows = null;
                    _oSelectedRows[i] = _oGv.GetDataRow(_oGv.GetSelectedRows()[i]);
                    _oRows = oDsSelected.Tables[0].Select("FIELD_NAME = '" + _oSelectedRows[i]["FIELD_NAME"]?.ToString().Replace("'", "''") + "'");

                    // A row is removed only when exactly one row has that FIELD_NAME; with two or
                    // more matches, none is removed.
                    if (_oRows.Length == 1)
                    {
                        oDsSelected.Tables[0].Rows.Remove(_oRows[0]);
                    }
                }

                // Only the TransMail layout has SLNO, while the ID layout is renumbered by OK
                // instead. Example: SLNO 1, 3, 4, left after removing 2, become 1, 2, 3.
                if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Columns.Contains("SLNO") && oDsSelected.Tables[0].Rows.Count>0)
                {
                    // SLNO is rewritten as 1..n in the current SLNO sort order.
                    DataRow[] _oSortedRows = oDsSelected.Tables[0].Select(string.Empty, "SLNO");
                    for (int i = 0; i < oDsSelected.Tables[0].Rows.Count; i++)
                    {
                        _oSortedRows[i]["SLNO"] = i+1;
                    }
                    oDsSelected.AcceptChanges();
                }
                
            }
            catch (Exception _oError)
            {
                MessageBox.Show(_oError.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                { oTools.ErrorLog(_oError.Message.ToString(), _oError.Message.ToString(), "btnDeselect_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// This method is used to MoveUp the Columns.
        /// </summary>
        private void btnMoveUp_Click(object sender, System.EventArgs e)
        {
            int _i = -1;
            int _iRow = -1;
            DataRow _oRow = null;

            int _iGridSl = -1;
            string _sFldName = string.Empty;
            string _sFldDesc = string.Empty;
            int _iChardID = -1;
            int _iParentId = -1;

            DevExpress.XtraGrid.Views.Grid.GridView _oGv = null;

            try
            {
                System.Data.DataTable _oDtResults = null;

                // Only one row is moved: multi-select is turned off for the move and back on at
                // the end. If an exception stops the method first, it stays off until Select or
                // Deselect turns it on again.
                gvSelected.OptionsSelection.MultiSelect = false;
                _oGv = this.gvSelected;
                if (_oGv.RowCount == 0)
                {
                    return;
                }
                if (!sFromTransMail)
                {
                    // In the ID layout the right grid shows the table in its own order and the
                    // user can't sort it, so the row's table index is its position on screen.
                    _oRow = _oGv.GetDataRow(_oGv.GetSelectedRows()[0]);
                    _iRow = oDsSelected.Tables[0].Rows.IndexOf(_oRow);
                }
                else
                {
                    System.Data.DataView _oDv;

                    System.Data.DataRow[] _oDr = null;
                    _oDv = oDsSelected.Tables[0].DefaultView;
                    _oRow = _oGv.GetDataRow(_oGv.GetSelectedRows()[0]);
                    // In the TransMail layout the view is sorted by SLNO, so a snapshot of the
                    // view is taken in that order and the row is found in it by its SLNO; its
                    // index in the snapshot is its position on screen.
                    _oDtResults = oDsSelected.Tables[0].DefaultView.ToTable();
                    _oDr = _oDtResults.Select("SLNO=" + _oRow["SLNO"]?.ToString());
                    _iRow = _oDtResults.Rows.IndexOf(_oDr[0]);
                }
                // The top row can't move up.
                if (_iRow == 0)
                {
                    return;
                }
                _i = _iRow - 1;
                // Rows are not reordered. Instead FIELD_NAME, FIELD_DESC, CHAR_ID and PARENT_ID
                // are swapped with the row above, and so is every other column except ID. An empty
                // or non-numeric CHAR_ID or PARENT_ID becomes 0 after the swap.
                if (!sFromTransMail)
                {
                    _sFldName = oDsSelected.Tables[0].Rows[_iRow]["FIELD_NAME"].ToString();
                    _sFldDesc = oDsSelected.Tables[0].Rows[_iRow]["FIELD_DESC"].ToString();
                    int.TryParse(oDsSelected.Tables[0].Rows[_iRow]["CHAR_ID"].ToString(), out _iChardID);
                    int.TryParse(oDsSelected.Tables[0].Rows[_iRow]["PARENT_ID"].ToString(), out _iParentId);

                    oDsSelected.Tables[0].Rows[_iRow]["FIELD_NAME"] = oDsSelected.Tables[0].Rows[_i]["FIELD_NAME"];
                    oDsSelected.Tables[0].Rows[_iRow]["FIELD_DESC"] = oDsSelected.Tables[0].Rows[_i]["FIELD_DESC"];
                    oDsSelected.Tables[0].Rows[_iRow]["CHAR_ID"] = oDsSelected.Tables[0].Rows[_i]["CHAR_ID"];
                    oDsSelected.Tables[0].Rows[_iRow]["PARENT_ID"] = oDsSelected.Tables[0].Rows[_i]["PARENT_ID"];

                    oDsSelected.Tables[0].Rows[_i]["FIELD_NAME"] = _sFldName;
                    oDsSelected.Tables[0].Rows[_i]["FIELD_DESC"] = _sFldDesc;
                    oDsSelected.Tables[0].Rows[_i]["CHAR_ID"] = _iChardID;
                    oDsSelected.Tables[0].Rows[_i]["PARENT_ID"] = _iParentId;
                    this.SwapRemainingColumns(_iRow, _i);
                }
                else
                {
                    // Swaps the SLNO numbers of the chosen row and the row above it in the live
                    // table, finding both by the numbers read from the snapshot. Both rows are
                    // looked up before either number changes, so the second lookup still finds its
                    // row. Example: SLNO 3 and 2 become 2 and 3, and re-sorting the view by SLNO
                    // moves the row up one place.
                    _iGridSl = System.Convert.ToInt32(_oDtResults.Rows[_iRow]["SLNO"]);
                    int _iGridSlDn = System.Convert.ToInt32(_oDtResults.Rows[_i]["SLNO"]);
                    string sFldSlno = string.Empty;

                    System.Data.DataRow[] _oRowsDn = null;
                    System.Data.DataRow[] _oRows = null;

                    _oRows = oDsSelected.Tables[0].Select("SLNO=" + _iGridSl.ToString());
                    _oRowsDn = oDsSelected.Tables[0].Select("SLNO=" + _iGridSlDn.ToString());

                    if (_oRows != null && _oRows.Length != 0)
                    {
                        _oRows[0]["SLNO"] = _iGridSlDn;
                    }
                    if (_oRowsDn != null && _oRowsDn.Length != 0)
                    {
                        _oRowsDn[0]["SLNO"] = _iGridSl;
                    }

                    oDsSelected.Tables[0].DefaultView.Sort = "SLNO ASC";

                    oDsSelected.AcceptChanges();
                }
                // In this ungrouped grid a row handle equals the row's position, so this keeps the
                // moved row highlighted at its new place.
                _oGv.SelectRow(_i);
                _oGv.FocusedRowHandle = _iRow - 1;
                gvSelected.OptionsSelection.MultiSelect = true;
            }
            catch (Exception _oError)
            {
                MessageBox.Show(_oError.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                { oTools.ErrorLog(_oError.Message.ToString(), _oError.Message.ToString(), "btnMoveUp_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// This method is used to MoveDown the Columns.
        /// </summary>
        private void btnMoveDown_Click(object sender, System.EventArgs e)
        {
            int _i = -1;
            int _iRow = -1;
            int _iRowCount = -1;
            DataRow _oRow = null;

            int _iGridSl = -1;
            string _sFldName = string.Empty;
            string _sFldDesc = string.Empty;
            int _iChardID = -1;
            int _iParentId = -1;
            DevExpress.XtraGrid.Views.Grid.GridView _oGv = null;
            try
            {
                System.Data.DataTable _oDtResults = null;
                gvSelected.OptionsSelection.MultiSelect = false;
                _oGv = this.gvSelected;
                if (_oGv.RowCount == 0)
                {
                    return;
                }
                _oRow = _oGv.GetDataRow(_oGv.GetSelectedRows()[0]);
                if (!sFromTransMail)
                {
                    // As in Move Up, the table index is the screen position here.
                    _iRow = oDsSelected.Tables[0].Rows.IndexOf(_oRow);
                    _iRowCount = oDsSelected.Tables[0].Rows.Count;
                }
                else
                {
                    System.Data.DataView _oDv;

                    System.Data.DataRow[] _oDr = null;
                    _oDv = oDsSelected.Tables[0].DefaultView;
                    _oRow = _oGv.GetDataRow(_oGv.GetSelectedRows()[0]);
                    _oDtResults = oDsSelected.Tables[0].DefaultView.ToTable();
                    _oDr = _oDtResults.Select("SLNO=" + _oRow["SLNO"]?.ToString());
                    _iRow = _oDtResults.Rows.IndexOf(_oDr[0]);
                    _iRowCount = oDsSelected.Tables[0].Rows.Count;
                }

                // The last row can't move down.
                if (_iRow == _iRowCount - 1)
                {
                    return;
                }
                _i = _iRow + 1;

                if (!sFromTransMail)
                {
                    // Same swap as in Move Up, but with the row below: the four named columns
                    // first, then every other column except ID.
                    _sFldName = oDsSelected.Tables[0].Rows[_iRow]["FIELD_NAME"].ToString();
                    _sFldDesc = oDsSelected.Tables[0].Rows[_iRow]["FIELD_DESC"].ToString();
                    int.TryParse(oDsSelected.Tables[0].Rows[_iRow]["CHAR_ID"].ToString(), out _iChardID);
                    int.TryParse(oDsSelected.Tables[0].Rows[_iRow]["PARENT_ID"].ToString(), out _iParentId);

                    oDsSelected.Tables[0].Rows[_iRow]["FIELD_NAME"] = oDsSelected.Tables[0].Rows[_i]["FIELD_NAME"];
                    oDsSelected.Tables[0].Rows[_iRow]["FIELD_DESC"] = oDsSelected.Tables[0].Rows[_i]["FIELD_DESC"];
                    oDsSelected.Tables[0].Rows[_iRow]["CHAR_ID"] = oDsSelected.Tables[0].Rows[_i]["CHAR_ID"];
                    oDsSelected.Tables[0].Rows[_iRow]["PARENT_ID"] = oDsSelected.Tables[0].Rows[_i]["PARENT_ID"];

                    oDsSelected.Tables[0].Rows[_i]["FIELD_NAME"] = _sFldName;
                    oDsSelected.Tables[0].Rows[_i]["FIELD_DESC"] = _sFldDesc;
                    oDsSelected.Tables[0].Rows[_i]["CHAR_ID"] = _iChardID;
                    oDsSelected.Tables[0].Rows[_i]["PARENT_ID"] = _iParentId;
                    this.SwapRemainingColumns(_iRow, _i);

                }
                else
                {
                    _iGridSl = System.Convert.ToInt32(_oDtResults.Rows[_iRow]["SLNO"]);
                    int _iGridSlUp = System.Convert.ToInt32(_oDtResults.Rows[_i]["SLNO"]);
                    string sFldSlno = string.Empty;

                    System.Data.DataRow[] _oRows = null;
                    System.Data.DataRow[] _oRowsUp = null;

                    // _oRowsUp holds the row at the chosen SLNO and _oRows the row below it; each
                    // takes the other's number, so SLNO 2 and 3 become 3 and 2.
                    _oRowsUp = oDsSelected.Tables[0].Select("SLNO=" + _iGridSl.ToString());
                    _oRows = oDsSelected.Tables[0].Select("SLNO=" + _iGridSlUp.ToString());

                    if (_oRows != null && _oRows.Length != 0)
                    {
                        _oRows[0]["SLNO"] = _iGridSl;
                    }
                    if (_oRowsUp != null && _oRowsUp.Length != 0)
                    {
                        _oRowsUp[0]["SLNO"] = _iGridSlUp;
                    }

                    oDsSelected.Tables[0].DefaultView.Sort = "SLNO ASC";

                    oDsSelected.AcceptChanges();
                }
                _oGv.SelectRow(_i);
                _oGv.FocusedRowHandle = _i;
                gvSelected.OptionsSelection.MultiSelect = true;
            }
            catch (Exception _oError)
            {
                MessageBox.Show(_oError.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                { oTools.ErrorLog(_oError.Message.ToString(), _oError.Message.ToString(), "btnMoveDown_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// Swaps every column other than FIELD_NAME, FIELD_DESC, CHAR_ID, PARENT_ID and ID between two rows.
        /// </summary>
        private void SwapRemainingColumns(int _iFirst, int _iSecond)
        {
            foreach (DataColumn _oCol in oDsSelected.Tables[0].Columns)
            {
                // ID is skipped so that each position keeps its own ID. The caller has already
                // swapped the other four named columns, and swapping them again here would undo
                // that.
                if (_oCol.ColumnName == "FIELD_NAME" || _oCol.ColumnName == "FIELD_DESC" || _oCol.ColumnName == "CHAR_ID" || _oCol.ColumnName == "PARENT_ID" || _oCol.ColumnName == "ID")
                    continue;
                // Covers every remaining column, such as GROUP_NAME or SHEET_NAME_XL when present,
                // so the whole row content moves with its field.
                object _oValue = oDsSelected.Tables[0].Rows[_iFirst][_oCol];
                oDsSelected.Tables[0].Rows[_iFirst][_oCol] = oDsSelected.Tables[0].Rows[_iSecond][_oCol];
                oDsSelected.Tables[0].Rows[_iSecond][_oCol] = _oValue;
            }
        }

        /// <summary>
        /// This mehtod is used for Ok.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Rows.Count > 0)
                {
                    // In the ID layout, IDs become 0 to n-1 in table order, which is the on-screen
                    // order; the TransMail layout already keeps its order in SLNO.
                    if (!sFromTransMail)
                    {
                        for (int i = 0; i < oDsSelected.Tables[0].Rows.Count; i++)
                        {
                            oDsSelected.Tables[0].Rows[i]["ID"] = i;
                        }
                    }
                    oDsSelected.AcceptChanges();
                }
                // The caller can tell OK from Cancel by DialogResult and then read SortedDataset.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception _oError)
            {
                MessageBox.Show(_oError.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                { oTools.ErrorLog(_oError.Message.ToString(), _oError.Message.ToString(), "btnOk_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// This method is used to close the form
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Clearing the working list makes SortedDataset return null. The button's
                // DialogResult is Cancel and it is the form's cancel button, so pressing Escape
                // also arrives here. Closing the window any other way leaves SortedDataset
                // pointing at the working list.
                oDsSelected = null;
                this.Close();
            }
            catch (Exception _oError)
            {
                MessageBox.Show(_oError.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                { oTools.ErrorLog(_oError.Message.ToString(), _oError.Message.ToString(), "btnCancel_Click", this.Name, "Masters"); }
                catch { }
            }
        }
    }
}
