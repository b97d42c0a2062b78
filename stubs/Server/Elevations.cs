// Stands in for the product's back-end server: the project elevations (one floor of an elevation group,
// "tag", of a project), kept in the project's projectelevation_list that its detail hands out;
// created, changed and deleted one by one.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        private static readonly string[] ElevationFields = { "tag", "floor_no", "arch_elv", "stru_elv", "plate_thick" };

        [Route("POST", "api/projectelevations/")]
        private Reply AddElevation(Request request, Match match)
        {
            JObject body = JsonBody(request);
            if (body == null) return Detail(400, "JSON 解析错误");
            JObject project = store.Table("projects").OfType<JObject>().FirstOrDefault(p => (int)p["id"] == (int?)body["project"]);
            if (project == null) return Json(new JObject { ["project"] = new JArray("无效的项目。") }, 400);
            int id = store.Table("projects").SelectMany(p => p["projectelevation_list"]).Select(e => (int)e["id"]).DefaultIfEmpty(0).Max() + 1;
            var elevation = new JObject { ["id"] = id, ["date_created"] = DateTime.Now, ["date_updated"] = DateTime.Now, ["project"] = project["id"] };
            foreach (string key in ElevationFields) elevation[key] = body[key];
            ((JArray)project["projectelevation_list"]).Add(elevation);
            store.Save("projects");
            return Json(elevation, 201);
        }

        [Route("PUT", @"api/projectelevations/(?<id>\d+)/")]
        private Reply ChangeElevation(Request request, Match match)
        {
            JObject elevation = Elevation(int.Parse(match.Groups["id"].Value));
            if (elevation == null) return Detail(404, "未找到。");
            JObject body = JsonBody(request);
            if (body == null) return Detail(400, "JSON 解析错误");
            foreach (string key in ElevationFields.Where(k => body.ContainsKey(k))) elevation[key] = body[key];
            elevation["date_updated"] = DateTime.Now;
            store.Save("projects");
            return Json(elevation);
        }

        [Route("DELETE", @"api/projectelevations/(?<id>\d+)/")]
        private Reply DeleteElevation(Request request, Match match)
        {
            JObject elevation = Elevation(int.Parse(match.Groups["id"].Value));
            if (elevation == null) return Detail(404, "未找到。");
            elevation.Remove();
            store.Save("projects");
            return new Reply { Status = 204, Body = new byte[0] };
        }

        private JObject Elevation(int id) =>
            store.Table("projects").SelectMany(p => p["projectelevation_list"]).OfType<JObject>().FirstOrDefault(e => (int)e["id"] == id);
    }
}
