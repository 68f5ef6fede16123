namespace WSecurity
{
    /// <summary>
    /// Functions of a module whose rights FUNCTIONAL_SECURITY holds (OBJECT_ID of a row of that module's object type).
    /// </summary>
    public enum frmSecurityObjects
    {
        /// <summary>Classes of components (custom classes), under Nucleus_Objects.Modelling.</summary>
        Modelling_Component_Class = 1
    }
}
