// Stands in for the product's back-end server: the projects and each one's detail, whose stage_set
// lists the project's design tasks as [id, mission, item, stage name] and subject_list its
// subjects as Python tuple text "(pk, 'name')".
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        [Route("GET", "api/projects/")]
        private Reply Projects(Request request, Match match)
        {
            return Json(new JArray(store.Table("projects").OfType<JObject>().Select(p => new JObject
            {
                ["id"] = p["id"],
                ["slug"] = p["slug"],
                ["title"] = p["title"],
                ["url"] = $"{request.Base}/api/projects/{p["id"]}/",
            })));
        }

        [Route("GET", @"api/projects/(?<id>\d+)/")]
        private Reply ProjectDetail(Request request, Match match)
        {
            JObject project = store.Table("projects").OfType<JObject>().FirstOrDefault(p => (string)p["id"] == match.Groups["id"].Value);
            if (project == null) return Detail(404, "未找到。");
            var detail = new JObject(project);
            detail.Remove("stages");
            detail.Remove("subjects");
            detail["stage_set"] = new JArray(project["stages"].Select(s => new JArray(s["id"], s["mission"], s["item"],
                store.Table("design_stages").FirstOrDefault(d => (int)d["pk"] == (int)s["design_stage"])?["stage_name"])));
            detail["subject_list"] = new JArray(project["subjects"].Select(id => $"({id}, '{Subject((int)id)?["subject_name"]}')"));
            return Json(detail);
        }

        private JToken Subject(int pk) => store.Table("subjects").FirstOrDefault(s => (int)s["pk"] == pk);

        /// <summary>The project whose design tasks include the stage id, or null.</summary>
        private JObject ProjectOfStage(int stage) =>
            store.Table("projects").OfType<JObject>().FirstOrDefault(p => p["stages"].Any(s => (int)s["id"] == stage));
    }
}
