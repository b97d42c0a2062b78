// Stands in for the product's back-end server: the programs offered for update and the address of
// each one's stored file.
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        [Route("GET", "api/shared/programs/")]
        private Reply Programs(Request request, Match match)
        {
            return Json(store.Table("programs"));
        }

        [Route("GET", "api/shared/programs/(?<uuid>[^/]+)/url/")]
        private Reply ProgramUrl(Request request, Match match)
        {
            JObject program = store.Table("programs").OfType<JObject>().FirstOrDefault(p => (string)p["uuid"] == match.Groups["uuid"].Value);
            return program == null ? Detail(404, "未找到。") : Json(new JValue(MediaUrl(request, (string)program["file"])));
        }
    }
}
