using System;
using System.Collections.Generic;
using System.Data;

namespace WSecurity
{
    /// <summary>
    /// Functional security: tells whether a login may do one kind of action (add, modify, view,
    /// delete, full access) on one function of a module (object type). The rights are those the
    /// security administration (frmShowSecurity and its dialogs) writes: rows of USER_GROUP_ACCESS
    /// given to a group (GROUP_CODE, members through USERS_IN_GROUP) or to a login (LOGIN_NAME),
    /// whose SECURITY_ID names a function right of OBJECT_USERSECURITY (OBJECT_TYPE 'FUN') and its
    /// access kind. OBJECT_TYPE is the module's number, OBJECT_ID the function; '-1' / -1 stand for
    /// every module or every function; the full-access right stands for every access kind. VALUE
    /// is 1 for granted, 0 for denied and 2 for unspecified.
    /// </summary>
    public class CSecurity
    {
        /// <summary>
        /// Access kinds. The callers use many names for the same kind; each name takes the value
        /// of the kind it says. Add = 0, Modify = 1 and Delete = 7 are the numbers the callers pass
        /// as plain casts.
        /// </summary>
        public enum SecurityAccess
        {
            Add = 0,
            ADD = Add, AddNew = Add, AddRights = Add, Allow_Add = Add, CREATE = Add, Create = Add,
            INSERT = Add, Insert = Add, ModuleAdd = Add, New = Add, Rights_Insert = Add, canCreate = Add,
            eAdd = Add,

            Modify = 1,
            MODIFY = Modify, EDIT = Modify, Edit = Modify, UPDATE = Modify, Update = Modify,
            Allow_Edit = Modify, Allow_Update = Modify, Amend = Modify, Change = Modify,
            ModifyRights = Modify, ModuleEdit = Modify, Rights_Modify = Modify,
            SECURITY_ACCESS_MODIFY = Modify, eModify = Modify, Properties = Modify, Write = Modify,

            View = 2,
            READ = View, Read = View, ACCESS_READ = View, GRANT_VIEW = View, canRead = View,
            ViewPermissin = View, Allow = View, check = View, CheckForActionAllowed = View,
            NonObject = View,

            Delete = 7,
            DELETE = Delete, DeleteFolder = Delete, DeleteRights = Delete, Rights_DELETE = Delete,
            Remove = Delete, ModuleRemove = Delete, canDelete = Delete, Allow_Delete = Delete,
            eDelete = Delete,

            FullAccess = 8,
            All = FullAccess, SECURITY_ACCESS_FULLACCESS = FullAccess
        }

        /// <summary>Function ids are the navigator ids of the master lists (MasterClass).</summary>
        public enum CustomerMasterSecActions
        {
            CustomerMaster = 67
        }

        public enum MasterSpecialSecurentry
        {
            Revision_Series_Entry_Window = 53
        }

        public enum Master_OperationsIds
        {
            CommentMaster = 51
        }

        public enum NucleusActions
        {
            New_Board = 68
        }

        public enum PermissionSet
        {
            BOARDMASTER_ADD = 68
        }

        private const int ALL = -1;
        private const int GRANTED = 1;
        private const int DENIED = 0;

        private Shared.Tools oTools;

        public CSecurity(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// True when the login holds the right. On refusal rsMessage says which right is
        /// missing; when the rights cannot be read it carries the error and the answer is false.
        /// The most specific row decides: a login's own row before its groups' rows, an exact
        /// object type, function and access kind before the -1 / full-access rows, and among
        /// equals a denial before a grant. Without any row the right is refused.
        /// </summary>
        public bool SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects eObject, int iObjectId, string sLoginName, SecurityAccess eAccess, ref string rsMessage)
        {
            rsMessage = string.Empty;
            DataTable oRead = null;
            string sErr = string.Empty;
            int iObjectType = Convert.ToInt32(eObject);
            int iAccess = (int)eAccess;

            if (oTools.RunParameterised(
                "SELECT A.OBJECT_TYPE, A.OBJECT_ID, S.ACCESS_TYPE, A.LOGIN_NAME, A.VALUE FROM USER_GROUP_ACCESS A " +
                "INNER JOIN OBJECT_USERSECURITY S ON S.SECURITY_ID = A.SECURITY_ID AND S.OBJECT_TYPE = 'FUN' " +
                "WHERE A.OBJECT_TYPE IN ($1::citext, $7::citext) AND A.OBJECT_ID IN ($2, $5) AND S.ACCESS_TYPE IN ($3, $6) " +
                "AND (UPPER(A.LOGIN_NAME) = UPPER($4) OR A.GROUP_CODE IN " +
                "(SELECT UG.GROUP_CODE FROM USERS_IN_GROUP UG WHERE UPPER(UG.LOGIN_NAME) = UPPER($4)))", ref oRead, ref sErr,
                iObjectType.ToString(), iObjectId, iAccess, sLoginName ?? string.Empty, ALL, (int)SecurityAccess.FullAccess, ALL.ToString()) != 1 || oRead == null)
            {
                rsMessage = sErr != null && sErr.Length > 0 ? sErr : "The security rights could not be read.";
                return false;
            }

            List<DataRow> oRows = new List<DataRow>();
            foreach (DataRow oRow in oRead.Rows)
            {
                int iValue = Convert.ToInt32(oRow["VALUE"]);
                if (iValue == GRANTED || iValue == DENIED)
                    oRows.Add(oRow);
            }
            oRows.Sort((a, b) => Rank(a, iObjectType, iObjectId, iAccess).CompareTo(Rank(b, iObjectType, iObjectId, iAccess)));

            if (oRows.Count > 0 && Convert.ToInt32(oRows[0]["VALUE"]) == GRANTED)
                return true;

            rsMessage = "You do not have the " + AccessName(eAccess) + " right for this function. Please contact your administrator.";
            return false;
        }

        /// <summary>Lower is more specific.</summary>
        private static int Rank(DataRow oRow, int iObjectType, int iObjectId, int iAccess)
        {
            int iRank = 0;
            if (oRow["LOGIN_NAME"] == DBNull.Value || oRow["LOGIN_NAME"].ToString().Trim().Length == 0) iRank += 16;
            if (Convert.ToString(oRow["OBJECT_TYPE"]).Trim() != iObjectType.ToString()) iRank += 8;
            if (Convert.ToInt32(oRow["OBJECT_ID"]) != iObjectId) iRank += 4;
            if (Convert.ToInt32(oRow["ACCESS_TYPE"]) != iAccess) iRank += 2;
            if (Convert.ToInt32(oRow["VALUE"]) != DENIED) iRank += 1;
            return iRank;
        }

        private static string AccessName(SecurityAccess eAccess)
        {
            switch (eAccess)
            {
                case SecurityAccess.Add: return "add";
                case SecurityAccess.Modify: return "modify";
                case SecurityAccess.View: return "view";
                case SecurityAccess.Delete: return "delete";
                case SecurityAccess.FullAccess: return "full access";
                default: return "access (" + ((int)eAccess).ToString() + ")";
            }
        }
    }
}
