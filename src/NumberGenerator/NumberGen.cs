namespace NumberGenerator
{
    /// <summary>
    /// The kind of origin a mail setting or user belongs to, as written to MAIL_CONFIG_DTLS.ORIGIN_TYPE
    /// (customer 0, vendor 1, other unit 2, internal/discipline 3).
    /// </summary>
    public enum EnumOriginType
    {
        Customer = 0,
        Vendor = 1,
        OtherUnit = 2,
        Internal = 3
    }

    /// <summary>
    /// Number and operation definitions shared by the master entry forms.
    /// </summary>
    public class NumberGen
    {
        /// <summary>
        /// What an entry form is opened for. The list forms and their entry forms spell the same
        /// operation differently (a list passes Insert, its entry form tests Add), so every name for
        /// "create" has one value and every name for "change" another.
        /// </summary>
        public enum DBOperation
        {
            Add = 0,
            ADD = Add, add = Add, AddNew = Add, Create = Add, DBU_INSERT = Add, INSERT = Add, Insert = Add,
            New = Add, Save = Add, dbNew = Add, iAdd = Add,
            Edit = 1,
            EDIT = Edit, edit = Edit, Modify = Edit, MODIFY = Edit, Update = Edit, UPDATE = Edit, Amend = Edit,
            DBU_MODIFY = Edit, dbEdit = Edit, iEdit = Edit
        }
    }
}
