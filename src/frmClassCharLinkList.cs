namespace Masters
{
    /// <summary>
    /// Which characteristics each class has (CUSTOM_CLASS_CHAR_MSTR); a link may be marked obsolete. The field names
    /// follow the links (frmCustomCharMaster.FieldLinks).
    /// </summary>
    public class frmClassCharLinkList : frmPlainMasterList
    {
        public frmClassCharLinkList(ref Shared.Tools roTools)
            : base(ref roTools, "Class-Characteristics Link", "CUSTOM_CLASS_CHAR_MSTR", null,
                new PlainField("CLASS_ID", "Class", PlainField.Kinds.List, true, true, "SELECT CLASS_ID, CLASS_NAME FROM CUSTOM_CLASS_MSTR ORDER BY CLASS_NAME"),
                new PlainField("CHAR_ID", "Characteristic", PlainField.Kinds.List, true, true, "SELECT CHAR_ID, CHAR_NAME FROM CUSTOM_CHAR_MSTR ORDER BY CHAR_NAME"),
                new PlainField("IS_OBSOLETE", "Obsolete", PlainField.Kinds.Check))
        {
            oAfterChange.AddRange(frmCustomCharMaster.FieldLinks);
        }
    }
}
