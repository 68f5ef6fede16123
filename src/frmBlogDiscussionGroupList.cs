/*
 * Sets up the shared plain master list for discussion categories: table BLOG_CATEGORY_MSTR keyed
 * by CATEGORY_ID, with a category name field and a description field.
 */
using System.Collections.Generic;

namespace Masters
{
    /// <summary>Ideation categories (BLOG_CATEGORY_MSTR): the discussion groups ideas are posted under.</summary>
    public class frmBlogDiscussionGroupList : frmPlainMasterList
    {
        public frmBlogDiscussionGroupList(ref Shared.Tools roTools)
            : base(ref roTools, "Categories", "BLOG_CATEGORY_MSTR", "CATEGORY_ID",
                new PlainField("CATEGORY_NAME", "Category", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description"))
        {
        }
    }
}
