// Stands in for the product's back-end server: the reference lists of design stages and subjects.
using System.Text.RegularExpressions;

namespace Server
{
    public partial class Server
    {
        [Route("GET", "api/config/design-stages/")]
        private Reply DesignStages(Request request, Match match)
        {
            return Json(store.Table("design_stages"));
        }

        [Route("GET", "api/config/subjects/")]
        private Reply Subjects(Request request, Match match)
        {
            return Json(store.Table("subjects"));
        }
    }
}
