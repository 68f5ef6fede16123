namespace WBizLogics
{
    /// <summary>
    /// Enumerations shared by the business classes and the master forms.
    /// </summary>
    public class CEnum
    {
        /// <summary>
        /// Results of the business classes. The forms spell success and failure several ways; all
        /// success names are 1 and all failure names -1, the values the data layer returns, so a
        /// result can also be compared as an int (CustomiseUI, Initialise).
        /// </summary>
        public enum ReturnCodes
        {
            SUCCESS = 1,
            Success = SUCCESS, PASSED = SUCCESS, RETURN_SUCCESS = SUCCESS, er_Success = SUCCESS,
            WMSG_SUCCESS_DB_MSTR = SUCCESS,
            FAILED = -1,
            FAILURE = FAILED, Error = FAILED, lngFAILED = FAILED, WMSG_FAILURE = FAILED,
            /// <summary>Not yet set: the starting value the forms give their result variable.</summary>
            Invalid = 0,
            er_Default = Invalid,
            /// <summary>The record to be saved exists already.</summary>
            ALREADY_EXISTS = 2,
            /// <summary>The save itself raised an exception (the data was not written).</summary>
            SAVE_EXCEPTION = -2
        }

        /// <summary>
        /// Kinds of BOM items; the sub-item series are kept per kind (SUB_ITEM_SERIES_MASTER.SUB_ITEM_VAL).
        /// Stock items (0) have a single series.
        /// </summary>
        public enum ItemIndicator
        {
            Stock = 0,
            NonStock = 1,
            Document = 2,
            Text = 3,
            Variable = 4
        }
    }

    /// <summary>
    /// Security keys of the product-structure screens (the navigator ID checked by SM_CheckSecurity).
    /// </summary>
    public enum CProjectSecurity
    {
        /// <summary>Delete in Sub Item Series Master (navigator 63).</summary>
        DEL_ITEM = 63
    }
}
