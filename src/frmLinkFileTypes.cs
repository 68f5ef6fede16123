using Shared;

namespace Masters
{
    /// <summary>
    /// Link file types (navigator 41): the file types of FILE_TYPE_MASTER with their viewer option. The
    /// file type master frmAdvanceViewerSettings does this job; this is its start from the navigator.
    /// </summary>
    public class frmLinkFileTypes : frmAdvanceViewerSettings
    {
        public frmLinkFileTypes(string sView, ref Tools roTools) : base(ref roTools)
        {
        }
    }
}
