// Stand-in for the product's web API server: the user operations (Master/UpdateUser, RemoveUser,
// DisableUser), written from what the program sends and reads.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiStub
{
    static partial class Api
    {
        /// <summary>Master/UpdateUser: sets each user's internal cost per hour (userCostDetails, OPERATION_ID 0). Its callers
        /// (the users' Excel import and update) send the user's LOGIN_ID as USER_ID.</summary>
        static void UpdateUser(Call c)
        {
            foreach (JObject u in (c.Request["oUser"] as JArray ?? new JArray()).Children<JObject>().ToList())
            {
                int iUser = Int(u["userInfo"] as JObject, "USER_ID");
                c.Record(Int(u, "PROCESS_ID"), null, () =>
                {
                    ExistingUser(c, iUser, "LOGIN_ID");
                    foreach (JObject d in (u["userCostDetails"] as JArray ?? new JArray()).Children<JObject>())
                    {
                        if (Int(d, "OPERATION_ID") != 0)
                            throw new Refusal("Unknown cost operation " + Int(d, "OPERATION_ID") + ".");
                        if (Value(d, "COST_INTERNAL") is string || (decimal)d["COST_INTERNAL"] < 0)
                            throw new Refusal("The cost per hour must be a number of 0 or more.");
                        c.Execute("UPDATE USER_MSTR SET COST_PER_HR = @cost, LAST_EDITED_BY = @login, LAST_EDITED_ON = LOCALTIMESTAMP(0) WHERE LOGIN_ID = @user",
                            ("cost", (decimal)d["COST_INTERNAL"]), ("login", c.LoginName), ("user", iUser));
                    }
                    return iUser;
                });
            }
        }

        /// <summary>Master/RemoveUser: marks each user deleted (and disabled); one's own login is refused.</summary>
        static void RemoveUser(Call c)
        {
            c.InRequestOrder = true;
            foreach (JObject u in (c.Request["oUser"] as JArray ?? new JArray()).Children<JObject>().ToList())
            {
                int iUser = Int(u["userInfo"] as JObject, "USER_ID");
                c.Record(Int(u, "PROCESS_ID"), null, () =>
                {
                    ExistingUser(c, iUser);
                    if (iUser == c.UserId)
                        throw new Refusal("You cannot delete your own login.");
                    c.Execute("UPDATE USER_MSTR SET IS_DELETED = 1, USERDISABLED = 1, LAST_EDITED_BY = @login, LAST_EDITED_ON = LOCALTIMESTAMP(0) WHERE USER_ID = @user",
                        ("login", c.LoginName), ("user", iUser));
                    return iUser;
                });
            }
        }

        /// <summary>Master/DisableUser: disables each user, noting who did it and when; one's own login is refused.</summary>
        static void DisableUser(Call c)
        {
            c.InRequestOrder = true;
            foreach (JObject u in (c.Request["disableUser"] as JArray ?? new JArray()).Children<JObject>().ToList())
            {
                int iUser = Int(u, "USER_ID");
                c.Record(Int(u, "PROCESS_ID"), null, () =>
                {
                    ExistingUser(c, iUser);
                    if (iUser == c.UserId)
                        throw new Refusal("You cannot disable your own login.");
                    if (c.Count("SELECT COUNT(*) FROM USER_MSTR WHERE USER_ID = @user AND COALESCE(USERDISABLED, 0) = 1", ("user", iUser)) > 0)
                        throw new Refusal("The user is already disabled.");
                    c.Execute("UPDATE USER_MSTR SET USERDISABLED = 1, DISABLED_BY = @by, DISABLED_ON = LOCALTIMESTAMP(0) WHERE USER_ID = @user",
                        ("by", c.UserId), ("user", iUser));
                    return iUser;
                });
            }
        }

        /// <summary>Refuses a user that is not there (or deleted), found by USER_ID or by the column named.</summary>
        static void ExistingUser(Call c, int iUser, string sIdColumn = "USER_ID")
        {
            if (c.Count("SELECT COUNT(*) FROM USER_MSTR WHERE " + sIdColumn + " = @user AND COALESCE(IS_DELETED, 0) = 0", ("user", iUser)) == 0)
                throw new Refusal("The user " + iUser + " does not exist.");
        }
    }
}
