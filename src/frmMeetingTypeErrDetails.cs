/*
 * Shows, for a set of meeting types with errors, every meeting of those types alongside its error
 * message. On load it joins the distinct MEETING_TYPE_ID values from the list given to the second
 * constructor into an IN list, and queries meeting headers with their type and parent type names.
 * It then writes into each row's ERROR_MSG column the ErrorMessage of the first list entry with
 * that row's type id, and binds the table to the read-only tree list. Exceptions are shown in a
 * message box and logged through oTools.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    public partial class frmMeetingTypeErrDetails : Form
    {
        Tools oTools = null;
        List<Nucleus_GateWay.Masters.MeetingTypeErrors> meetTypeList = null;
        public frmMeetingTypeErrDetails()
        {
            InitializeComponent();
        }

        public frmMeetingTypeErrDetails(ref Tools otool, List<Nucleus_GateWay.Masters.MeetingTypeErrors> mList)
            : this()
        {
            oTools = otool;
            meetTypeList = mList;
        }

        private void frmMeetingTypeMailTmpl_Load(object sender, EventArgs e)
        {
            string[] procArr = new string[1];
            int iRetVal = -1;
            DataSet oDs = new DataSet();
            string strErrMsg = string.Empty;
            try
            {
                // Distinct drops repeated type ids, so errors for types 4, 4 and 9 give the IN
                // list "4,9".
                var meeitngTypeIdsDistinct = meetTypeList.Select(x=>x.MEETING_TYPE_ID).Distinct();
                string meetingTypeIds = string.Join(",", meeitngTypeIdsDistinct);
                var mytable = new System.Text.StringBuilder();
                // ERROR_MSG is selected as an empty string so that the returned table already has
                // the column the loop below fills. OUTER APPLY keeps meetings whose type has no
                // parent, leaving MTYPE_PARENT_NAME null.
                mytable.Append("*, select MH.MEETING_ID,MH.MEETING_REF_NO,MTM.MEETING_TYPE_ID ,MTM.MEETING_TYPE_NAME,parent.MTYPE_PARENT_NAME,'' as ERROR_MSG ");
                mytable.Append("from MEETING_TYPE_MASTER MTM ");
                mytable.Append("INNER JOIN MEETING_HEADER MH on MTM.MEETING_TYPE_ID = MH.MEETING_TYPE_ID ");
                mytable.Append("OUTER APPLY( ");
                mytable.Append("SELECT MEETING_TYPE_NAME AS MTYPE_PARENT_NAME FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID = MTM.MEETING_TYPE_PARENT_ID ");
                mytable.Append(")parent ");
                mytable.Append(" where mtm.meeting_type_id in (");
                mytable.Append(meetingTypeIds);
                mytable.Append(")");
                procArr[0] = mytable.ToString();
                iRetVal = oTools.GetData(oTools.Native, procArr, ref oDs, ref strErrMsg);
                if (oDs != null && oDs.Tables.Count > 0)
                {
                    for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                    {
                        // Several meetings of one type all get the message of the first matching
                        // list entry.
                        int mId = Convert.ToInt32(oDs.Tables[0].Rows[i]["MEETING_TYPE_ID"].ToString());
                        string ErrMsg = meetTypeList.Where(x => x.MEETING_TYPE_ID == mId).FirstOrDefault().ErrorMessage;
                        oDs.Tables[0].Rows[i]["ERROR_MSG"] = ErrMsg;
                    }
                    treeList1.DataSource = oDs.Tables[0].DefaultView;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
            }
        }
    }
}
