using System.Collections.Generic;
using Nucleus_GateWay.Utilities;

// Request shapes of the checklist rule operations (CheckList/CreateChecklistRule,
// UpdateChecklistRule and RemoveChecklistRule).
namespace Nucleus_GateWay.CheckList
{
    public class ChecklistRuleRequest : BaseRequest
    {
        public List<ChecklistRule> checklistRule { get; set; }
    }

    /// <summary>One rule with its criteria, under its PROCESS_ID.</summary>
    public class ChecklistRule
    {
        public int PROCESS_ID { get; set; }
        public ChecklistRuleHeader checklistRuleHeader { get; set; }
        public List<ChecklistRuleDetails> checklistRuleDetails { get; set; }
        public List<ChecklistRuleFilter> checklistRuleFilter { get; set; }
    }

    /// <summary>
    /// The rule itself; OPERATION_ID 0 create, 1 update, 2 remove. RULE_TYPE 1 assigns the
    /// checklist, 2 triggers it, 3 closes a stage (RELATED_RULE_ID names its trigger rule).
    /// </summary>
    public class ChecklistRuleHeader
    {
        public int OPERATION_ID { get; set; }
        public int CHECKLIST_ID { get; set; }
        public int RULE_ID { get; set; }
        public string RULE_NAME { get; set; }
        public int RULE_TYPE { get; set; }
        public int OBJECT_TYPE { get; set; }
        public int RELATED_RULE_ID { get; set; }
        public int RECURRING_TYPE { get; set; }
    }

    /// <summary>One criterion of a rule; OPERATION_ID 8 add, 11 update, 9 remove (by RULE_DETAIL_ID).</summary>
    public class ChecklistRuleDetails
    {
        public int OPERATION_ID { get; set; }
        public int RULE_DETAIL_ID { get; set; }
        public int RULE_ID { get; set; }
        public int CHECKLIST_ID { get; set; }
        public int SL_NO { get; set; }
        public int OBJECT_TYPE { get; set; }
        public int PROPERTY_ID { get; set; }
        public int PROPERTY_TYPE { get; set; }
        public int OPERATOR { get; set; }
        public string PROPERTY_VALUE { get; set; }
        public List<string> PROPERTY_KEY_VALUE { get; set; }
        public string CONDITION1 { get; set; }
        public string CONDITION2 { get; set; }
        public string CONDITION3 { get; set; }
    }

    /// <summary>A filter of a rule's objects.</summary>
    public class ChecklistRuleFilter
    {
    }
}
