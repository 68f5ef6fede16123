namespace Masters
{
    /// <summary>The object-class link list under the name the navigator declares it with; frmObjectGenelogy does the job.</summary>
    public class frmCustomObjectClassLink : frmObjectGenelogy
    {
        public frmCustomObjectClassLink(ref Shared.Tools roTools)
            : base("Explorer", ref roTools)
        {
        }
    }
}
