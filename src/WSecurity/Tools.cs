using System;
using System.Data;

namespace WSecurity
{
    /// <summary>
    /// Security helpers over the program's Shared.Tools: whether a login belongs to an
    /// administrators' group (a USER_GROUP_MSTR row with IS_ADMIN = 1).
    /// </summary>
    public class Tools
    {
        private Shared.Tools oTools;

        public Tools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// 1 when the login is a member of an administrators' group, 0 when it is not, -1 when the
        /// groups cannot be read (rsErr then holds the error).
        /// </summary>
        public int GetAdminAccess(string sLoginName, ref string rsErr)
        {
            rsErr = string.Empty;
            DataTable oRows = null;
            if (oTools.RunParameterised("SELECT COUNT(*) AS ICOUNT FROM USERS_IN_GROUP UG INNER JOIN USER_GROUP_MSTR GM ON GM.GROUP_CODE = UG.GROUP_CODE " +
                "WHERE UPPER(UG.LOGIN_NAME) = UPPER($1) AND GM.IS_ADMIN = 1", ref oRows, ref rsErr, sLoginName ?? string.Empty) != 1 || oRows == null || oRows.Rows.Count == 0)
            {
                if (rsErr == null || rsErr.Length == 0)
                    rsErr = "The user groups could not be read.";
                return -1;
            }
            return Convert.ToInt32(oRows.Rows[0]["ICOUNT"]) > 0 ? 1 : 0;
        }
    }

    /// <summary>Reserved function ids (navigator ids of MasterClass).</summary>
    public class ReservedIds
    {
        public enum User_Permisssion
        {
            /// <summary>CP Category Master.</summary>
            Insert = 23
        }
    }

    /// <summary>Sign-in modes (AUTHENTICATION_MODES.ID).</summary>
    public enum eAuthenticationType
    {
        OnlyWrench = 1,
        OnlyWindows = 2,
        WrenchAndwindows = 3
    }
}

namespace WSecurity.TransactionManager
{
}
