using System;
using System.Data;

namespace Shared
{
    /// <summary>
    /// Passes changes made here on to the other parts of the product that keep their own copies:
    /// the client caches (CONFIG_GENO.CACHE_DIRTY) and the file-sync drive's security
    /// (DRIVE_SECURITY_QUEUE, worked off by the drive service).
    /// </summary>
    public class ShowObj
    {
        private Tools oTools;

        public ShowObj(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>Tells the clients that their cached genealogy data is out of date. 1, or -1.</summary>
        public int MakeCacheDirty()
        {
            string[] saSQL = new string[] { "UPDATE CONFIG_GENO SET CACHE_DIRTY = CACHE_DIRTY + 1" };
            string[] saValues = new string[1];
            string sErr = string.Empty;
            int iRet = oTools.ExecuteSQL(oTools.Native, saSQL, ref saValues, ref sErr);
            if (iRet != 1)
                LogFailure(sErr, "MakeCacheDirty");
            return iRet;
        }

        /// <summary>
        /// Queues a user or group change for the file-sync drive: the object (id, type, parent),
        /// the operation, the login concerned and a remark. 1, or -1 (the failure is logged).
        /// </summary>
        public int CreateWrenchDriveSecurityFlag(int iObjectID, NucleusEnumerators.Nucleus_Objects eObjectType, int iParentID,
            NucleusEnumerators.Utilities.WrenchDriveSecurityOperation eOperation, string sLoginName, string sRemarks)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            int iRet = oTools.RunParameterised("INSERT INTO DRIVE_SECURITY_QUEUE (OBJECT_ID, OBJECT_TYPE, PARENT_ID, OPERATION, LOGIN_NAME, REMARKS, CREATED_BY, CREATED_ON) "
                + "VALUES ($1, $2, $3, $4, $5, $6, $7, localtimestamp)", ref oRows, ref sErr,
                iObjectID, (int)eObjectType, iParentID, (int)eOperation, sLoginName ?? string.Empty, sRemarks ?? string.Empty, oTools.LoginName ?? string.Empty);
            if (iRet != 1)
                LogFailure(sErr, "CreateWrenchDriveSecurityFlag");
            return iRet;
        }

        private void LogFailure(string sErr, string sMethod)
        {
            try { oTools.ErrorLog(sErr, sErr, sMethod, "ShowObj", "Shared"); }
            catch { }
        }
    }
}
