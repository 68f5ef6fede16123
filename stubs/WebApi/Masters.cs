// Stand-in for the product's web API server: the master data operations (Master/ManageMaster,
// GetMasterData, ManageOrigin, GetOriginList), written from what the program sends and reads.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiStub
{
    static partial class Api
    {
        /// <summary>
        /// The kinds of origin. Each origin has its row in ORIGIN (ORIGIN = its kind) and one in
        /// its kind's own table, which the program's lists read; both are kept in step.
        /// </summary>
        sealed class OriginKind
        {
            public string Letter, Name, Table, CodeColumn, NameColumn;
            public string[] Columns;
        }

        static readonly Dictionary<int, OriginKind> OriginKinds = new Dictionary<int, OriginKind>
        {
            [0] = new OriginKind { Letter = "C", Name = "Customer", Table = "CUSTOMER_MSTR", CodeColumn = "CUSTOMER_CODE", NameColumn = "NAME",
                Columns = new[] { "ADDR1", "ADDR2", "ADDR3", "CITY", "PHONE", "MOBILE", "FAX", "EMAIL" } },
            [1] = new OriginKind { Letter = "V", Name = "Vendor", Table = "VENDOR_HDR_MST", CodeColumn = "VENDOR_CODE", NameColumn = "VENDOR_NAME",
                Columns = new string[0] },
            [2] = new OriginKind { Letter = "O", Name = "Other unit", Table = "OTHUNIT_HDR_MSTR", CodeColumn = "OTHER_UNIT_CODE", NameColumn = "OTHER_UNIT_NAME",
                Columns = new[] { "ADDR1", "ADDR2", "ADDR3", "CITY", "PHONE", "FAX", "EMAIL", "MAXIMUM_ALLOWED_FILE_SIZE" } },
            [3] = new OriginKind { Letter = "I", Name = "Discipline", Table = "DISCIPLINE_MSTR", CodeColumn = "DISPLN_CODE", NameColumn = "DISPLN_NAME",
                Columns = new[] { "SRV_ID", "USED_IN_DOCCAT" } },
        };

        /// <summary>The ORIGIN columns a request may set, besides ORIGIN_CODE and ORIGIN_NAME.</summary>
        static readonly string[] OriginColumns = { "ADDR1", "ADDR2", "ADDR3", "CITY", "PHONE", "MOBILE", "FAX", "EMAIL",
            "ADDL_CONTACT_DETAILS", "MAXIMUM_ALLOWED_FILE_SIZE", "DEFAULT_USER_ID", "SRV_ID" };

        /// <summary>The masters of Master/ManageMaster and GetMasterData that have a table of their own.</summary>
        sealed class Master
        {
            public string Table, Key, Name;
            public string[] Columns;
        }

        static readonly Dictionary<int, Master> Masters = new Dictionary<int, Master>
        {
            [26] = new Master { Name = "checkpoint", Table = "CHECK_POINT_MASTER", Key = "CHECK_POINT_ID", Columns = new[] { "CHECK_POINT_DESCRIPTION", "CHECK_POINT_REMARKS" } },
            [56] = new Master { Name = "unit of measure", Table = "UOM_MSTR", Key = "UOM_ID", Columns = new[] { "UOM_CODE", "UOM", "INCLUDE_WEIGHT_CALCULATION" } },
        };

        const int OriginMaster = 90;

        /// <summary>
        /// Master/ManageMaster: adds (Operation 0), updates (1) or removes (2) the records of
        /// master MasterId: 26 checkpoints, 56 units of measure, 90 origins (the record's ORIGIN
        /// tells the kind: disciplines, or customers from an import).
        /// </summary>
        static void ManageMaster(Call c)
        {
            int iMaster = Int(c.Request, "MasterId");
            int iOperation = Int(c.Request, "Operation");
            if (iMaster != OriginMaster && !Masters.ContainsKey(iMaster))
                throw new Refusal("Unknown master " + iMaster + ".");
            if (iOperation < 0 || iOperation > 2)
                throw new Refusal("Unknown operation " + iOperation + ".");
            List<JObject> aRecords = (c.Request["InputMasterData"] as JArray ?? new JArray()).Children<JArray>().SelectMany(a => a.Children<JObject>()).ToList();
            foreach (JObject r in aRecords)
            {
                if (iMaster == OriginMaster)
                {
                    Dictionary<string, object> dFields = OriginFields(r, false);
                    c.Record(Int(r, "PROCESS_ID"), Str(r, "ORIGIN_CODE"), () => iOperation == 0 ? AddOrigin(c, Int(r, "ORIGIN"), dFields)
                        : iOperation == 1 ? UpdateOrigin(c, Int(r, "ORIGIN_ID"), dFields) : RemoveOrigin(c, Int(r, "ORIGIN_ID")));
                }
                else
                    c.Record(Int(r, "PROCESS_ID"), Str(r, Masters[iMaster].Columns[0]), () => ManageMasterRecord(c, Masters[iMaster], iOperation, r));
            }
        }

        static int ManageMasterRecord(Call c, Master m, int iOperation, JObject r)
        {
            int iId = Int(r, m.Key);
            if (iOperation != 0 && iId <= 0 && m.Table == "UOM_MSTR")
                iId = Convert.ToInt32(c.Scalar("SELECT UOM_ID FROM UOM_MSTR WHERE UPPER(UOM_CODE) = UPPER(@code)", ("code", Str(r, "UOM_CODE"))) ?? 0);
            if (iOperation != 0 && c.Count("SELECT COUNT(*) FROM " + m.Table + " WHERE " + m.Key + " = @id", ("id", iId)) == 0)
                throw new Refusal("The " + m.Name + " does not exist.");
            if (iOperation == 2)
            {
                if (m.Table == "CHECK_POINT_MASTER" && c.Count("SELECT COUNT(*) FROM CHKL_MST_DTL WHERE CHK_PNT_ID = @id", ("id", iId)) > 0)
                    throw new Refusal("The checkpoint is linked with a checklist.");
                c.Execute("DELETE FROM " + m.Table + " WHERE " + m.Key + " = @id", ("id", iId));
                return iId;
            }
            List<string> aGiven = m.Columns.Where(col => r.Property(col, StringComparison.OrdinalIgnoreCase) != null).ToList();
            if (iOperation == 0 || aGiven.Contains(m.Columns[0]))
            {
                if (string.IsNullOrWhiteSpace(Str(r, m.Columns[0])))
                    throw new Refusal("The " + m.Name + " " + (m.Table == "UOM_MSTR" ? "code" : "description") + " is required.");
            }
            if (m.Table == "CHECK_POINT_MASTER")
            {
                if (c.Count("SELECT COUNT(*) FROM CHECK_POINT_MASTER WHERE UPPER(CHECK_POINT_DESCRIPTION) = UPPER(@descr)"
                    + " AND UPPER(COALESCE(CHECK_POINT_REMARKS, '')) = UPPER(@remarks) AND CHECK_POINT_ID <> @id",
                    ("descr", Str(r, "CHECK_POINT_DESCRIPTION") ?? ""), ("remarks", Str(r, "CHECK_POINT_REMARKS") ?? ""), ("id", iId)) > 0)
                    throw new Refusal("The checkpoint description and reference combination already exists.");
            }
            else if (c.Count("SELECT COUNT(*) FROM UOM_MSTR WHERE UPPER(UOM_CODE) = UPPER(@code) AND UOM_ID <> @id", ("code", Str(r, "UOM_CODE") ?? ""), ("id", iId)) > 0)
                throw new Refusal("The unit of measure code " + Str(r, "UOM_CODE") + " already exists.");
            (string, object)[] aValues = aGiven.Select(col => (col, Value(r, col))).Append(("id", (object)iId)).ToArray();
            if (iOperation == 0)
            {
                iId = c.NextId(m.Table, m.Key);
                aValues[aValues.Length - 1] = ("id", iId);
                c.Execute("INSERT INTO " + m.Table + " (" + m.Key + string.Concat(aGiven.Select(col => ", " + col)) + ") VALUES (@id"
                    + string.Concat(aGiven.Select(col => ", @" + col)) + ")", aValues);
            }
            else if (aGiven.Count > 0)
                c.Execute("UPDATE " + m.Table + " SET " + string.Join(", ", aGiven.Select(col => col + " = @" + col)) + " WHERE " + m.Key + " = @id", aValues);
            return iId;
        }

        /// <summary>Master/GetMasterData: every row of master MasterId, listed under its table's name.</summary>
        static void GetMasterData(Call c)
        {
            int iMaster = Int(c.Request, "MasterId");
            if (!Masters.TryGetValue(iMaster, out Master m))
                throw new Refusal("Unknown master " + iMaster + ".");
            c.List(m.Table, c.Rows("SELECT " + m.Key + ", " + string.Join(", ", m.Columns) + " FROM " + m.Table + " ORDER BY " + m.Columns[0]));
        }

        /// <summary>
        /// Master/ManageOrigin: adds (OPERATION_ID 0), updates (1) or removes (2) customers,
        /// vendors and other units (ORIGIN_TYPE 0, 1, 2), with a vendor's specialisations and
        /// locations (link 0, unlink 2).
        /// </summary>
        static void ManageOrigin(Call c)
        {
            foreach (JObject r in (c.Request["originMaster"] as JArray ?? new JArray()).Children<JObject>())
            {
                int iOperation = Int(r, "OPERATION_ID");
                Dictionary<string, object> dFields = OriginFields(r, true);
                c.Record(Int(r, "PROCESS_ID"), Str(r, "ORIGIN_CODE"), () =>
                {
                    int iId = iOperation == 0 ? AddOrigin(c, Int(r, "ORIGIN_TYPE"), dFields)
                        : iOperation == 1 ? UpdateOrigin(c, Int(r, "ORIGIN_ID"), dFields)
                        : iOperation == 2 ? RemoveOrigin(c, Int(r, "ORIGIN_ID")) : throw new Refusal("Unknown operation " + iOperation + ".");
                    if (iOperation != 2)
                    {
                        LinkOrigin(c, iId, r["originSpecialistaionLink"] as JArray, "ORIGIN_SPECIALISATION_LINK", "SPECIALISATION_ID");
                        LinkOrigin(c, iId, r["originLocationLink"] as JArray, "ORIGIN_LOCATION_LINK", "LOCATION_ID");
                    }
                    return iId;
                });
            }
        }

        /// <summary>
        /// The ORIGIN fields a record sets (ManageOrigin names the address lines ADDRESS1..3;
        /// an unset default user comes as int.MinValue). A ManageMaster record sets only the
        /// fields it names; a ManageOrigin record sets them all.
        /// </summary>
        static Dictionary<string, object> OriginFields(JObject r, bool bAll)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            foreach (string sColumn in new[] { "ORIGIN_CODE", "ORIGIN_NAME", "USED_IN_DOCCAT" }.Concat(OriginColumns))
            {
                string sName = bAll && sColumn.StartsWith("ADDR") ? "ADDRESS" + sColumn.Substring(4) : sColumn;
                if (r.Property(sName, StringComparison.OrdinalIgnoreCase) != null && !(bAll && (sColumn == "SRV_ID" || sColumn == "USED_IN_DOCCAT")))
                    d[sColumn] = Value(r, sName);
            }
            if (d.TryGetValue("DEFAULT_USER_ID", out object oUser) && (oUser == null || Convert.ToInt64(oUser) <= 0))
                d["DEFAULT_USER_ID"] = null;
            foreach (string sKey in new[] { "ORIGIN_CODE", "ORIGIN_NAME" }.Where(k => d.ContainsKey(k) && d[k] != null))
                d[sKey] = d[sKey].ToString().Trim();
            return d;
        }

        static int AddOrigin(Call c, int iKind, Dictionary<string, object> dFields)
        {
            if (!OriginKinds.TryGetValue(iKind, out OriginKind k))
                throw new Refusal("Unknown origin type " + iKind + ".");
            int iId = c.NextId("ORIGIN", "ORIGIN_ID");
            CheckOrigin(c, k, iKind, iId, dFields, true);
            List<string> aColumns = dFields.Keys.Where(col => col != "USED_IN_DOCCAT").ToList();
            c.Execute("INSERT INTO ORIGIN (ORIGIN_ID, ORIGIN" + string.Concat(aColumns.Select(col => ", " + col)) + ", LAST_EDITED_BY, LAST_EDITED_ON)"
                + " VALUES (@id, @kind" + string.Concat(aColumns.Select(col => ", @" + col)) + ", @login, LOCALTIMESTAMP(0))",
                aColumns.Select(col => (col, dFields[col])).Concat(new (string, object)[] { ("id", iId), ("kind", iKind), ("login", c.LoginName) }).ToArray());
            List<(string Column, string Field)> aOwn = OwnColumns(k, dFields);
            c.Execute("INSERT INTO " + k.Table + " (ORIGIN_ID" + string.Concat(aOwn.Select(p => ", " + p.Column)) + LastEdited(k, ", LAST_EDITED_BY, LAST_EDITED_ON") + ")"
                + " VALUES (@id" + string.Concat(aOwn.Select(p => ", @" + p.Field)) + LastEdited(k, ", @login, LOCALTIMESTAMP(0)") + ")",
                aOwn.Select(p => (p.Field, dFields[p.Field])).Concat(new (string, object)[] { ("id", iId), ("login", c.LoginName) }).ToArray());
            return iId;
        }

        static int UpdateOrigin(Call c, int iId, Dictionary<string, object> dFields)
        {
            object oKind = c.Scalar("SELECT ORIGIN FROM ORIGIN WHERE ORIGIN_ID = @id", ("id", iId));
            if (oKind == null || !OriginKinds.TryGetValue(Convert.ToInt32(oKind), out OriginKind k))
                throw new Refusal("The record to update does not exist.");
            CheckOrigin(c, k, Convert.ToInt32(oKind), iId, dFields, false);
            List<string> aColumns = dFields.Keys.Where(col => col != "USED_IN_DOCCAT").ToList();
            c.Execute("UPDATE ORIGIN SET " + string.Concat(aColumns.Select(col => col + " = @" + col + ", ")) + "LAST_EDITED_BY = @login, LAST_EDITED_ON = LOCALTIMESTAMP(0)"
                + " WHERE ORIGIN_ID = @id", aColumns.Select(col => (col, dFields[col])).Concat(new (string, object)[] { ("id", iId), ("login", c.LoginName) }).ToArray());
            List<(string Column, string Field)> aOwn = OwnColumns(k, dFields);
            string sSet = string.Join(", ", aOwn.Select(p => p.Column + " = @" + p.Field)) + LastEdited(k, ", LAST_EDITED_BY = @login, LAST_EDITED_ON = LOCALTIMESTAMP(0)");
            if (sSet.Length > 0)
                c.Execute("UPDATE " + k.Table + " SET " + sSet.TrimStart(',', ' ') + " WHERE ORIGIN_ID = @id",
                    aOwn.Select(p => (p.Field, dFields[p.Field])).Concat(new (string, object)[] { ("id", iId), ("login", c.LoginName) }).ToArray());
            return iId;
        }

        /// <summary>An origin that users still belong to is refused ("... Data is used by other modules.").</summary>
        static int RemoveOrigin(Call c, int iId)
        {
            JObject o = c.Rows("SELECT ORIGIN, ORIGIN_CODE FROM ORIGIN WHERE ORIGIN_ID = @id", ("id", iId)).Cast<JObject>().FirstOrDefault();
            if (o == null || !OriginKinds.TryGetValue((int)o["ORIGIN"], out OriginKind k))
                throw new Refusal("The record to remove does not exist.");
            if (c.Count("SELECT COUNT(*) FROM USER_MSTR WHERE COALESCE(IS_DELETED, 0) = 0 AND (ORIGIN_ID = @id OR (ORIGIN_CODE = @letter AND UPPER(DISPLN_CODE) = UPPER(@code)))",
                ("id", iId), ("letter", k.Letter), ("code", (string)o["ORIGIN_CODE"])) > 0)
                throw new Refusal(k.Name + " " + (string)o["ORIGIN_CODE"] + ": Data is used by other modules.", 3);
            if (k.Letter == "V")
            {
                c.Execute("DELETE FROM ORIGIN_SPECIALISATION_LINK WHERE ORIGIN_ID = @id", ("id", iId));
                c.Execute("DELETE FROM ORIGIN_LOCATION_LINK WHERE ORIGIN_ID = @id", ("id", iId));
            }
            c.Execute("DELETE FROM " + k.Table + " WHERE ORIGIN_ID = @id", ("id", iId));
            c.Execute("DELETE FROM ORIGIN WHERE ORIGIN_ID = @id", ("id", iId));
            return iId;
        }

        static void CheckOrigin(Call c, OriginKind k, int iKind, int iId, Dictionary<string, object> dFields, bool bAdd)
        {
            if ((bAdd || dFields.ContainsKey("ORIGIN_CODE")) && string.IsNullOrWhiteSpace(dFields.TryGetValue("ORIGIN_CODE", out object oCode) ? oCode?.ToString() : null))
                throw new Refusal("The " + k.Name.ToLower() + " code is required.");
            if ((bAdd || dFields.ContainsKey("ORIGIN_NAME")) && string.IsNullOrWhiteSpace(dFields.TryGetValue("ORIGIN_NAME", out object oName) ? oName?.ToString() : null))
                throw new Refusal("The " + k.Name.ToLower() + " name is required.");
            if (dFields.ContainsKey("ORIGIN_CODE") && c.Count("SELECT COUNT(*) FROM ORIGIN WHERE ORIGIN = @kind AND UPPER(ORIGIN_CODE) = UPPER(@code) AND ORIGIN_ID <> @id",
                ("kind", iKind), ("code", dFields["ORIGIN_CODE"]), ("id", iId)) > 0)
                throw new Refusal("The " + k.Name.ToLower() + " code " + dFields["ORIGIN_CODE"] + " already exists.");
        }

        /// <summary>The columns of the kind's own table that the record sets, with the field each takes.</summary>
        static List<(string Column, string Field)> OwnColumns(OriginKind k, Dictionary<string, object> dFields)
        {
            return new[] { (k.CodeColumn, "ORIGIN_CODE"), (k.NameColumn, "ORIGIN_NAME") }.Concat(k.Columns.Select(col => (col, col)))
                .Where(p => dFields.ContainsKey(p.Item2)).ToList();
        }

        static string LastEdited(OriginKind k, string sText)
        {
            return k.Letter == "V" ? string.Empty : sText;
        }

        static void LinkOrigin(Call c, int iId, JArray aLinks, string sTable, string sColumn)
        {
            foreach (JObject l in (aLinks ?? new JArray()).Children<JObject>())
            {
                int iOperation = Int(l, "OPERATION_ID");
                c.Execute("DELETE FROM " + sTable + " WHERE ORIGIN_ID = @id AND " + sColumn + " = @link", ("id", iId), ("link", Int(l, sColumn)));
                if (iOperation == 0)
                    c.Execute("INSERT INTO " + sTable + " (ORIGIN_ID, " + sColumn + ") VALUES (@id, @link)", ("id", iId), ("link", Int(l, sColumn)));
                else if (iOperation != 2)
                    throw new Refusal("Unknown link operation " + iOperation + ".");
            }
        }

        /// <summary>
        /// Master/GetOriginList: the origins (of kind ORIGIN_TYPE when given; only those the
        /// caller administers when ORGIN_WISE_FILTER_REQUIRED is set), as OriginList, and the
        /// kinds they are of, as OriginTypeList (ORIGIN, ORIGIN_DESCRIPTION).
        /// </summary>
        static void GetOriginList(Call c)
        {
            List<(string, object)> aParameters = new List<(string, object)> { ("user", c.UserId) };
            string sWhere = " WHERE 1 = 1";
            object oKind = Property(c.Request, "ORIGIN_TYPE");
            if (oKind != null)
            {
                sWhere += " AND O.ORIGIN = @kind";
                aParameters.Add(("kind", Convert.ToInt32(oKind)));
            }
            if (Convert.ToInt32(Property(c.Request, "ORGIN_WISE_FILTER_REQUIRED") ?? 0) > 0)
            {
                // The caller's own origin; every internal origin if the caller is internal; and
                // the origins linked to it (-1 on either side standing for all internal ones).
                sWhere += " AND EXISTS (SELECT 1 FROM USER_MSTR U JOIN ORIGIN UO ON UO.ORIGIN_ID = U.ORIGIN_ID WHERE U.USER_ID = @user"
                    + " AND (UO.ORIGIN_ID = O.ORIGIN_ID OR (UO.ORIGIN = 3 AND O.ORIGIN = 3) OR EXISTS (SELECT 1 FROM ORIGIN_SUB_ORIGIN_LINK L"
                    + " WHERE (L.ORIGIN_ID = UO.ORIGIN_ID OR (L.ORIGIN_ID = -1 AND UO.ORIGIN = 3))"
                    + " AND (L.SUB_ORIGIN_ID = O.ORIGIN_ID OR (L.SUB_ORIGIN_ID = -1 AND O.ORIGIN = 3)))))";
            }
            // The filter on ORIGIN names the origin itself (its id), as the disabled users list sends it.
            sWhere += Filters(c.Request, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                { ["ORIGIN"] = "O.ORIGIN_ID", ["ORIGIN_ID"] = "O.ORIGIN_ID", ["ORIGIN_CODE"] = "O.ORIGIN_CODE", ["ORIGIN_NAME"] = "O.ORIGIN_NAME" }, aParameters);
            JArray aOrigins = c.Rows("SELECT O.ORIGIN_ID, O.ORIGIN, O.ORIGIN_CODE, O.ORIGIN_NAME, O.NO_OF_LICENSE FROM ORIGIN O" + sWhere
                + " ORDER BY O.ORIGIN, O.ORIGIN_CODE", aParameters.ToArray());
            c.List("OriginList", aOrigins);
            int[] aKinds = aOrigins.Select(o => (int)o["ORIGIN"]).Distinct().ToArray();
            c.List("OriginTypeList", c.Rows("SELECT ID AS ORIGIN, DESCR AS ORIGIN_DESCRIPTION FROM DOC_ORG_MSTR WHERE ID = ANY(@kinds) ORDER BY ID", ("kinds", aKinds)));
        }

        // ---- reading requests ----

        static JToken Field(JObject o, string sName)
        {
            JToken t = o?.GetValue(sName, StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null ? null : t;
        }

        static int Int(JObject o, string sName)
        {
            JToken t = Field(o, sName);
            return t == null || (t.Type == JTokenType.String && ((string)t).Trim().Length == 0) ? 0 : (int)t;
        }

        static string Str(JObject o, string sName)
        {
            return (string)Field(o, sName);
        }

        /// <summary>A field's value as the database takes it: a number, text, date or null.</summary>
        static object Value(JObject o, string sName)
        {
            JToken t = Field(o, sName);
            return t == null ? null : t.Type == JTokenType.Integer ? (object)(long)t : t.Type == JTokenType.Float ? (decimal)t
                : t.Type == JTokenType.Boolean ? ((bool)t ? 1 : 0) : t.Type == JTokenType.Date ? (DateTime)t : (object)(string)t;
        }

        /// <summary>The value of a DataRequest's objectProperties entry, or null.</summary>
        static object Property(JObject oRequest, string sName)
        {
            JObject p = (oRequest["objectProperties"] as JArray ?? new JArray()).Children<JObject>()
                .FirstOrDefault(x => string.Equals(Str(x, "PROPERTY"), sName, StringComparison.OrdinalIgnoreCase));
            JToken t = Field(p, "PROPERTY_VALUE");
            return t == null ? null : t is JValue v ? v.Value : t;
        }

        /// <summary>
        /// The conditions of a DataRequest's filterCriteria, on the columns its properties name.
        /// OPERATOR: 1 equals, 2 begins with, 3 does not equal, 4 ends with, 5 contains, 11 does
        /// not contain; DATA_TYPE 0 compares numbers, any other text (without regard to case).
        /// </summary>
        static string Filters(JObject oRequest, Dictionary<string, string> dColumns, List<(string, object)> aParameters)
        {
            string sWhere = string.Empty;
            foreach (JObject f in (oRequest["filterCriteria"] as JArray ?? new JArray()).Children<JObject>())
            {
                if (!dColumns.TryGetValue(Str(f, "PROPERTY") ?? string.Empty, out string sColumn))
                    throw new Refusal("Unknown filter property " + Str(f, "PROPERTY") + ".");
                string sParameter = "f" + aParameters.Count;
                string sValue = Str(f, "PROPERTY_VALUE") ?? string.Empty;
                int iOperator = Int(f, "OPERATOR");
                if (Int(f, "DATA_TYPE") == 0 && (iOperator == 1 || iOperator == 3))
                {
                    if (!decimal.TryParse(sValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal dValue))
                        throw new Refusal("The value of " + Str(f, "PROPERTY") + " is not a number.");
                    sWhere += " AND " + sColumn + (iOperator == 1 ? " = @" : " <> @") + sParameter;
                    aParameters.Add((sParameter, dValue));
                    continue;
                }
                string sLike = sValue.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
                switch (iOperator)
                {
                    case 1: sWhere += " AND UPPER(" + sColumn + "::text) = UPPER(@" + sParameter + ")"; break;
                    case 3: sWhere += " AND UPPER(" + sColumn + "::text) <> UPPER(@" + sParameter + ")"; break;
                    case 2: sWhere += " AND " + sColumn + "::text ILIKE @" + sParameter; sValue = sLike + "%"; break;
                    case 4: sWhere += " AND " + sColumn + "::text ILIKE @" + sParameter; sValue = "%" + sLike; break;
                    case 5: sWhere += " AND " + sColumn + "::text ILIKE @" + sParameter; sValue = "%" + sLike + "%"; break;
                    case 11: sWhere += " AND " + sColumn + "::text NOT ILIKE @" + sParameter; sValue = "%" + sLike + "%"; break;
                    default: throw new Refusal("Unknown filter operator " + iOperator + ".");
                }
                aParameters.Add((sParameter, sValue));
            }
            return sWhere;
        }
    }
}
