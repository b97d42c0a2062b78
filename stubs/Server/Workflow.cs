// Stands in for the product's back-end server: the workflow platform that Authen.V3.WorkflowHelper
// calls (paths system/<entity>/... on the configured domain): assignments, dictionary data, users,
// the civil-defence projects with their engineerings (each discipline's parameters and units) and
// the engineerings' submitted results. Lists come in a TableDataInfo envelope
// {"total","rows","code","msg"}, records and saves in a GeneralRep {"code","msg","data"}, code 0
// meaning success.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        /// <summary>The parts of an engineering each discipline's save replaces.</summary>
        private static readonly Dictionary<string, string[]> DisciplineParts = new Dictionary<string, string[]>
        {
            ["architecture"] = new[] { "piProjectArchitectureInfo", "piProjectArchitectureUnitInfos" },
            ["structure"] = new[] { "piProjectStructureInfo" },
            ["havc"] = new[] { "piProjectHavcInfo", "piProjectHavcUnitInfos" },
            ["electrical"] = new[] { "piProjectElectricalInfo", "piProjectElectricalUnitInfos" },
            ["water"] = new[] { "piProjectWaterInfo", "piProjectWaterUnitInfos" },
        };

        [Route("GET", "system/assignment/list")]
        private Reply Assignments(Request request, Match match)
        {
            return Rows(store.Table("assignments"));
        }

        [Route("GET", "system/dict/data/list")]
        private Reply DictData(Request request, Match match)
        {
            return Rows(store.Table("dict_data"));
        }

        [Route("GET", "system/user/list")]
        private Reply WorkflowUsers(Request request, Match match)
        {
            return Rows(store.Table("users").Select(u => new JObject
            {
                ["userId"] = u["id"].ToString(),
                ["loginName"] = u["email"],
                ["userName"] = u["user_name"],
            }));
        }

        [Route("GET", "system/piprojectinfo/list")]
        private Reply PiProjects(Request request, Match match)
        {
            string id = request.Query["id"];
            return Rows(store.Table("pi_projects").Where(p => id == null || p["id"].ToString() == id));
        }

        [Route("GET", "system/piprojectengineering/list")]
        private Reply PiEngineerings(Request request, Match match)
        {
            string project = request.Query["projectInfoId"];
            return Rows(store.Table("pi_engineerings").Where(e => project == null || e["projectInfoId"].ToString() == project));
        }

        [Route("GET", @"system/piprojectengineering/(?<id>\d+)")]
        private Reply PiEngineering(Request request, Match match)
        {
            JObject engineering = Engineering(match.Groups["id"].Value);
            return engineering == null ? Rep("500", "工程不存在") : Rep("0", "操作成功", engineering);
        }

        [Route("PUT", "system/piprojectengineering/(?<major>architecture|structure|havc|electrical|water)")]
        private Reply SetDisciplineInfo(Request request, Match match)
        {
            JObject sent = JObject.Parse(request.Body);
            JObject engineering = Engineering((string)sent["id"]);
            if (engineering == null) return Rep("500", "工程不存在");
            foreach (string part in DisciplineParts[match.Groups["major"].Value])
                engineering[part] = sent[part];
            store.Save("pi_engineerings");
            return Rep("0", "操作成功");
        }

        /// <summary>Adds an architecture unit, numbered after the engineering's last one.</summary>
        [Route("POST", @"system/piprojectengineering/addunit/(?<id>\d+)")]
        private Reply AddUnit(Request request, Match match)
        {
            JObject engineering = Engineering(match.Groups["id"].Value);
            if (engineering == null) return Rep("500", "工程不存在");
            if (!(engineering["piProjectArchitectureUnitInfos"] is JArray units)) engineering["piProjectArchitectureUnitInfos"] = units = new JArray();
            int no = units.Count + 1;
            long id = store.Table("pi_engineerings").SelectMany(e => e["piProjectArchitectureUnitInfos"] as JArray ?? new JArray())
                .Select(u => (long)u["id"]).DefaultIfEmpty(0).Max() + 1;
            var unit = new JObject
            {
                ["id"] = id,
                ["projectInfoId"] = engineering["projectInfoId"],
                ["engineeringId"] = engineering["id"],
                ["unitName"] = "防护单元" + no,
                ["unitNo"] = no.ToString(),
                ["unitDesc"] = "",
            };
            units.Add(unit);
            store.Save("pi_engineerings");
            return Rep("0", "操作成功", unit);
        }

        /// <summary>The engineering's results, newest first, page pageNum of pageSize.</summary>
        [Route("GET", "system/piprojectengineeringachievement/list")]
        private Reply Achievements(Request request, Match match)
        {
            int size = int.Parse(request.Query["pageSize"] ?? "10"), page = int.Parse(request.Query["pageNum"] ?? "1");
            List<JToken> all = store.Table("pi_achievements").Where(a => a["engineeringId"].ToString() == request.Query["engineeringId"])
                .OrderByDescending(a => (string)a["createTime"]).ToList();
            return Rows(all.Skip((page - 1) * size).Take(size), all.Count);
        }

        private JObject Engineering(string id) =>
            store.Table("pi_engineerings").OfType<JObject>().FirstOrDefault(e => e["id"].ToString() == id);

        private static Reply Rows(IEnumerable<JToken> rows, int total = -1)
        {
            var list = new JArray(rows.ToList());
            return Json(new JObject { ["total"] = total < 0 ? list.Count : total, ["rows"] = list, ["code"] = 0, ["msg"] = "查询成功" });
        }

        private static Reply Rep(string code, string msg, JToken data = null)
        {
            return Json(new JObject { ["code"] = code, ["msg"] = msg, ["data"] = data });
        }
    }
}
