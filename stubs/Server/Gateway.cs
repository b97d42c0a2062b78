// Stands in for the product's back-end server: the gateway code lists (combos, functions, rooms, series)
// that name the 方案快排 library's blocks, and the gateway v2 catalogue of the CAD plug-in's room
// library - parameters, parameter details (by the type of their parent parameter and by tags), rooms,
// room styles with their thumbnails, the rooms' template drawings (paged; by block name, room, style,
// level and param1..param10), and the entities (scheme blocks) with their styles and objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        [Route("GET", "api/gateway/(?<list>comboes|functions|rooms|series)/")]
        private Reply GatewayCodes(Request request, Match match)
        {
            return Json(store.Document("gateway_codes")[match.Groups["list"].Value]);
        }

        [Route("GET", "api/gateway/v2/parameters/")]
        private Reply Parameters(Request request, Match match) => Json(new JArray(Filtered("gateway_parameters", request)));

        /// <summary>parent_type is the type of the parent parameter; tags=a,b keeps the details tagged with all of them.</summary>
        [Route("GET", "api/gateway/v2/parameterdetails/")]
        private Reply ParameterDetails(Request request, Match match)
        {
            var details = store.Table("gateway_parameterdetails").OfType<JObject>();
            string type = request.Query["parent_type"], tags = request.Query["tags"];
            if (type != null)
            {
                var parents = store.Table("gateway_parameters").Where(p => (string)p["type"] == type).Select(p => (int)p["id"]).ToList();
                details = details.Where(d => parents.Contains((int)d["parent"]));
            }
            if (!string.IsNullOrEmpty(tags))
                details = details.Where(d => tags.Split(',').All(t => d["tags"].Any(v => (string)v == t)));
            return Json(new JArray(details));
        }

        [Route("GET", "api/gateway/v2/rooms/")]
        private Reply Rooms(Request request, Match match) => Json(new JArray(Filtered("gateway_rooms", request)));

        [Route("GET", "api/gateway/v2/roomstyles/")]
        private Reply RoomStyles(Request request, Match match) => Json(new JArray(Filtered("gateway_roomstyles", request)));

        [Route("GET", @"api/gateway/v2/roomstyles/(?<id>\d+)/url/")]
        private Reply RoomStyleUrl(Request request, Match match) => FileUrl(request, "gateway_roomstyles", match, "url");

        [Route("GET", "api/gateway/v2/roomfiles/")]
        private Reply RoomFiles(Request request, Match match) => Paged(request, "api/gateway/v2/roomfiles/", Filtered("gateway_roomfiles", request));

        [Route("GET", "api/gateway/v2/roomfiles/(?<id>[^/]+)/url/")]
        private Reply RoomFileUrl(Request request, Match match) => FileUrl(request, "gateway_roomfiles", match, "roomUrl");

        [Route("GET", "api/gateway/v2/entities/")]
        private Reply Entities(Request request, Match match) => Json(new JArray(Filtered("gateway_entities", request)));

        [Route("GET", "api/gateway/v2/entitystyles/")]
        private Reply EntityStyles(Request request, Match match) => Json(new JArray(Filtered("gateway_entitystyles", request)));

        [Route("GET", @"api/gateway/v2/entitystyles/(?<id>\d+)/url/")]
        private Reply EntityStyleUrl(Request request, Match match) => FileUrl(request, "gateway_entitystyles", match, "url");

        [Route("GET", "api/gateway/v2/entityobject/")]
        private Reply EntityObjects(Request request, Match match) => Paged(request, "api/gateway/v2/entityobject/", Filtered("gateway_entityobjects", request));

        [Route("GET", "api/gateway/v2/entityobject/(?<id>[^/]+)/url/")]
        private Reply EntityObjectUrl(Request request, Match match) => FileUrl(request, "gateway_entityobjects", match, "url");

        /// <summary>The records whose fields equal every query value (offset and limit aside).</summary>
        private List<JObject> Filtered(string table, Request request)
        {
            var records = store.Table(table).OfType<JObject>();
            foreach (string key in request.Query.AllKeys.Where(k => k != null && k != "offset" && k != "limit"))
                records = records.Where(r => (string)r[key] == request.Query[key]).ToList();
            return records.ToList();
        }

        private static Reply Paged(Request request, string path, List<JObject> records)
        {
            int count = records.Count;
            int offset = int.TryParse(request.Query["offset"], out int o) ? Math.Max(o, 0) : 0;
            int limit = int.TryParse(request.Query["limit"], out int l) && l > 0 ? l : Math.Max(count, 1);
            string filters = string.Concat(request.Query.AllKeys.Where(k => k != null && k != "offset" && k != "limit").Select(k => $"{k}={Uri.EscapeDataString(request.Query[k])}&"));
            string Page(int at) => $"{request.Base}/{path}?{filters}limit={limit}&offset={at}";
            return Json(new JObject
            {
                ["count"] = count,
                ["next"] = offset + limit < count ? Page(offset + limit) : null,
                ["previous"] = offset > 0 ? Page(Math.Max(offset - limit, 0)) : null,
                ["results"] = new JArray(records.Skip(offset).Take(limit)),
            });
        }

        /// <summary>{"<key>": absolute address of the record's stored file}.</summary>
        private Reply FileUrl(Request request, string table, Match match, string key)
        {
            JObject record = store.Table(table).OfType<JObject>().FirstOrDefault(r => (string)r["id"] == match.Groups["id"].Value);
            if (record == null || record["file"]?.Type != JTokenType.String) return Detail(404, "未找到。");
            return Json(new JObject { [key] = MediaUrl(request, (string)record["file"]) });
        }
    }
}
