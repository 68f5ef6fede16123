// Stand-in for the product's web API server: the meeting type operations (Master/CreateMeetingType,
// UpdateMeetingType, RemoveMeetingType, GetMeetingTypeList; Meeting/GetMeetingTypeOperationLinkDetails,
// ManageMeetingTypeOperationLink), written from what the program sends and reads.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiStub
{
    static partial class Api
    {
        /// <summary>Master/GetMeetingTypeList: types (LEVEL_NUMBER 0) and subtypes (1), newest first.</summary>
        static void GetMeetingTypeList(Call c)
        {
            List<(string, object)> aParameters = new List<(string, object)>();
            string sWhere = Filters(c.Request, new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
                { ["MEETING_TYPE_NAME"] = "MEETING_TYPE_NAME", ["MEETING_TYPE_ID"] = "MEETING_TYPE_ID" }, aParameters);
            c.List("MeetingTypeList", c.Rows("SELECT MEETING_TYPE_ID, NULLIF(MEETING_TYPE_PARENT_ID, 0) AS MEETING_TYPE_PARENT_ID, MEETING_TYPE_NAME,"
                + " CASE WHEN COALESCE(MEETING_TYPE_PARENT_ID, 0) > 0 THEN 1 ELSE 0 END AS LEVEL_NUMBER, CREATED_ON"
                + " FROM MEETING_TYPE_MASTER WHERE 1 = 1" + sWhere + " ORDER BY CREATED_ON DESC, MEETING_TYPE_ID DESC", aParameters.ToArray()));
        }

        /// <summary>Master/CreateMeetingType: a type (no parent) or a subtype of a type.</summary>
        static void CreateMeetingType(Call c)
        {
            foreach (JObject m in MeetingTypes(c))
            {
                c.Record(Int(m, "PROCESS_ID"), Str(m, "MEETING_TYPE_NAME"), () =>
                {
                    int iParent = Int(m, "MEETING_TYPE_PARENT_ID");
                    CheckMeetingType(c, 0, iParent, Str(m, "MEETING_TYPE_NAME"));
                    int iId = c.NextId("MEETING_TYPE_MASTER", "MEETING_TYPE_ID");
                    c.Execute("INSERT INTO MEETING_TYPE_MASTER (MEETING_TYPE_ID, MEETING_TYPE_NAME, MEETING_TYPE_PARENT_ID, CREATED_BY, CREATED_ON)"
                        + " VALUES (@id, @name, @parent, @login, LOCALTIMESTAMP(0))",
                        ("id", iId), ("name", Str(m, "MEETING_TYPE_NAME").Trim()), ("parent", iParent > 0 ? (object)iParent : null), ("login", c.LoginName));
                    return iId;
                });
            }
        }

        /// <summary>Master/UpdateMeetingType: renames a type or subtype (it keeps its parent).</summary>
        static void UpdateMeetingType(Call c)
        {
            foreach (JObject m in MeetingTypes(c))
            {
                c.Record(Int(m, "PROCESS_ID"), Str(m, "MEETING_TYPE_NAME"), () =>
                {
                    int iId = Int(m, "MEETING_TYPE_ID");
                    object oParent = c.Scalar("SELECT COALESCE(MEETING_TYPE_PARENT_ID, 0) FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID = @id", ("id", iId));
                    if (oParent == null)
                        throw new Refusal("The meeting type does not exist.");
                    CheckMeetingType(c, iId, System.Convert.ToInt32(oParent), Str(m, "MEETING_TYPE_NAME"));
                    c.Execute("UPDATE MEETING_TYPE_MASTER SET MEETING_TYPE_NAME = @name WHERE MEETING_TYPE_ID = @id", ("id", iId), ("name", Str(m, "MEETING_TYPE_NAME").Trim()));
                    return iId;
                });
            }
        }

        /// <summary>
        /// Master/RemoveMeetingType: a type or subtype that meetings use (for a type: or one of its
        /// subtypes) is refused; a type goes with its subtypes, as the program's prompt says, and
        /// their mail template links go with them.
        /// </summary>
        static void RemoveMeetingType(Call c)
        {
            foreach (JObject m in MeetingTypes(c))
            {
                c.Record(Int(m, "PROCESS_ID"), Str(m, "MEETING_TYPE_NAME"), () =>
                {
                    int iId = Int(m, "MEETING_TYPE_ID");
                    if (c.Count("SELECT COUNT(*) FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID = @id", ("id", iId)) == 0)
                        throw new Refusal("The meeting type does not exist.");
                    const string sTypeAndSubtypes = "(MEETING_TYPE_ID = @id OR MEETING_TYPE_ID IN (SELECT MEETING_TYPE_ID FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_PARENT_ID = @id))";
                    if (c.Count("SELECT COUNT(*) FROM MEETING_HEADER WHERE " + sTypeAndSubtypes, ("id", iId)) > 0)
                        throw new Refusal("The meeting type is used in meetings.");
                    c.Execute("DELETE FROM MEETING_TYPE_MAIL_TEMPLATE WHERE " + sTypeAndSubtypes, ("id", iId));
                    c.Execute("DELETE FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID = @id OR MEETING_TYPE_PARENT_ID = @id", ("id", iId));
                    return iId;
                });
            }
        }

        static IEnumerable<JObject> MeetingTypes(Call c)
        {
            return (c.Request["meetingTypeMaster"] as JArray ?? new JArray()).Children<JObject>().ToList();
        }

        /// <summary>A name is required and unique among the types of the same parent; a parent must be a type.</summary>
        static void CheckMeetingType(Call c, int iId, int iParent, string sName)
        {
            if (string.IsNullOrWhiteSpace(sName))
                throw new Refusal("The meeting type description is required.");
            if (iParent > 0 && c.Count("SELECT COUNT(*) FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID = @parent AND COALESCE(MEETING_TYPE_PARENT_ID, 0) = 0",
                ("parent", iParent)) == 0)
                throw new Refusal("The meeting type of the subtype does not exist.");
            if (c.Count("SELECT COUNT(*) FROM MEETING_TYPE_MASTER WHERE UPPER(MEETING_TYPE_NAME) = UPPER(@name) AND COALESCE(MEETING_TYPE_PARENT_ID, 0) = @parent"
                + " AND MEETING_TYPE_ID <> @id", ("name", sName.Trim()), ("parent", iParent), ("id", iId)) > 0)
                throw new Refusal((iParent > 0 ? "The meeting subtype " : "The meeting type ") + sName.Trim() + " already exists.");
        }

        /// <summary>
        /// Meeting/GetMeetingTypeOperationLinkDetails: the mail template linked to each meeting
        /// operation of meeting type MEETING_TYPE_ID.
        /// </summary>
        static void GetMeetingTypeOperationLinkDetails(Call c)
        {
            c.List("MeetingTypeOperationLink", c.Rows("SELECT L.MEETING_TYPE_ID, L.MEETING_OPERATION_ID, L.MAIL_TEMPLATE_ID, T.CODE, T.DESCRIPTION,"
                + " T.HEADER_MESSGE, T.SUBJECT FROM MEETING_TYPE_MAIL_TEMPLATE L JOIN TRANS_MAIL_TMPL_MSTR T ON T.TRANS_MAIL_TMPL_ID = L.MAIL_TEMPLATE_ID"
                + " WHERE L.MEETING_TYPE_ID = @id ORDER BY L.MEETING_OPERATION_ID", ("id", System.Convert.ToInt32(Property(c.Request, "MEETING_TYPE_ID") ?? 0))));
        }

        /// <summary>
        /// Meeting/ManageMeetingTypeOperationLink: in each group, OPERATION_ID 40 removes the
        /// link of a meeting operation and 39 links a template to it, in the order sent.
        /// </summary>
        static void ManageMeetingTypeOperationLink(Call c)
        {
            foreach (JObject g in (c.Request["meetingTypeMailOperationlinks"] as JArray ?? new JArray()).Children<JObject>().ToList())
            {
                List<JObject> aLinks = (g["meetingTypeMailOperationlinks"] as JArray ?? new JArray()).Children<JObject>().ToList();
                c.Record(Int(g, "PROCESS_ID"), null, () =>
                {
                    int iType = 0;
                    foreach (JObject l in aLinks)
                    {
                        iType = Int(l, "MEETING_TYPE_ID");
                        (string, object)[] aKey = { ("type", iType), ("operation", Int(l, "MEETING_OPERATION_ID")), ("template", Int(l, "MEETING_TEMPLATE_ID")) };
                        if (c.Count("SELECT COUNT(*) FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID = @type", aKey[0]) == 0)
                            throw new Refusal("The meeting type does not exist.");
                        if (Int(l, "OPERATION_ID") == 40)
                            c.Execute("DELETE FROM MEETING_TYPE_MAIL_TEMPLATE WHERE MEETING_TYPE_ID = @type AND MEETING_OPERATION_ID = @operation", aKey);
                        else if (Int(l, "OPERATION_ID") == 39)
                        {
                            if (c.Count("SELECT COUNT(*) FROM TRANS_MAIL_TMPL_MSTR WHERE TRANS_MAIL_TMPL_ID = @template", aKey) == 0)
                                throw new Refusal("The mail template does not exist.");
                            c.Execute("DELETE FROM MEETING_TYPE_MAIL_TEMPLATE WHERE MEETING_TYPE_ID = @type AND MEETING_OPERATION_ID = @operation", aKey);
                            c.Execute("INSERT INTO MEETING_TYPE_MAIL_TEMPLATE (MEETING_TYPE_ID, MEETING_OPERATION_ID, MAIL_TEMPLATE_ID) VALUES (@type, @operation, @template)", aKey);
                        }
                        else
                            throw new Refusal("Unknown link operation " + Int(l, "OPERATION_ID") + ".");
                    }
                    return iType;
                });
            }
        }
    }
}
