// Stands in for the product's back-end server: the workflow platform that Authen.V3.WorkflowHelper
// calls (paths system/<entity>/... on the configured domain). Lists come in a TableDataInfo
// envelope {"total","rows","code","msg"}, single records and saves in a GeneralRep {"code","msg","data"},
// code 0 meaning success.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        [Route("GET", "system/assignment/list")]
        private Reply Assignments(Request request, Match match)
        {
            return Rows(store.Table("assignments"));
        }

        private static Reply Rows(IEnumerable<JToken> rows, int total = -1)
        {
            var list = new JArray(rows.ToList());
            return Json(new JObject { ["total"] = total < 0 ? list.Count : total, ["rows"] = list, ["code"] = 0, ["msg"] = "查询成功" });
        }
    }
}
