// Stands in for the product's back-end server: the shared data files ("FileData": frames, seals,
// certificates, library and other files of the tools), listed whole or page by page with exact-match
// filters, created, changed, deleted, uploaded as multipart field "file" and handed out by address.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        /// <summary>The fields a client may set; the rest (uuid, uploader, file) the server keeps.</summary>
        private static readonly string[] DataFields = { "title", "tool", "comment", "type", "sub_type", "date_uploaded", "owner" };

        /// <summary>Without a query the whole list; with one a page of the records matching every filter given.</summary>
        [Route("GET", "api/shared/data/")]
        private Reply DataFiles(Request request, Match match)
        {
            var records = store.Table("data").OfType<JObject>();
            if (request.Query.Count == 0) return Json(new JArray(records.Select(r => DataOut(request, r))));

            foreach (string key in request.Query.AllKeys.Where(k => DataFields.Contains(k)))
                records = records.Where(r => (string)r[key] == request.Query[key]).ToList();
            int count = records.Count();
            long offset = long.TryParse(request.Query["offset"], out long o) ? Math.Max(o, 0) : 0;
            long limit = long.TryParse(request.Query["limit"], out long l) && l > 0 ? l : count;
            string filters = string.Concat(request.Query.AllKeys.Where(k => k != null && k != "offset" && k != "limit").Select(k => $"{k}={Uri.EscapeDataString(request.Query[k])}&"));
            string Page(long at) => $"{request.Base}/api/shared/data/?{filters}limit={limit}&offset={at}";
            return Json(new JObject
            {
                ["count"] = count,
                ["next"] = offset + limit < count ? Page(offset + limit) : null,
                ["previous"] = offset > 0 ? Page(Math.Max(offset - limit, 0)) : null,
                ["results"] = new JArray(records.Skip((int)Math.Min(offset, count)).Take((int)Math.Min(limit, count)).Select(r => DataOut(request, r))),
            });
        }

        [Route("POST", "api/shared/data/")]
        private Reply AddDataFile(Request request, Match match)
        {
            JObject body = JsonBody(request);
            if (body == null) return Detail(400, "JSON 解析错误");
            var record = new JObject
            {
                ["uuid"] = Guid.NewGuid().ToString(),
                ["title"] = "",
                ["tool"] = "",
                ["comment"] = "",
                ["type"] = null,
                ["sub_type"] = null,
                ["uploader"] = request.User?["email"] ?? request.Client?["client_id"],
                ["date_uploaded"] = DateTime.Now,
                ["owner"] = null,
                ["file"] = null,
            };
            SetDataFields(record, body);
            store.Table("data").Add(record);
            store.Save("data");
            return Json(DataOut(request, record), 201);
        }

        [Route("PUT", "api/shared/data/(?<uuid>[^/]+)/")]
        private Reply PutDataFile(Request request, Match match) => ChangeDataFile(request, match);

        [Route("PATCH", "api/shared/data/(?<uuid>[^/]+)/")]
        private Reply ChangeDataFile(Request request, Match match)
        {
            JObject record = DataRecord(match.Groups["uuid"].Value);
            if (record == null) return Detail(404, "未找到。");
            JObject body = JsonBody(request);
            if (body == null) return Detail(400, "JSON 解析错误");
            SetDataFields(record, body);
            store.Save("data");
            return Json(DataOut(request, record));
        }

        [Route("DELETE", "api/shared/data/(?<uuid>[^/]+)/")]
        private Reply DeleteDataFile(Request request, Match match)
        {
            JObject record = DataRecord(match.Groups["uuid"].Value);
            if (record == null) return Detail(404, "未找到。");
            record.Remove();
            store.Save("data");
            string folder = store.Media("data/" + record["uuid"]);
            if (folder != null && Directory.Exists(folder)) Directory.Delete(folder, true);
            return new Reply { Status = 204, Body = new byte[0] };
        }

        /// <summary>A new upload replaces the record's stored file.</summary>
        [Route("PUT", "api/shared/data/(?<uuid>[^/]+)/upload/")]
        private Reply UploadDataFile(Request request, Match match)
        {
            JObject record = DataRecord(match.Groups["uuid"].Value);
            if (record == null) return Detail(404, "未找到。");
            var file = request.File("file");
            if (file == null) return Json(new JObject { ["file"] = new JArray("没有提交任何文件。") }, 400);
            string folder = store.Media("data/" + record["uuid"]);
            string path = store.Media($"data/{record["uuid"]}/{(file.Value.Name == "" ? (string)record["title"] : file.Value.Name)}");
            if (folder == null || path == null || Path.GetDirectoryName(path) != folder) return Json(new JObject { ["file"] = new JArray("文件名无效。") }, 400);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(path, file.Value.Data);
            record["file"] = $"data/{record["uuid"]}/{Path.GetFileName(path)}";
            record["date_uploaded"] = DateTime.Now;
            store.Save("data");
            return Json(new JObject { ["file"] = MediaUrl(request, (string)record["file"]) });
        }

        [Route("GET", "api/shared/data/(?<uuid>[^/]+)/url/")]
        private Reply DataFileUrl(Request request, Match match)
        {
            JObject record = DataRecord(match.Groups["uuid"].Value);
            if (record == null || record["file"].Type != JTokenType.String) return Detail(404, "未找到。");
            return Json(new JValue(MediaUrl(request, (string)record["file"])));
        }

        private JObject DataRecord(string uuid) =>
            store.Table("data").OfType<JObject>().FirstOrDefault(r => (string)r["uuid"] == uuid);

        private static JObject JsonBody(Request request)
        {
            try
            {
                return JObject.Parse(request.Body);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Copies the fields the body gives; null leaves a text field empty and the upload date as it was.</summary>
        private static void SetDataFields(JObject record, JObject body)
        {
            foreach (string key in DataFields.Where(k => body.ContainsKey(k)))
            {
                if (body[key].Type != JTokenType.Null) record[key] = body[key];
                else if (record[key].Type == JTokenType.String) record[key] = "";
                else if (key != "date_uploaded") record[key] = null;
            }
        }

        private static JObject DataOut(Request request, JObject record)
        {
            var result = new JObject(record);
            if (record["file"].Type == JTokenType.String) result["file"] = MediaUrl(request, (string)record["file"]);
            return result;
        }
    }
}
