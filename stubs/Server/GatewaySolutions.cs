// Stands in for the product's back-end server: the gateway solutions (方案) of the assignments, saved
// through the workflow platform (system/gatewaysolution) and renamed through the API
// (gateway/gatewaysolutions/<id>/), kept in one table.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        [Route("POST", "system/gatewaysolution")]
        private Reply SaveGatewaySolution(Request request, Match match)
        {
            JArray solutions = store.Table("gatewaysolutions");
            JObject solution = JObject.Parse(request.Body);
            solution["id"] = solutions.Select(s => (int)s["id"]).DefaultIfEmpty(0).Max() + 1;
            solution["dateCreated"] = solution["dateCreated"]?.Type == JTokenType.Date ? solution["dateCreated"] : DateTime.Now;
            solution["creatorId"] = (int?)request.User?["id"];
            solutions.Add(solution);
            store.Save("gatewaysolutions");
            return Rep("0", "操作成功", solution);
        }

        [Route("PUT", @"api/gateway/gatewaysolutions/(?<id>\d+)/")]
        private Reply ModifyGatewaySolution(Request request, Match match)
        {
            JObject solution = store.Table("gatewaysolutions").OfType<JObject>().FirstOrDefault(s => s["id"].ToString() == match.Groups["id"].Value);
            if (solution == null) return Detail(404, "未找到。");
            foreach (JProperty sent in JObject.Parse(request.Body).Properties().Where(p => p.Name != "id"))
                solution[sent.Name] = sent.Value;
            solution["dateUpdated"] = DateTime.Now;
            store.Save("gatewaysolutions");
            return Json(solution);
        }
    }
}
