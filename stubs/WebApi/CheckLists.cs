// Stand-in for the product's web API server: the checklist operations (CheckList/GetCheckListCriteria,
// GetChecklistRules, CreateChecklistRule, UpdateChecklistRule, RemoveChecklistRule, GetChecklists),
// written from what the program sends and reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace WebApiStub
{
    static partial class Api
    {
        /// <summary>
        /// The properties a rule can test: those of OBJECT_PROPERTIES, and the custom characteristics (PROPERTY_TYPE 2,
        /// IS_CUSTOM 1, property id -(CHAR_ID * 10 + object type)) of the classes linked to documents (0) or tasks (1) at a
        /// leaf level they are filed under (DP_LEVEL_DOC, DP_LEVEL_TASK), as the rule form reads them (FillCustomProp).
        /// </summary>
        const string sProperties = "(SELECT PROPERTY_ID, OBJECT_TYPE, DISPLAY_FIELD_NAME, FIELD_NAME, DATA_TYPE, FIELD_TYPE, LOV_TYPE, PROPERTY_TYPE, IS_CUSTOM,"
            + " EDITOR_TYPE, TABLE_ALIAS, APPLICABLE_FOR_ASSIGN, APPLICABLE_FOR_ACTIVATION FROM OBJECT_PROPERTIES"
            + " UNION SELECT -(M.CHAR_ID * 10 + L.OBJ_TYPE), L.OBJ_TYPE, M.CHAR_NAME, T.FIELD_NAME, M.DATA_TYPE, 0, M.LOV_TYPE, 2, 1, 0, NULL, 1, 1"
            + " FROM CUSTOM_CHAR_MSTR M JOIN CUSTOM_CLASS_CHAR_MSTR C ON C.CHAR_ID = M.CHAR_ID JOIN CUSTOM_OBJ_TYPE_CLASS_LINK L ON L.CLASS_ID = C.CLASS_ID"
            + " JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK T ON T.CHAR_ID = M.CHAR_ID AND T.OBJECT_TYPE = L.FIELD_OBJECT_TYPE"
            + " WHERE L.OBJ_TYPE_ID IN (SELECT GENO_KEY FROM DP_LEVEL_DOC WHERE L.OBJ_TYPE = 0 UNION SELECT GENO_KEY FROM DP_LEVEL_TASK WHERE L.OBJ_TYPE = 1)"
            + " AND NOT EXISTS (SELECT 1 FROM GENEALOGY G WHERE G.PARENT_GENO_KEY = L.OBJ_TYPE_ID))";

        /// <summary>
        /// CheckList/GetCheckListCriteria: the properties a checklist rule can test (of one object
        /// type when the OBJECT_TYPE filter is given), and the list values of those that have them.
        /// </summary>
        static void GetCheckListCriteria(Call c)
        {
            List<(string, object)> aParameters = new List<(string, object)>();
            string sWhere = Filters(c.Request, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                { ["OBJECT_TYPE"] = "P.OBJECT_TYPE", ["PROPERTY_ID"] = "P.PROPERTY_ID" }, aParameters);
            c.List("CHECKLIST_CRITERIA", c.Rows("SELECT P.PROPERTY_ID, P.OBJECT_TYPE, P.DISPLAY_FIELD_NAME AS DESCRIPTION, P.FIELD_NAME, P.DATA_TYPE,"
                + " P.FIELD_TYPE, P.LOV_TYPE, P.PROPERTY_TYPE, P.IS_CUSTOM, P.EDITOR_TYPE, P.TABLE_ALIAS,"
                + " COALESCE(P.APPLICABLE_FOR_ASSIGN, 0) AS APPLICABLE_FOR_ASSIGN, COALESCE(P.APPLICABLE_FOR_ACTIVATION, 0) AS APPLICABLE_FOR_ACTIVATION"
                + " FROM " + sProperties + " P WHERE 1 = 1" + sWhere + " ORDER BY P.OBJECT_TYPE, P.DISPLAY_FIELD_NAME", aParameters.ToArray()));
            c.List("CHECKLIST_CRITERIA_LOV", c.Rows("SELECT L.PROPERTY_ID, L.LOV_VALUE, L.LOV_INT_VALUE FROM OBJECT_PROPERTY_LOV L"
                + " JOIN OBJECT_PROPERTIES P ON P.PROPERTY_ID = L.PROPERTY_ID WHERE 1 = 1" + sWhere + " ORDER BY L.PROPERTY_ID, L.LOV_VALUE", aParameters.ToArray()));
        }

        /// <summary>
        /// CheckList/GetChecklistRules: the rules of checklist CHECKLIST_ID of the rule types its
        /// FILTER_CONDITION_HEADER names ("AND RULE_TYPE = n" or "AND RULE_TYPE IN(n,m)"), with
        /// their criteria and item filters: CHECKLIST_RULE_HEADER, CHECKLIST_RULE_DETAILS (the stored
        /// PROPERTY_VALUE, DESCRIPTION_DISPLAY, the text shown for it, and ROW_STATUS 'O', a loaded criterion) and CHECKLIST_RULE_FILTER.
        /// </summary>
        static void GetChecklistRules(Call c)
        {
            int iChecklist = Convert.ToInt32(Property(c.Request, "CHECKLIST_ID") ?? 0);
            int[] aTypes = RuleTypes(Property(c.Request, "FILTER_CONDITION_HEADER"));
            (string, object)[] aParameters = { ("checklist", iChecklist), ("types", aTypes) };
            c.List("CHECKLIST_RULE_HEADER", c.Rows("SELECT H.RULE_ID, H.RULE_NAME, H.RULE_TYPE, H.CHECKLIST_ID, H.RULE_TEXT, COALESCE(H.RECURRING_TYPE, 0) AS RECURRING_TYPE,"
                + " H.OBJECT_TYPE, COALESCE(H.VALIDATE_EVENT, 0) AS VALIDATE_EVENT, COALESCE(H.RELATED_RULE_ID, 0) AS RELATED_RULE_ID,"
                + " CASE WHEN EXISTS (SELECT 1 FROM CHECKLIST_RULE_FILTER F WHERE F.RULE_ID = H.RULE_ID) THEN 1 ELSE 0 END AS IS_FILTER_EXIST"
                + " FROM CHECKLIST_RULE_HEADER H WHERE H.CHECKLIST_ID = @checklist AND H.RULE_TYPE = ANY(@types) ORDER BY H.RULE_ID", aParameters));
            c.List("CHECKLIST_RULE_DETAILS", c.Rows("SELECT D.RULE_DETAIL_ID, D.CHECKLIST_ID, D.RULE_ID, D.CONDITION1, D.CONDITION2, D.PROPERTY_ID, D.OPERATOR,"
                + " D.PROPERTY_VALUE, COALESCE(L.LOV_VALUE, S.STAGE_NAME, D.PROPERTY_VALUE) AS DESCRIPTION_DISPLAY, D.PROPERTY_KEY_VALUE, D.CONDITION3,"
                + " D.PROPERTY_TYPE, D.SL_NO, P.DISPLAY_FIELD_NAME AS DESCRIPTION, P.FIELD_TYPE, P.DATA_TYPE, P.FIELD_NAME, H.RULE_TYPE, P.LOV_TYPE,"
                + " D.OBJECT_TYPE, 'O'::text AS ROW_STATUS"
                + " FROM CHECKLIST_RULE_DETAILS D JOIN CHECKLIST_RULE_HEADER H ON H.RULE_ID = D.RULE_ID"
                + " LEFT JOIN " + sProperties + " P ON P.PROPERTY_ID = D.PROPERTY_ID"
                + " LEFT JOIN OBJECT_PROPERTY_LOV L ON P.FIELD_TYPE = 3 AND L.PROPERTY_ID = D.PROPERTY_ID AND L.LOV_INT_VALUE::text = D.PROPERTY_VALUE"
                + " LEFT JOIN WF_STAGE_DET S ON P.FIELD_NAME = 'STAGE_NAME' AND S.STAGE_ID::text = D.PROPERTY_VALUE"
                + " WHERE H.CHECKLIST_ID = @checklist AND H.RULE_TYPE = ANY(@types) ORDER BY D.RULE_ID, D.SL_NO", aParameters));
            c.List("CHECKLIST_RULE_FILTER", c.Rows("SELECT F.CHECKLIST_ID, F.RULE_ID, F.CHECKLIST_ITEM_ID, F.INHERITED_FROM_ITEM_ID FROM CHECKLIST_RULE_FILTER F"
                + " JOIN CHECKLIST_RULE_HEADER H ON H.RULE_ID = F.RULE_ID WHERE H.CHECKLIST_ID = @checklist AND H.RULE_TYPE = ANY(@types)"
                + " ORDER BY F.RULE_ID, F.CHECKLIST_ITEM_ID", aParameters));
        }

        /// <summary>The rule types of a FILTER_CONDITION_* text; no condition means every type.</summary>
        static int[] RuleTypes(object oCondition)
        {
            string sCondition = (oCondition as string ?? string.Empty).Trim();
            if (sCondition.Length == 0)
                return new[] { 1, 2, 3 };
            Match m = Regex.Match(sCondition, @"^AND\s+RULE_TYPE\s*(?:=\s*(\d+)|IN\s*\(\s*(\d+(?:\s*,\s*\d+)*)\s*\))$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new Refusal("Unsupported rule condition: " + sCondition);
            return (m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).Split(',').Select(s => int.Parse(s.Trim())).ToArray();
        }

        /// <summary>CheckList/CreateChecklistRule: a new rule of a checklist, with any criteria it brings.</summary>
        static void CreateChecklistRule(Call c)
        {
            foreach (JObject r in Rules(c))
            {
                JObject h = r["checklistRuleHeader"] as JObject;
                c.Record(Int(r, "PROCESS_ID"), Str(h, "RULE_NAME"), () =>
                {
                    if (string.IsNullOrWhiteSpace(Str(h, "RULE_NAME")))
                        throw new Refusal("The rule name is required.");
                    if (c.Count("SELECT COUNT(*) FROM CHKL_MST_HDR WHERE CHKL_ID = @checklist", ("checklist", Int(h, "CHECKLIST_ID"))) == 0)
                        throw new Refusal("The checklist does not exist.");
                    if (Int(h, "RULE_TYPE") < 1 || Int(h, "RULE_TYPE") > 3)
                        throw new Refusal("Unknown rule type " + Int(h, "RULE_TYPE") + ".");
                    if (Int(h, "RELATED_RULE_ID") > 0 && c.Count("SELECT COUNT(*) FROM CHECKLIST_RULE_HEADER WHERE RULE_ID = @rule", ("rule", Int(h, "RELATED_RULE_ID"))) == 0)
                        throw new Refusal("The related rule does not exist.");
                    if (c.Count("SELECT COUNT(*) FROM CHECKLIST_RULE_HEADER WHERE CHECKLIST_ID = @checklist AND RULE_TYPE = @type AND UPPER(RULE_NAME) = UPPER(@name)",
                        ("checklist", Int(h, "CHECKLIST_ID")), ("type", Int(h, "RULE_TYPE")), ("name", Str(h, "RULE_NAME").Trim())) > 0)
                        throw new Refusal("The rule " + Str(h, "RULE_NAME").Trim() + " already exists for this checklist.");
                    int iRule = c.NextId("CHECKLIST_RULE_HEADER", "RULE_ID");
                    c.Execute("INSERT INTO CHECKLIST_RULE_HEADER (RULE_ID, RULE_NAME, RULE_TYPE, CHECKLIST_ID, OBJECT_TYPE, RELATED_RULE_ID, RECURRING_TYPE,"
                        + " CREATED_BY, CREATED_ON) VALUES (@rule, @name, @type, @checklist, @object, @related, @recurring, @login, LOCALTIMESTAMP(0))",
                        ("rule", iRule), ("name", Str(h, "RULE_NAME").Trim()), ("type", Int(h, "RULE_TYPE")), ("checklist", Int(h, "CHECKLIST_ID")),
                        ("object", Int(h, "OBJECT_TYPE")), ("related", Int(h, "RELATED_RULE_ID") > 0 ? (object)Int(h, "RELATED_RULE_ID") : null),
                        ("recurring", Int(h, "RECURRING_TYPE")), ("login", c.LoginName));
                    RuleDetails(c, iRule, Int(h, "CHECKLIST_ID"), r["checklistRuleDetails"] as JArray);
                    return iRule;
                });
            }
        }

        /// <summary>CheckList/UpdateChecklistRule: the criteria of existing rules, added (8), changed (11) or removed (9).</summary>
        static void UpdateChecklistRule(Call c)
        {
            foreach (JObject r in Rules(c))
            {
                JObject h = r["checklistRuleHeader"] as JObject;
                c.Record(Int(r, "PROCESS_ID"), Str(h, "RULE_NAME"), () =>
                {
                    int iRule = Int(h, "RULE_ID");
                    object oChecklist = c.Scalar("SELECT CHECKLIST_ID FROM CHECKLIST_RULE_HEADER WHERE RULE_ID = @rule", ("rule", iRule));
                    if (oChecklist == null)
                        throw new Refusal("The rule does not exist.");
                    if (Int(h, "RELATED_RULE_ID") > 0)
                        c.Execute("UPDATE CHECKLIST_RULE_HEADER SET RELATED_RULE_ID = @related WHERE RULE_ID = @rule", ("rule", iRule), ("related", Int(h, "RELATED_RULE_ID")));
                    if (!string.IsNullOrWhiteSpace(Str(h, "RULE_NAME")))
                        c.Execute("UPDATE CHECKLIST_RULE_HEADER SET RULE_NAME = @name WHERE RULE_ID = @rule", ("rule", iRule), ("name", Str(h, "RULE_NAME").Trim()));
                    RuleDetails(c, iRule, Convert.ToInt32(oChecklist), r["checklistRuleDetails"] as JArray);
                    return iRule;
                });
            }
        }

        /// <summary>CheckList/RemoveChecklistRule: each rule named, with its criteria and item filters.</summary>
        static void RemoveChecklistRule(Call c)
        {
            foreach (JObject r in Rules(c))
            {
                JObject h = r["checklistRuleHeader"] as JObject;
                c.Record(Int(r, "PROCESS_ID"), Str(h, "RULE_NAME"), () =>
                {
                    int iRule = Int(h, "RULE_ID");
                    if (c.Count("SELECT COUNT(*) FROM CHECKLIST_RULE_HEADER WHERE RULE_ID = @rule", ("rule", iRule)) == 0)
                        throw new Refusal("The rule does not exist.");
                    c.Execute("DELETE FROM CHECKLIST_RULE_FILTER WHERE RULE_ID = @rule", ("rule", iRule));
                    c.Execute("DELETE FROM CHECKLIST_RULE_DETAILS WHERE RULE_ID = @rule", ("rule", iRule));
                    c.Execute("DELETE FROM CHECKLIST_RULE_HEADER WHERE RULE_ID = @rule", ("rule", iRule));
                    return iRule;
                });
            }
        }

        static List<JObject> Rules(Call c)
        {
            List<JObject> aRules = (c.Request["checklistRule"] as JArray ?? new JArray()).Children<JObject>().ToList();
            if (aRules.Any(r => !(r["checklistRuleHeader"] is JObject)))
                throw new Refusal("A rule without its header was sent.");
            return aRules;
        }

        /// <summary>
        /// The criteria of a rule: OPERATION_ID 8 adds one, 11 changes one and 9 removes one (by
        /// RULE_DETAIL_ID). A criterion tests a known property with operator 1 to 16.
        /// </summary>
        static void RuleDetails(Call c, int iRule, int iChecklist, JArray aDetails)
        {
            foreach (JObject d in (aDetails ?? new JArray()).Children<JObject>())
            {
                int iOperation = Int(d, "OPERATION_ID");
                int iDetail = Int(d, "RULE_DETAIL_ID");
                if (iOperation != 8 && c.Count("SELECT COUNT(*) FROM CHECKLIST_RULE_DETAILS WHERE RULE_DETAIL_ID = @detail AND RULE_ID = @rule",
                    ("detail", iDetail), ("rule", iRule)) == 0)
                    throw new Refusal("A criterion of the rule does not exist.");
                if (iOperation == 9)
                {
                    c.Execute("DELETE FROM CHECKLIST_RULE_DETAILS WHERE RULE_DETAIL_ID = @detail", ("detail", iDetail));
                    continue;
                }
                if (iOperation != 8 && iOperation != 11)
                    throw new Refusal("Unknown criterion operation " + iOperation + ".");
                if (c.Count("SELECT COUNT(*) FROM " + sProperties + " P WHERE PROPERTY_ID = @property", ("property", Int(d, "PROPERTY_ID"))) == 0)
                    throw new Refusal("The property of a criterion does not exist.");
                if (Int(d, "OPERATOR") < 1 || Int(d, "OPERATOR") > 16)
                    throw new Refusal("Unknown criterion operator " + Int(d, "OPERATOR") + ".");
                string sKeys = string.Join(",", (d["PROPERTY_KEY_VALUE"] as JArray ?? new JArray()).Select(k => (string)k));
                (string, object)[] aValues = { ("detail", iOperation == 8 ? c.NextId("CHECKLIST_RULE_DETAILS", "RULE_DETAIL_ID") : iDetail), ("rule", iRule),
                    ("checklist", iChecklist), ("sl", Int(d, "SL_NO")), ("object", Int(d, "OBJECT_TYPE")), ("property", Int(d, "PROPERTY_ID")),
                    ("ptype", Int(d, "PROPERTY_TYPE")), ("operator", Int(d, "OPERATOR")), ("value", Str(d, "PROPERTY_VALUE") ?? string.Empty),
                    ("keys", sKeys.Length > 0 ? sKeys : null), ("c1", Str(d, "CONDITION1")), ("c2", Str(d, "CONDITION2")), ("c3", Str(d, "CONDITION3")) };
                if (iOperation == 8)
                    c.Execute("INSERT INTO CHECKLIST_RULE_DETAILS (RULE_DETAIL_ID, RULE_ID, CHECKLIST_ID, SL_NO, OBJECT_TYPE, PROPERTY_ID, PROPERTY_TYPE, OPERATOR,"
                        + " PROPERTY_VALUE, PROPERTY_KEY_VALUE, CONDITION1, CONDITION2, CONDITION3)"
                        + " VALUES (@detail, @rule, @checklist, @sl, @object, @property, @ptype, @operator, @value, @keys, @c1, @c2, @c3)", aValues);
                else
                    c.Execute("UPDATE CHECKLIST_RULE_DETAILS SET SL_NO = @sl, OBJECT_TYPE = @object, PROPERTY_ID = @property, PROPERTY_TYPE = @ptype,"
                        + " OPERATOR = @operator, PROPERTY_VALUE = @value, PROPERTY_KEY_VALUE = @keys, CONDITION1 = @c1, CONDITION2 = @c2, CONDITION3 = @c3"
                        + " WHERE RULE_DETAIL_ID = @detail", aValues);
            }
        }

        /// <summary>
        /// CheckList/GetChecklists: the items of checklist CHECKLIST_ID as a tree: the checklist
        /// (ITEM_TYPE 1), its groups (2) and their checkpoints (0, CHECK_POINT_ID set; group rows
        /// carry -1). A checkpoint row's id is -(group id * 100000 + checkpoint id).
        /// </summary>
        static void GetChecklists(Call c)
        {
            JObject f = (c.Request["filterCriteria"] as JArray ?? new JArray()).Children<JObject>()
                .FirstOrDefault(x => string.Equals(Str(x, "PROPERTY"), "CHECKLIST_ID", StringComparison.OrdinalIgnoreCase));
            if (f == null || !int.TryParse(Str(f, "PROPERTY_VALUE"), out int iChecklist))
                throw new Refusal("The checklist to read is not given.");
            c.List("CHECKLIST_ITEMS", c.Rows("WITH RECURSIVE T AS (SELECT CHKL_ID, PARENT_GROUP_ID, DESCR, SLNO, 1 AS ITEM_LEVEL FROM CHKL_MST_HDR WHERE CHKL_ID = @checklist"
                + " UNION ALL SELECT H.CHKL_ID, H.PARENT_GROUP_ID, H.DESCR, H.SLNO, T.ITEM_LEVEL + 1 FROM CHKL_MST_HDR H JOIN T ON H.PARENT_GROUP_ID = T.CHKL_ID)"
                + " SELECT T.CHKL_ID AS CHECKLIST_ITEM_ID, CASE WHEN T.ITEM_LEVEL = 1 THEN NULL ELSE T.PARENT_GROUP_ID END AS PARENT_ITEM_ID, T.DESCR AS ITEM_DESCRIPTION,"
                + " CASE WHEN T.ITEM_LEVEL = 1 THEN 1 ELSE 2 END AS ITEM_TYPE, T.ITEM_LEVEL, -1 AS CHECK_POINT_ID, COALESCE(T.PARENT_GROUP_ID, -1) AS PARENT_GROUP_ID,"
                + " T.SLNO AS SL_NO, T.CHKL_ID, @checklist AS CHECKLIST_ID FROM T"
                + " UNION ALL SELECT -(D.CHKL_ID * 100000 + D.CHK_PNT_ID), D.CHKL_ID, P.CHECK_POINT_DESCRIPTION, 0, T.ITEM_LEVEL + 1, D.CHK_PNT_ID, D.CHKL_ID,"
                + " CAST(ROW_NUMBER() OVER (PARTITION BY D.CHKL_ID ORDER BY D.CHK_PNT_ID) AS integer), D.CHKL_ID, @checklist"
                + " FROM CHKL_MST_DTL D JOIN T ON T.CHKL_ID = D.CHKL_ID LEFT JOIN CHECK_POINT_MASTER P ON P.CHECK_POINT_ID = D.CHK_PNT_ID"
                + " ORDER BY ITEM_LEVEL, SL_NO", ("checklist", iChecklist)));
        }
    }
}
