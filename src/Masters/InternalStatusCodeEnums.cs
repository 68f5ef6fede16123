namespace Masters
{
    /// <summary>Return codes of the internal status code list; compared with the data layer's results.</summary>
    public enum en_Status
    {
        Failed = -1,
        Successful = 1
    }

    /// <summary>Ids of the messages of the internal status code list (passed to Tools.GetMessage).</summary>
    public enum en_Internal_Status_Code_Common
    {
        Failed_To_Retrieve_Internal_Status_Code = 1,
        Confirm_Delete = 2,
        No_Row_Selected = 3
    }
}
