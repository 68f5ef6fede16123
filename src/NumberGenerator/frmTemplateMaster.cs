using Masters;

namespace NumberGenerator
{
    /// <summary>
    /// Numbering templates (NUMBER_TEMPLATE_MSTR): how a number is built, prefix, separator, the block it draws
    /// from and suffix.
    /// </summary>
    public class frmTemplateMaster : frmPlainMasterList
    {
        public frmTemplateMaster(string sExplorer, ref Shared.Tools roTools)
            : base(ref roTools, "Numbering Template Master", "NUMBER_TEMPLATE_MSTR", "TEMPLATE_ID",
                new PlainField("TEMPLATE_CODE", "Template Code", PlainField.Kinds.Text, true, true),
                new PlainField("DESCRIPTION", "Description"),
                new PlainField("PREFIX", "Prefix"),
                new PlainField("SEPARATOR", "Separator") { MaxLength = 1 },
                new PlainField("BLOCK_ID", "Block", PlainField.Kinds.List, true, false, "SELECT BLOCK_ID, BLOCK_CODE FROM NUMBER_BLOCK_MSTR ORDER BY BLOCK_CODE"),
                new PlainField("SUFFIX", "Suffix"))
        {
        }

        /// <summary>Reloads the templates (the navigator calls it each time it shows the list).</summary>
        public void FillTemplates()
        {
            FillList();
        }
    }
}
