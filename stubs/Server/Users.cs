// Stands in for the product's back-end server: the API root document, the users with their
// profiles, and the environment info.
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        private static readonly string[] RootKeys =
        {
            "config/design-stages", "config/subjects", "config/design-roles", "users", "projects", "projectelevations",
            "projectresultfiles", "gateway/doors", "gateway/comboes", "gateway/functions", "gateway/rooms", "gateway/series",
            "gateway/gateways", "gateway/handles", "shared/programs", "shared/data", "gateway/v2/parameters",
            "gateway/v2/parameterdetails", "gateway/v2/roomstyles", "gateway/v2/rooms", "gateway/v2/roomfiles",
            "shared/system/get_env_info", "gateway/v2/entities", "gateway/v2/entityparameters",
            "gateway/v2/entityparameterdetails", "gateway/v2/entitystyles", "gateway/v2/entitydirections",
            "gateway/v2/entitydoors", "gateway/v2/entityobject", "gateway/gatewaysolutions", "gateway/gateways2",
        };

        [Route("GET", "api/")]
        private Reply Root(Request request, Match match)
        {
            var root = new JObject();
            foreach (string key in RootKeys) root[key] = request.Base + "/api/" + key + "/";
            return Json(root);
        }

        [Route("GET", "api/users/")]
        private Reply Users(Request request, Match match)
        {
            return Json(new JArray(store.Table("users").OfType<JObject>().Select(Profile)));
        }

        [Route("GET", @"api/users/(?<id>\d+)/")]
        private Reply UserProfile(Request request, Match match)
        {
            JObject user = store.Table("users").OfType<JObject>().FirstOrDefault(u => (string)u["id"] == match.Groups["id"].Value);
            return user == null ? Detail(404, "未找到。") : Json(Profile(user));
        }

        [Route("GET", "api/shared/system/get_env_info/")]
        private Reply EnvInfo(Request request, Match match)
        {
            return Json(store.Document("env"));
        }

        private JObject Profile(JObject user)
        {
            JObject company = store.Table("companies").OfType<JObject>().FirstOrDefault(c => (int)c["id"] == (int)user["company"]);
            return new JObject
            {
                ["user"] = new JObject
                {
                    ["pk"] = user["id"],
                    ["user_id"] = user["id"],
                    ["user_name"] = user["user_name"],
                    ["email"] = user["email"],
                    ["is_active"] = user["is_active"],
                    ["is_company_expired"] = company?["is_expired"],
                },
                ["company"] = company?["title"],
                ["manager_verified"] = user["manager_verified"],
                ["subject"] = user["subject"],
                ["design_role"] = user["design_role"],
                ["register_engineer"] = user["register_engineer"],
            };
        }
    }
}
