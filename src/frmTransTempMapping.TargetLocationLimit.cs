/*
 * Limits typing in the TARGET_LOCATION column of the header and detail tree lists to the character
 * length the database declares for that column, and switches the detail tree lists' data sources
 * when the details-map combo changes. GetMaximumSizeofTargetLocColumn stores the declared length
 * in the shared field iTargetLocColMaximumSize, and both key-press handlers read that field. The
 * lookup has to run before the limit can take effect, because a value of zero turns the check off.
 * Each handler and the lookup catch their own exceptions, log them through oTools.ErrorLog and
 * show the message in a warning box. Dispose releases the designer component container.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Shared;
namespace Masters
{
#pragma warning disable
    #region class frmTransTempMapping : System.Windows.Forms.Form
    public partial class frmTransTempMapping : System.Windows.Forms.Form
    {
        #region xtlSelHeaderItems_EditorKeyPress
        /// <summary>
        /// Runs before the typed character reaches the editor, so it can block a key that would
        /// push TARGET_LOCATION past the column length. PostEditor first writes the editor's
        /// current text into the focused node, so the node value holds what has been typed so far.
        /// </summary>
        private void xtlSelHeaderItems_EditorKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                xtlSelHeaderItems.PostEditor();
                if (xtlSelHeaderItems != null && xtlSelHeaderItems.FocusedColumn != null)
                {
                    if (xtlSelHeaderItems.FocusedColumn.FieldName == "TARGET_LOCATION")
                    {
                        string sTargetLocationText = string.Empty;
                        if (xtlSelHeaderItems.FocusedNode["TARGET_LOCATION"] != null)
                            sTargetLocationText = xtlSelHeaderItems.FocusedNode["TARGET_LOCATION"].ToString();
                        if (sTargetLocationText != null && sTargetLocationText.Length > 0)
                        {
                            // Zero means no usable length is known, for example when the lookup
                            // returned a null or empty value, or when parsing failed. In that case
                            // typing is never restricted.
                            if (iTargetLocColMaximumSize != 0)
                            {
                                // Example with a limit of 10: the text already has 10 characters,
                                // so pressing 'x' sets Handled and the character is dropped.
                                // Backspace still passes. A key pressed while text is selected in
                                // a TextEdit also passes, because it replaces the selection rather
                                // than lengthening the text.
                                if (sTargetLocationText.Length >= iTargetLocColMaximumSize && e.KeyChar != '\b'
                                    && !(xtlSelHeaderItems.ActiveEditor is DevExpress.XtraEditors.TextEdit && ((DevExpress.XtraEditors.TextEdit)xtlSelHeaderItems.ActiveEditor).SelectionLength > 0))
                                    e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The inner try keeps a failure inside the logger from stopping the warning
                    // box below.
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { ;}
                // The box appears only when the exception message has non-blank text.
                if (ex.Message.ToString().Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region xtlSelDetailItems_EditorKeyPress
        /// <summary>
        /// Applies the same length rule as the header handler to the detail tree list. Both read
        /// the single iTargetLocColMaximumSize, because both edit values headed for the same
        /// TARGET_LOCATION column.
        /// </summary>
        private void xtlSelDetailItems_EditorKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                xtlSelDetailItems.PostEditor();
                if (xtlSelDetailItems != null && xtlSelDetailItems.FocusedColumn != null)
                {
                    if (xtlSelDetailItems.FocusedColumn.FieldName == "TARGET_LOCATION")
                    {
                        string sTargetLocationText = string.Empty;
                        if (xtlSelDetailItems.FocusedNode["TARGET_LOCATION"] != null)
                            sTargetLocationText = xtlSelDetailItems.FocusedNode["TARGET_LOCATION"].ToString();
                        if (sTargetLocationText != null && sTargetLocationText.Length > 0)
                        {
                            if (iTargetLocColMaximumSize != 0)
                            {
                                if (sTargetLocationText.Length >= iTargetLocColMaximumSize && e.KeyChar != '\b'
                                    && !(xtlSelDetailItems.ActiveEditor is DevExpress.XtraEditors.TextEdit && ((DevExpress.XtraEditors.TextEdit)xtlSelDetailItems.ActiveEditor).SelectionLength > 0))
                                    e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { ;}
                if (ex.Message.ToString().Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region GetMaximumSizeofTargetLocColumn
        /// <summary>
        /// Looks up the declared length of TRANSMITTAL_TEMPLATE_MAPPING.TARGET_LOCATION and stores
        /// it in iTargetLocColMaximumSize. sErr is handed to oTools.GetData by reference, so any
        /// error text it sets reaches the caller. When the query returns no rows, the field keeps
        /// its previous value.
        /// </summary>
        private void GetMaximumSizeofTargetLocColumn(ref string sErr)
        {
            string[] sSql = new string[1];
            DataSet oDs = new DataSet();
            int iRetval = -1;
            try
            {
                sSql[0] = "*" + ",SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS " + @" WHERE TABLE_NAME = 'TRANSMITTAL_TEMPLATE_MAPPING' AND COLUMN_NAME = 'TARGET_LOCATION'";
                iRetval = oTools.GetData(oTools.Native, sSql, ref oDs, ref sErr);
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // A null or empty length sets the limit to 0, which disables the check.
                    // Otherwise TryParse writes straight into the field, and because a failed
                    // TryParse yields 0, unparsable text also disables the limit.
                    if(oDs.Tables[0].Rows[0]["CHARACTER_MAXIMUM_LENGTH"] == System.DBNull.Value ||
                        oDs.Tables[0].Rows[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() == string.Empty ||
                        oDs.Tables[0].Rows[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() == "")
                        iTargetLocColMaximumSize = 0;
                    else
                        int.TryParse(oDs.Tables[0].Rows[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iTargetLocColMaximumSize);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { ;}
                if (ex.Message.ToString().Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region cboDetailsMap_SelectedIndexChanged
        /// <summary>
        /// Index 0 shows the minutes items and index 1 shows the attendance items. The left tree
        /// list gets the full item view for that kind, and the selected-items list gets the
        /// matching selection set. Whether or not iTemplateId is -1, the selected list is chosen
        /// the same way. When the matching dataset is null, has no tables or has no rows, the
        /// selected list is cleared rather than left showing the other kind's items.
        /// </summary>
        private void cboDetailsMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any index other than 0 or 1 leaves the left list's source unchanged.
                if (cboDetailsMap.SelectedIndex == 0)
                    xtlDetailItems.DataSource = oDsDetailItems.Tables[0].DefaultView;
                if (cboDetailsMap.SelectedIndex == 1)
                    xtlDetailItems.DataSource = oDsDetailItemsAttendance.Tables[0].DefaultView;

                if (iTemplateId != -1)
                {
                    if (cboDetailsMap.SelectedIndex == 0)
                    {
                        if (oDsDetailSelItemsMinutes != null && oDsDetailSelItemsMinutes.Tables.Count > 0 && oDsDetailSelItemsMinutes.Tables[0].Rows.Count > 0)
                            xtlSelDetailItems.DataSource = oDsDetailSelItemsMinutes.Tables[0].DefaultView;
                        else
                            xtlSelDetailItems.DataSource = null;
                    }
                    else
                    {
                        if (oDsDetailSelItemsAttendees != null && oDsDetailSelItemsAttendees.Tables.Count > 0 && oDsDetailSelItemsAttendees.Tables[0].Rows.Count > 0)
                            xtlSelDetailItems.DataSource = oDsDetailSelItemsAttendees.Tables[0].DefaultView;
                        else
                            xtlSelDetailItems.DataSource = null;
                    }
                }
                else
                {
                    if (cboDetailsMap.SelectedIndex == 0)
                    {
                        if (oDsDetailSelItemsMinutes != null && oDsDetailSelItemsMinutes.Tables.Count > 0 && oDsDetailSelItemsMinutes.Tables[0].Rows.Count > 0)
                            xtlSelDetailItems.DataSource = oDsDetailSelItemsMinutes.Tables[0].DefaultView;
                        else
                            xtlSelDetailItems.DataSource = null;
                    }
                    else
                    {
                        if (oDsDetailSelItemsAttendees != null && oDsDetailSelItemsAttendees.Tables.Count > 0 && oDsDetailSelItemsAttendees.Tables[0].Rows.Count > 0)
                            xtlSelDetailItems.DataSource = oDsDetailSelItemsAttendees.Tables[0].DefaultView;
                        else
                            xtlSelDetailItems.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { ;}
                if (ex.Message.ToString().Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization, and base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
