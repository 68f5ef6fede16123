using System;
using System.Collections.Generic;
using System.Data;
using WBizLogics;

namespace Utilities
{
    /// <summary>
    /// Internal mail of the program: messages go to the recipients' message queue (MESSAGE_QUEUE),
    /// from which the client shows them.
    /// </summary>
    public class MailTools
    {
        /// <summary>MESSAGE_QUEUE.DISPLAY_MODE of a mail sent as an alert to logged-in users (0 is "show at next login").</summary>
        private const int DISPLAY_AS_ALERT = 1;

        private Shared.Tools oTools;

        public MailTools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Sends a mail from sFrom to every LOGIN_NAME of table 0 of oDsRecipients (copies per
        /// NO_OF_COPIES when given). The object it is about (sObjectType, iObjectID, iRevNo) and
        /// the names of the files in table 0 of oDsAttachments (FILE_NAME or first column) are
        /// added to the text. With eExternal SendToAllLoggedInUsers the entries are alerts shown at
        /// once (DISPLAY_MODE 1); no copy goes out by external mail here. Returns 1, or -1 with sErr.
        /// </summary>
        public int SendMail(string sFrom, DataSet oDsRecipients, string sSubject, string sMessage, DataSet oDsAttachments,
            int iObjectID, string sObjectType, int iRevNo, Shared.Enumerators.Mail.ExternalMailList eExternal, ref string sErr)
        {
            try
            {
                if (oDsRecipients == null || oDsRecipients.Tables.Count == 0 || oDsRecipients.Tables[0].Rows.Count == 0)
                {
                    sErr = "The mail has no recipient.";
                    return -1;
                }
                string sText = sMessage ?? string.Empty;
                if (iObjectID > 0)
                    sText += Environment.NewLine + sObjectType + " " + iObjectID.ToString() + (iRevNo > 0 ? " rev. " + iRevNo.ToString() : string.Empty);
                if (oDsAttachments != null && oDsAttachments.Tables.Count > 0 && oDsAttachments.Tables[0].Rows.Count > 0)
                {
                    DataTable oFiles = oDsAttachments.Tables[0];
                    string sCol = oFiles.Columns.Contains("FILE_NAME") ? "FILE_NAME" : oFiles.Columns[0].ColumnName;
                    var oNames = new List<string>();
                    foreach (DataRow oRow in oFiles.Rows)
                        oNames.Add(oRow[sCol].ToString());
                    sText += Environment.NewLine + "Attachments: " + string.Join(", ", oNames);
                }
                string sDate = string.Empty;
                if (oTools.GetDate(ref sDate, ref sErr) != 1)
                    return -1;
                int iDisplayMode = eExternal == Shared.Enumerators.Mail.ExternalMailList.SendToAllLoggedInUsers ? DISPLAY_AS_ALERT : 0;
                DataTable oTo = oDsRecipients.Tables[0];
                var oSql = new List<KeyValuePair<string, object[]>>();
                foreach (DataRow oRow in oTo.Rows)
                {
                    int iCopies = oTo.Columns.Contains("NO_OF_COPIES") ? Math.Max(1, oTools.ConvertToInt(oRow["NO_OF_COPIES"].ToString())) : 1;
                    for (int i = 0; i < iCopies; i++)
                    {
                        int iMessageID = -1;
                        if (oTools.GetNextID("NEXT_MESSAGE_ID", "SYS_COUNTERS", ref iMessageID, ref sErr) != 1)
                            return -1;
                        oSql.Add(CAccessGateway.Sql("INSERT INTO MESSAGE_QUEUE(MESSAGE_ID,LOGIN_NAME,SUBJECT,POPUP_MESSAGE,POPUP_STATUS,DISPLAY_MODE,SENT_BY,SENT_ON)"
                            + " VALUES ($1, $2, $3, $4, 0, $5, $6, $7::timestamp)", iMessageID, CAccessGateway.TextValue(oRow["LOGIN_NAME"]), sSubject, sText,
                            iDisplayMode, sFrom, sDate));
                    }
                }
                return CAccessGateway.Execute(oTools, ref sErr, oSql.ToArray());
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }
    }
}
