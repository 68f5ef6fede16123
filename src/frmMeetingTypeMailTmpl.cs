/*
 * Lets the user pick one mail template and hands the choice back through public fields. On load it
 * queries TRANS_MAIL_TMPL_MSTR rows with CATEGORY 7 and binds them to the tree list. Each focus
 * change copies the focused row's id, code, description, subject and body into the Templ fields.
 * OK or a double click copies them again and closes with DialogResult.OK. Cancel resets the fields
 * to 0 and empty strings and closes with DialogResult.Cancel, so the caller should check
 * DialogResult before reading them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    public partial class frmMeetingTypeMailTmpl : Form
    {
        #region CLASSLEVELDECLERATIONS
        /// <summary>
        /// Set only by the second constructor; every handler uses it for data access and for
        /// reporting errors.
        /// </summary>
        Tools oTools = null;
        /// <summary>
        /// These public fields are the dialog's result. They start at 0 and empty strings, and
        /// clearProperties restores those values.
        /// </summary>
        public int TemplID = 0;
        public string TemplCode = string.Empty;
        public string TemplDesc = string.Empty;
        public string TemplSub = string.Empty;
        public string TemplBody = string.Empty;
        #endregion
        public frmMeetingTypeMailTmpl()
        {
            InitializeComponent();
        }

        public frmMeetingTypeMailTmpl(ref Tools otool)
            : this()
        {
            oTools = otool;
        }

        private void frmMeetingTypeMailTmpl_Load(object sender, EventArgs e)
        {
            string[] procArr = new string[1];
            int iRetVal = -1;
            DataSet oDs = new DataSet();
            string strErrMsg = string.Empty;
            try
            {
                // SUBJECT and HEADER_MESSGE are loaded even though their grid columns are hidden,
                // because the selected node's subject and body are read from them.
                procArr[0] = "*, SELECT TRANS_MAIL_TMPL_ID,CODE,DESCRIPTION,SUBJECT,HEADER_MESSGE  FROM TRANS_MAIL_TMPL_MSTR  WHERE CATEGORY=7 ";
                iRetVal = oTools.GetData(oTools.Native, procArr, ref oDs, ref strErrMsg);
                if (oDs != null && oDs.Tables.Count > 0)
                {
                    // The tree's key is TRANS_MAIL_TMPL_ID and it has no parent field, so the rows
                    // show as a flat list.
                    xtlMtypeTemplates.DataSource = oDs.Tables[0].DefaultView;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
            }
        }

        /// <summary>
        /// assign values for template
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtlMtypeTemplates_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // Refreshing on every focus move keeps the fields in step with the focused row
                // before OK is pressed. Convert.ToInt32 on the id's string form needs a numeric
                // id.
                if (xtlMtypeTemplates.Selection.Count > 0)
                {
                    TemplID = Convert.ToInt32(xtlMtypeTemplates.FocusedNode.GetValue("TRANS_MAIL_TMPL_ID").ToString());
                    TemplCode = xtlMtypeTemplates.FocusedNode.GetValue("CODE").ToString();
                    TemplDesc = xtlMtypeTemplates.FocusedNode.GetValue("DESCRIPTION").ToString();
                    TemplSub = xtlMtypeTemplates.FocusedNode.GetValue("SUBJECT").ToString();
                    TemplBody = xtlMtypeTemplates.FocusedNode.GetValue("HEADER_MESSGE").ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "xtlMtypeTemplates_FocusedNodeChanged", this.Name, "Masters");
            }

        }

        /// <summary>
        /// double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtlMtypeTemplates_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Acts only when exactly one node is selected. The values are read again from the
                // focused node before the dialog closes with OK.
                if (xtlMtypeTemplates.Selection.Count == 1)
                {
                    setProperties();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "xtlMtypeTemplates_FocusedNodeChanged", this.Name, "Masters");
            }
        }

        /// <summary>
        /// set properties
        /// </summary>
        private void setProperties()
        {
            try
            {
                // Reads the focused node's columns by field name. btnOK_Click checks FocusedNode
                // for null before calling this.
                TemplID = Convert.ToInt32(xtlMtypeTemplates.FocusedNode.GetValue("TRANS_MAIL_TMPL_ID").ToString());
                TemplCode = xtlMtypeTemplates.FocusedNode.GetValue("CODE").ToString();
                TemplDesc = xtlMtypeTemplates.FocusedNode.GetValue("DESCRIPTION").ToString();
                TemplSub = xtlMtypeTemplates.FocusedNode.GetValue("SUBJECT").ToString();
                TemplBody = xtlMtypeTemplates.FocusedNode.GetValue("HEADER_MESSGE").ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "xtlMtypeTemplates_FocusedNodeChanged", this.Name, "Masters");
            }
        }

        /// <summary>
        /// clearProperties
        /// </summary>
        private void clearProperties()
        {
            try
            {
                // Resets every result field so that a cancelled dialog reports no template.
                TemplID = 0;
                TemplCode = string.Empty;
                TemplDesc = string.Empty;
                TemplSub = string.Empty;
                TemplBody = string.Empty;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "xtlMtypeTemplates_FocusedNodeChanged", this.Name, "Masters");
            }
        }

        /// <summary>
        /// btn Ok click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With no focused row the click does nothing and the dialog stays open.
                if (xtlMtypeTemplates.FocusedNode == null)
                {
                    return;
                }
                setProperties();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing before closing makes the fields match the Cancel result, even after
                // focus changes have already filled them.
                clearProperties();
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click", this.Name, "Masters");
            }
        }
    }
}
