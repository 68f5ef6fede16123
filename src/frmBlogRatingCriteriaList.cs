/*
 * Sets up the plain master list for BLOG_RATING_CRITERIA keyed by CRITERIA_ID. Its fields are a
 * name, a description, a group chosen from a list filled by the query over
 * BLOG_RATING_CRITERIA_GROUP, and a numeric highest rating. A range check on that rating runs
 * before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Masters
{
    /// <summary>Rating criteria for ideas (BLOG_RATING_CRITERIA): a criterion of a group, rated from 1 to its highest rating.</summary>
    public class frmBlogRatingCriteriaList : frmPlainMasterList
    {
        public frmBlogRatingCriteriaList(ref Shared.Tools roTools)
            : base(ref roTools, "Rating Criterias", "BLOG_RATING_CRITERIA", "CRITERIA_ID",
                new PlainField("CRITERIA_NAME", "Criterion", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description"),
                new PlainField("GROUP_ID", "Group", PlainField.Kinds.List, true, false, "SELECT GROUP_ID, GROUP_NAME FROM BLOG_RATING_CRITERIA_GROUP ORDER BY GROUP_NAME"),
                new PlainField("MAX_RATING", "Highest Rating", PlainField.Kinds.Number, true))
        {
        }

        /// <summary>
        /// Returns the message when MAX_RATING from the entered values is outside 1 to 10, and null
        /// otherwise. For example, 0 or 11 give the message, while 1, 5 or 10 give null.
        /// </summary>
        protected override string BeforeSave(DataRow oOld, Dictionary<string, object> oValues)
        {
            // A null value converts to 0 and so gives the message.
            int iMax = Convert.ToInt32(oValues["MAX_RATING"]);
            return iMax < 1 || iMax > 10 ? "The highest rating must be between 1 and 10." : null;
        }
    }
}
