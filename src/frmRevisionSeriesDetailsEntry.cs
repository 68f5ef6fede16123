/*
 * Collects one external revision number, and optionally a minor number, for a revision series, and
 * saves it as a new detail row. The second constructor supplies the series ID, a DataSet whose
 * first table holds the series' existing detail rows, and a flag that shows the minor field only
 * when it equals 1. On Add, the inputs are checked for blanks, disallowed characters and
 * duplicates against that in-memory table. fRevisionSeriesDetailsInsertion then gets the next
 * internal number from GetMaxValue, runs the INSERT and appends the same row to the DataSet. The
 * form closes only when the insert returns 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using WMsg;

namespace Masters
{
    public partial class frmRevisionSeriesDetailsEntry : Form
    {
        /// <summary>
        /// Revision Serie detailsEntry form.
        /// </summary>
        Tools oTools;
        /// <summary>
        /// Series whose detail rows are read and written; it is only set by the second constructor,
        /// and both the max query and the INSERT filter on it.
        /// </summary>
        int iRevisionSeriesID;        
        string sRevisionSeriesName;

        /// <summary>
        /// Public so the caller can read the entered major text after the form closes; it is set
        /// just before the INSERT runs, whether or not the INSERT succeeds.
        /// </summary>
        public string sPoint = string.Empty;

        private string sMajor;
        private string sMinor;

        /// <summary>
        /// Its first table is used both for duplicate checks and as the place where a saved row is
        /// appended. Because the second constructor stores the caller's DataSet object, the caller
        /// sees the appended row.
        /// </summary>
        DataSet oDsRSDEntry = new DataSet();
        DataRow drRSEntry = null;
        /// <summary>
        /// 1 shows and requires the minor field. Any other value hides it and stores the internal
        /// number as the minor value.
        /// </summary>
        int iUseMinorSeries = 0;
        /// <summary>
        /// Result of the last Add attempt; btnAdd_Click resets it to -1 and closes the form only
        /// when it ends as 1.
        /// </summary>
        private int iRet = -1;
        private string sErr = "";

        /// <summary>
        /// Revision Serie detailsEntry form constructor.
        /// </summary>
        public frmRevisionSeriesDetailsEntry(ref Tools roTools, ref DataRow drRSList, string Action)
        {
            oTools = roTools;
            InitializeComponent();
            drRSEntry = drRSList;
        }

        /// <summary>
        /// Revision Serie detailsEntry form constructor.
        /// </summary>
        public frmRevisionSeriesDetailsEntry(ref Tools roTools, ref DataSet oDsRSDListCopy, int iRSId, int iMinorSeries)
        {
            oTools = roTools;
            InitializeComponent();
            // Same object as the caller's DataSet, not a copy, so rows added in
            // fRevisionSeriesDetailsInsertion appear in the caller's set.
            oDsRSDEntry = oDsRSDListCopy;
            iRevisionSeriesID = iRSId;
            iUseMinorSeries = iMinorSeries;
        }

        /// <summary>
        /// function to load the Revision Series Details Entry form.
        /// </summary>
        private void frmRevisionSeriesDetailsEntry_Load(object sender, EventArgs e)
        {
            try
            {
                CWEIManager oWEImanager=null;
				object oParentObject=null;
				oWEImanager=new CWEIManager(ref oTools);
				oParentObject=(object)this;
				string sWEIErr=string.Empty;
				// The return value of Initialise is not acted on; loading continues whatever it
				// reports.
				if(oWEImanager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref oParentObject,ref sWEIErr)==1)
				{}
			
                oTools.Msg("Initilising...");
                Cursor.Current = Cursors.WaitCursor;
                WidowsXP.XPVisualize(this);
                txtMajor.Text = "";
                // Any value other than 1 hides the minor label and box, so only the major number
                // is entered.
                bool bEnableMinor = (iUseMinorSeries == 1);

                lblMinor.Visible = bEnableMinor;
                txtMinor.Visible = bEnableMinor;

                if (!bEnableMinor)
                {
                    // Relabels the major field so the single visible box reads as the required
                    // external revision number.
                    lblMajor.Text = "External Revision Number: *";
                }

                txtMajor.Text = "";
                txtMinor.Text = "";

                oTools.Msg();
                Cursor.Current = Cursors.Default;
                // Runs last so the UI customisation from CGuiApi can override the label text set
                // above. Any exception in loading is swallowed, leaving the form open.
                Localise();
            }
            catch
            {
            }
        }

        /// <summary>
        /// function to insert the entered details to the database.
        /// </summary>
        public int fRevisionSeriesDetailsInsertion()
        {
            int iRet = -1;
            int iMax = 0;
            string sErr = "";
            string[] strInsertArray = new string[1];
            string[] strQueryArray = new string[1];


            try
            {
                // GetMaxValue shows its own error message and returns -1 on failure, so a negative
                // value aborts without a second message.
                iMax = GetMaxValue();
                if (iMax < 0)
                {
                    return iRet;
                }

                string sMinor = string.Empty;
                // Without a minor series, the minor column gets the internal number; e.g. iMax 5
                // stores "5". The local sMinor hides the field of the same name.
                if (iUseMinorSeries == 0)
                    sMinor = iMax.ToString();
                else
                    sMinor = txtMinor.Text.ToString();

                sPoint = txtMajor.Text;
                // Text values pass through CompileSQL and are wrapped in N'...' literals. The
                // numeric ID and internal number are concatenated directly.
                strInsertArray[0] = "INSERT INTO REV_SERIES_DTL_MSTR (REV_SERIES_ID, INTERNAL_REV_NO, EXTERNAL_REV_NO, EXTERNAL_REV_NO_MINOR) VALUES(" + iRevisionSeriesID.ToString() + "," + iMax.ToString() + ", N'" + oTools.CompileSQL(txtMajor.Text).Trim() + "',  N'" + oTools.CompileSQL(sMinor).Trim() + "')";
                iRet = oTools.ExecuteSQL(oTools.Native, strInsertArray, ref strQueryArray, ref sErr);
                if (iRet != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRet;
                }

                try
                {
                    // Mirrors the inserted values into the in-memory table so later duplicate
                    // checks and the caller see the new row without re-reading the database.
                    DataRow drRSDList = oDsRSDEntry.Tables[0].NewRow();
                    drRSDList["REV_SERIES_ID"] = iRevisionSeriesID;
                    drRSDList["INTERNAL_REV_NO"] = iMax;
                    drRSDList["EXTERNAL_REV_NO"] = txtMajor.Text.Trim();
                    drRSDList["EXTERNAL_REV_NO_MINOR"] = sMinor.Trim();

                    oDsRSDEntry.Tables[0].Rows.Add(drRSDList);
                    // Marks the added row as unchanged so the DataSet does not report it as a
                    // pending insert. If this block fails, the database row already exists and
                    // only a message is shown.
                    oDsRSDEntry.AcceptChanges();

                }
                catch
                {
                    MessageBox.Show(MsgManager.GetMessage("M_7826"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iRet;
                }


            }
            catch (Exception theException)
            {
                MessageBox.Show(theException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(theException.ToString(), theException.Message, "fRevisionSeriesDetailsInsertion", this.Name, "Masters");
                }
                catch { }
            }
            return iRet;
        }

        /// <summary>
        /// function to find out the maximum id.
        /// </summary>
        public int GetMaxValue()
        {
            int iRet = -1;
            string sErr = "";
            string[] szSelQuery = new string[1];

            DataSet theVRSDSet = new DataSet();

            try
            {
                // The query result is read as a single value at row 0, column 0 of the first
                // returned table.
                szSelQuery[0] = "*, Select max(INTERNAL_REV_NO) from REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID=" + iRevisionSeriesID.ToString();
                iRet = oTools.GetData(oTools.Native, szSelQuery, ref theVRSDSet, ref sErr);
                if (iRet != 1)
                {

                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRet;
                }

                // MAX over no rows gives NULL, so the first detail of a series gets internal
                // number 0.
                if (theVRSDSet.Tables[0].Rows[0][0] == System.DBNull.Value)
                {
                    iRet = 0;
                    return iRet;
                }
                else
                {
                    // Otherwise the next number is max plus one; e.g. a stored maximum of 4
                    // returns 5.
                    iRet = int.Parse(theVRSDSet.Tables[0].Rows[0][0].ToString());
                    iRet++;
                    return iRet;
                }
            }
            catch (Exception theException)
            {
                MessageBox.Show(theException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(theException.ToString(), theException.Message, "GetMaxValue", this.Name, "Masters");
                }
                catch { }
            }
            return iRet;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Validations
        /// <summary>
        /// Validations on the calling of insertion or updation functions.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                oTools.Msg("Saving class details...");
                // Reset so an early validation return leaves iRet at -1 and the form stays open.
                iRet = -1;
                Cursor.Current = Cursors.WaitCursor;
                sMajor = "";
                sMinor = "";
                // Both values pass through CompileSQL before the blank checks, so the checks test
                // the compiled text rather than the raw box contents.
                sMajor = oTools.CompileSQL(txtMajor.Text.ToString());
                sMinor = oTools.CompileSQL(txtMinor.Text.ToString());
                
                if (sMajor == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2971"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtMajor.Focus();
                    return;
                }

                // A blank minor is only rejected when the minor field is in use.
                if (sMinor == "" && iUseMinorSeries == 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2972"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtMinor.Focus();
                    return;
                }


                // These characters are tested on the raw text. The major value is later placed
                // inside single quotes in the DataTable.Select filter.
                if (txtMajor.Text.ToString().Contains("'") || txtMajor.Text.Contains("|") || txtMajor.Text.Contains("]") || txtMajor.Text.Contains("["))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3489"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtMajor.Focus();
                    return;
                }

                // Rejects a major number already present in the in-memory table, comparing with
                // DataTable.Select filter equality.
                DataRow[] resultMajor = oDsRSDEntry.Tables[0].Select("EXTERNAL_REV_NO ='" + sMajor + "'");
                if (resultMajor.Length != 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1108"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtMajor.Focus();
                    return;
                }

                if (iUseMinorSeries == 1)
                {
                    sMinor = oTools.CompileSQL(txtMinor.Text.ToString().Trim());
                    if (sMinor == "")
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_2973"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Same duplicate check for the minor number, using the trimmed value
                    // recomputed just above.
                    DataRow[] resultMinor = oDsRSDEntry.Tables[0].Select("EXTERNAL_REV_NO_MINOR= '" + sMinor + "'");
                    if (resultMinor.Length != 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1106"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtMinor.Focus();
                        return;
                    }
                }

                // The insertion reads txtMajor and txtMinor again itself rather than using sMajor
                // and sMinor.
                iRet = fRevisionSeriesDetailsInsertion();
            }
            catch (Exception theException)
            {
                MessageBox.Show(theException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(theException.ToString(), theException.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch { }

            }

            oTools.Msg();
            Cursor.Current = Cursors.Default;
            // Only a successful INSERT closes the form; on any failure the entered values stay for
            // correction.
            if (iRet == 1)
            {
                Close();
            }
        }
        #endregion

        /// <summary>
        /// Function to localise the UI.
        /// </summary>
        private void Localise()
        {
            CGuiApi localizeAPI = new CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sErr = string.Empty;
            try
            {
                oForm = this;
                // Applies customisation keyed by this assembly's name. A non-1 result or an
                // exception is ignored and the form keeps its current texts.
                if (localizeAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr) != 1)
                {
                    return;
                }
            }
            catch
            {
            }
        }
    }
}
