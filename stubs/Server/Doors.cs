// Stands in for the product's back-end server: the blast-door catalogue of the CAD plug-in's door tools,
// a list of the doors (model, atlas code, leaves, threshold, material, genre, grade and the address of the
// door's detail) and each door's detail with its dimensions.
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        private static readonly string[] DoorListFields = { "model", "code", "number", "threshold", "material", "genre", "grade" };

        [Route("GET", "api/gateway/doors/")]
        private Reply Doors(Request request, Match match)
        {
            return Json(new JArray(store.Table("doors").OfType<JObject>().Select(d =>
            {
                var door = new JObject(DoorListFields.Select(f => new JProperty(f, d[f])));
                door["url"] = $"{request.Base}/api/gateway/doors/{d["id"]}/";
                return door;
            })));
        }

        [Route("GET", "api/gateway/doors/(?<id>\\d+)/")]
        private Reply DoorDetail(Request request, Match match)
        {
            JObject door = store.Table("doors").OfType<JObject>().FirstOrDefault(d => (string)d["id"] == match.Groups["id"].Value);
            return door == null ? Detail(404, "未找到。") : Json(door);
        }
    }
}
