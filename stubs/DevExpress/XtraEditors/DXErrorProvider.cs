// Stand-in for DevExpress XtraEditors.DXErrorProvider (kinds of cell error): written from the callers in src/.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical
    }
}
