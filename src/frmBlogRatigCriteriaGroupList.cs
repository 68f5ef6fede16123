/*
 * Sets up the plain master list for BLOG_RATING_CRITERIA_GROUP keyed by GROUP_ID, with name and
 * description fields, and adds one in-use check.
 */
using System.Collections.Generic;

namespace Masters
{
    /// <summary>Groups of rating criteria for ideas (BLOG_RATING_CRITERIA_GROUP); a group holding criteria is not removed.</summary>
    public class frmBlogRatigCriteriaGroupList : frmPlainMasterList
    {
        public frmBlogRatigCriteriaGroupList(ref Shared.Tools roTools)
            : base(ref roTools, "Rating Criteria Groups", "BLOG_RATING_CRITERIA_GROUP", "GROUP_ID",
                new PlainField("GROUP_NAME", "Group", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description"))
        {
            // The pair holds a query counting the criteria whose GROUP_ID equals $1, together with
            // the message shown when that group is found in use.
            oInUse.Add(new KeyValuePair<string, string>("SELECT COUNT(*) FROM BLOG_RATING_CRITERIA WHERE GROUP_ID = $1",
                "This group holds rating criteria and cannot be removed."));
        }
    }
}
