// Stands in for the product's back-end server: the gateway code lists (combos, functions, rooms, series)
// that name the 方案快排 library's blocks.
using System.Text.RegularExpressions;

namespace Server
{
    public partial class Server
    {
        [Route("GET", "api/gateway/(?<list>comboes|functions|rooms|series)/")]
        private Reply GatewayCodes(Request request, Match match)
        {
            return Json(store.Document("gateway_codes")[match.Groups["list"].Value]);
        }
    }
}
