namespace Masters
{
    /// <summary>List-of-values security (CUSTOM_CHAR_LOV_SECURITY): the user groups that may pick a value of a list.</summary>
    public class frmCustomCharLOVSecurity : frmPlainMasterList
    {
        public frmCustomCharLOVSecurity(ref Shared.Tools roTools)
            : base(ref roTools, "List of Values Security", "CUSTOM_CHAR_LOV_SECURITY", null,
                new PlainField("LOV_ID", "Value", PlainField.Kinds.List, true, true,
                    "SELECT L.LOV_ID, CONCAT(C.CHAR_NAME, ': ', L.LOV_DISPLAY) FROM CUSTOM_LOV_MSTR L INNER JOIN CUSTOM_CHAR_MSTR C ON C.CHAR_ID = L.CHAR_ID ORDER BY 2"),
                new PlainField("GROUP_CODE", "User Group", PlainField.Kinds.List, true, true, "SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC"))
        {
        }
    }
}
