using System.Collections.Generic;

namespace Masters
{
    /// <summary>Task driver types of the work breakdown (WBS_TASK_DRIVER_TYPE): what drives a task's progress.</summary>
    public class frmWBSMasterMain : frmPlainMasterList
    {
        public frmWBSMasterMain(ref Shared.Tools roTools)
            : base(ref roTools, "Task Driver Types", "WBS_TASK_DRIVER_TYPE", "DRIVER_TYPE_ID",
                new PlainField("DRIVER_TYPE_CODE", "Code", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description", PlainField.Kinds.Text, true))
        {
        }
    }
}
