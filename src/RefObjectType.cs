namespace Masters
{
    /// <summary>
    /// Object ids of the master lists that are checked in FUNCTIONAL_SECURITY under the masters
    /// object type (7); each is the list's navigator id.
    /// </summary>
    public enum RefObjectType
    {
        ePrintPurpose = 52
    }
}
