using System;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    /// <summary>
    /// Hands mails to the product's mail service: the mail and its recipients are queued in
    /// MAIL_OUTBOX / MAIL_OUTBOX_RECIPIENTS, where the service picks them up and sends them.
    /// GetSchema gives the empty input tables of an operation; MailOperations runs it on the rows
    /// filled in; MailOperationsAsync marks queued mails for sending (MailOutAsync).
    /// Failures come back in rsMessage (one text per failure) with Failure.
    /// </summary>
    public class cMail
    {
        private Shared.Tools oTools;

        public cMail(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// AddMail: INPUT_MAIN (PROCESS_ID, SUBJECT, MESSAGE, OBJECT_ID, OBJECT_TYPE, PRIORITY,
        /// OPERATION_ID, MAIL_ID given back) and INPUT_MAIL_RECIPIENTS_EXTERNAL (PROCESS_ID,
        /// EXTERNAL_MAIL_ID, MAIL_MODE). UpdateSMTPMail: INPUT_MAIN (PROCESS_ID, MAIL_ID,
        /// FROM_EMAIL_ID, FROM_EMAIL_PWD). INSERT / MailOut: INPUT_MAIN as AddMail plus EXT_MAIL_TYPE,
        /// and INPUT_MAIL_RECIPIENTS_INTERNAL (PROCESS_ID, LOGIN_NAME, MAIL_MODE). MailOutAsync:
        /// INPUT_MAIN (PROCESS_ID, MAIL_ID, EXT_MAIL_TYPE, SEND_RECEIVE).
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetSchema(NucleusEnumerators.Mail.Operations eOperation, ref DataSet roDsInput, ref string[] rsMessage)
        {
            DataSet oDs = new DataSet();
            DataTable oMain = oDs.Tables.Add("INPUT_MAIN");
            oMain.Columns.Add("PROCESS_ID", typeof(int));
            switch (eOperation)
            {
                case NucleusEnumerators.Mail.Operations.AddMail:
                    oMain.Columns.Add("MAIL_ID", typeof(int));
                    oMain.Columns.Add("SUBJECT", typeof(string));
                    oMain.Columns.Add("MESSAGE", typeof(string));
                    oMain.Columns.Add("OBJECT_ID", typeof(int));
                    oMain.Columns.Add("OBJECT_TYPE", typeof(int));
                    oMain.Columns.Add("PRIORITY", typeof(int));
                    oMain.Columns.Add("OPERATION_ID", typeof(int));
                    DataTable oRecipients = oDs.Tables.Add("INPUT_MAIL_RECIPIENTS_EXTERNAL");
                    oRecipients.Columns.Add("PROCESS_ID", typeof(int));
                    oRecipients.Columns.Add("EXTERNAL_MAIL_ID", typeof(string));
                    oRecipients.Columns.Add("MAIL_MODE", typeof(int));
                    break;
                case NucleusEnumerators.Mail.Operations.INSERT:
                case NucleusEnumerators.Mail.Operations.MailOut:
                    oMain.Columns.Add("MAIL_ID", typeof(int));
                    oMain.Columns.Add("SUBJECT", typeof(string));
                    oMain.Columns.Add("MESSAGE", typeof(string));
                    oMain.Columns.Add("OBJECT_ID", typeof(int));
                    oMain.Columns.Add("OBJECT_TYPE", typeof(int));
                    oMain.Columns.Add("PRIORITY", typeof(int));
                    oMain.Columns.Add("OPERATION_ID", typeof(int));
                    oMain.Columns.Add("EXT_MAIL_TYPE", typeof(int));
                    DataTable oInternal = oDs.Tables.Add("INPUT_MAIL_RECIPIENTS_INTERNAL");
                    oInternal.Columns.Add("PROCESS_ID", typeof(int));
                    oInternal.Columns.Add("LOGIN_NAME", typeof(string));
                    oInternal.Columns.Add("MAIL_MODE", typeof(int));
                    break;
                case NucleusEnumerators.Mail.Operations.UpdateSMTPMail:
                    oMain.Columns.Add("MAIL_ID", typeof(int));
                    oMain.Columns.Add("FROM_EMAIL_ID", typeof(string));
                    oMain.Columns.Add("FROM_EMAIL_PWD", typeof(string));
                    break;
                case NucleusEnumerators.Mail.Operations.MailOutAsync:
                    oMain.Columns.Add("MAIL_ID", typeof(int));
                    oMain.Columns.Add("EXT_MAIL_TYPE", typeof(int));
                    oMain.Columns.Add("SEND_RECEIVE", typeof(int));
                    break;
                default:
                    rsMessage = new string[] { "The mail operation " + eOperation + " is not available." };
                    return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
            roDsInput = oDs;
            rsMessage = new string[0];
            return NucleusEnumerators.ReturnCode_Nucleus.Success;
        }

        /// <summary>
        /// AddMail (external recipients) and INSERT / MailOut (internal recipients: logins) queue
        /// each INPUT_MAIN row as a mail with the recipient rows of the same PROCESS_ID and write the
        /// new MAIL_ID back into the row. UpdateSMTPMail sets the sender
        /// account of the mails named by MAIL_ID. Processing stops at the first failing row.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus MailOperations(NucleusEnumerators.Mail.Operations eOperation, ref DataSet roDsInput, ref string[] rsMessage)
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            rsMessage = new string[0];
            if (roDsInput == null || !roDsInput.Tables.Contains("INPUT_MAIN") || roDsInput.Tables["INPUT_MAIN"].Rows.Count == 0)
            {
                rsMessage = new string[] { "There is no mail to process." };
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
            DataTable oMain = roDsInput.Tables["INPUT_MAIN"];
            bool bInternal = eOperation == NucleusEnumerators.Mail.Operations.INSERT || eOperation == NucleusEnumerators.Mail.Operations.MailOut;
            if (!bInternal && eOperation != NucleusEnumerators.Mail.Operations.AddMail && eOperation != NucleusEnumerators.Mail.Operations.UpdateSMTPMail)
            {
                rsMessage = new string[] { "The mail operation " + eOperation + " is not available." };
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
            try
            {
                foreach (DataRow oRow in oMain.Rows)
                {
                    if (eOperation == NucleusEnumerators.Mail.Operations.AddMail || bInternal)
                    {
                        // External recipients are mail addresses, internal ones logins.
                        string sTable = bInternal ? "INPUT_MAIL_RECIPIENTS_INTERNAL" : "INPUT_MAIL_RECIPIENTS_EXTERNAL";
                        string sColumn = bInternal ? "LOGIN_NAME" : "EXTERNAL_MAIL_ID";
                        var lsTo = new System.Collections.Generic.List<string>();
                        var liModes = new System.Collections.Generic.List<int>();
                        if (roDsInput.Tables.Contains(sTable))
                            foreach (DataRow oTo in roDsInput.Tables[sTable].Select("PROCESS_ID = " + Number(oRow["PROCESS_ID"])))
                                if (!string.IsNullOrWhiteSpace(Text(oTo[sColumn])))
                                {
                                    lsTo.Add(Text(oTo[sColumn]).Trim());
                                    liModes.Add(Number(oTo["MAIL_MODE"]));
                                }
                        if (lsTo.Count == 0)
                            throw new InvalidOperationException("The mail has no recipient.");
                        object oExtType = oMain.Columns.Contains("EXT_MAIL_TYPE") && oRow["EXT_MAIL_TYPE"] != DBNull.Value ? (object)Number(oRow["EXT_MAIL_TYPE"]) : DBNull.Value;
                        // The mail and its recipients go in with one statement.
                        if (oTools.RunParameterised("WITH M AS (INSERT INTO MAIL_OUTBOX (SUBJECT, MESSAGE, OBJECT_ID, OBJECT_TYPE, PRIORITY, OPERATION_ID, EXT_MAIL_TYPE, STATUS, CREATED_BY, CREATED_ON) "
                            + "VALUES ($1, $2, $3, $4, $5, $6, $10::integer, 0, $7, localtimestamp) RETURNING MAIL_ID), "
                            + "R AS (INSERT INTO MAIL_OUTBOX_RECIPIENTS (MAIL_ID, " + sColumn + ", MAIL_MODE) SELECT M.MAIL_ID, X.TO_ID, X.MODE FROM M, unnest($8::text[], $9::integer[]) AS X(TO_ID, MODE)) "
                            + "SELECT MAIL_ID FROM M", ref oRows, ref sErr,
                            Text(oRow["SUBJECT"]), Text(oRow["MESSAGE"]), Number(oRow["OBJECT_ID"]), Number(oRow["OBJECT_TYPE"]),
                            Number(oRow["PRIORITY"]), Number(oRow["OPERATION_ID"]), oTools.LoginName, lsTo.ToArray(), liModes.ToArray(), oExtType) != 1)
                            throw new InvalidOperationException(sErr);
                        oRow["MAIL_ID"] = Convert.ToInt32(oRows.Rows[0][0]);
                    }
                    else
                    {
                        if (oTools.RunParameterised("UPDATE MAIL_OUTBOX SET FROM_EMAIL_ID = $2, FROM_EMAIL_PWD = $3 WHERE MAIL_ID = $1 RETURNING MAIL_ID",
                            ref oRows, ref sErr, Number(oRow["MAIL_ID"]), Text(oRow["FROM_EMAIL_ID"]), Text(oRow["FROM_EMAIL_PWD"])) != 1)
                            throw new InvalidOperationException(sErr);
                        if (oRows.Rows.Count == 0)
                            throw new InvalidOperationException("There is no mail " + Number(oRow["MAIL_ID"]) + " in the queue.");
                    }
                }
                return NucleusEnumerators.ReturnCode_Nucleus.Success;
            }
            catch (Exception ex)
            {
                rsMessage = new string[] { ex.Message };
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
        }

        /// <summary>
        /// MailOutAsync: each INPUT_MAIN row marks its queued mail (MAIL_ID) for sending now
        /// (STATUS 1) with its EXT_MAIL_TYPE. A failure comes back in rsMessage.
        /// </summary>
        public void MailOperationsAsync(NucleusEnumerators.Mail.Operations eOperation, ref DataSet roDsInput, ref string[] rsMessage)
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            if (roDsInput == null || !roDsInput.Tables.Contains("INPUT_MAIN"))
                return;
            foreach (DataRow oRow in roDsInput.Tables["INPUT_MAIN"].Rows)
                if (oTools.RunParameterised("UPDATE MAIL_OUTBOX SET STATUS = 1, EXT_MAIL_TYPE = $2 WHERE MAIL_ID = $1",
                    ref oRows, ref sErr, Number(oRow["MAIL_ID"]), Number(oRow["EXT_MAIL_TYPE"])) != 1)
                {
                    rsMessage = new string[] { sErr };
                    return;
                }
        }

        private static string Text(object oValue)
        {
            return oValue == null || oValue == DBNull.Value ? string.Empty : oValue.ToString();
        }

        private static int Number(object oValue)
        {
            int iValue;
            return oValue != null && oValue != DBNull.Value && int.TryParse(oValue.ToString(), out iValue) ? iValue : 0;
        }
    }
}
