// Stands in for the product's back-end server: the result PDFs of project stages (records listed
// page by page, created, uploaded as multipart field "file", deleted), and the web pages that the
// QR code of a result and the client's "open results" lead to.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        private const int ResultPageSize = 3;

        [Route("GET", "api/projectresultfiles/")]
        private Reply ResultFiles(Request request, Match match)
        {
            JArray results = store.Table("projectresultfiles");
            int offset = int.TryParse(request.Query["offset"], out int o) ? Math.Max(o, 0) : 0;
            int limit = int.TryParse(request.Query["limit"], out int l) && l > 0 ? l : ResultPageSize;
            string Page(int at) => $"{request.Base}/api/projectresultfiles/?limit={limit}&offset={at}";
            return Json(new JObject
            {
                ["count"] = results.Count,
                ["next"] = offset + limit < results.Count ? Page(offset + limit) : null,
                ["previous"] = offset > 0 ? Page(Math.Max(offset - limit, 0)) : null,
                ["results"] = new JArray(results.OfType<JObject>().Skip(offset).Take(limit).Select(r => ResultOut(request, r))),
            });
        }

        [Route("POST", "api/projectresultfiles/")]
        private Reply AddResultFile(Request request, Match match)
        {
            JObject body = JsonBody(request);
            if (body == null) return Detail(400, "JSON 解析错误");
            var errors = new JObject();
            if (string.IsNullOrWhiteSpace((string)body["title"])) errors["title"] = new JArray("该字段不能为空。");
            if (ProjectOfStage((int?)body["stage"] ?? 0) == null) errors["stage"] = new JArray($"无效主键 “{body["stage"]}” － 对象不存在。");
            if (Subject((int?)body["subject"] ?? 0) == null) errors["subject"] = new JArray($"无效主键 “{body["subject"]}” － 对象不存在。");
            if (errors.Count > 0) return Json(errors, 400);

            var record = new JObject
            {
                ["uuid"] = Guid.NewGuid().ToString(),
                ["date_uploaded"] = DateTime.Now,
                ["file"] = null,
                ["no"] = (string)body["no"] ?? "",
                ["title"] = body["title"],
                ["uploader"] = body["uploader"] ?? request.User["id"],
                ["stage"] = body["stage"],
                ["subject"] = body["subject"],
            };
            store.Table("projectresultfiles").Add(record);
            store.Save("projectresultfiles");
            return Json(ResultOut(request, record), 201);
        }

        [Route("PUT", "api/projectresultfiles/(?<uuid>[^/]+)/upload/")]
        private Reply UploadResultFile(Request request, Match match)
        {
            JObject record = ResultRecord(match.Groups["uuid"].Value);
            if (record == null) return Detail(404, "未找到。");
            var file = request.File("file");
            if (file == null || file.Value.Data.Length == 0) return Json(new JObject { ["file"] = new JArray("没有提交任何文件。") }, 400);
            string name = $"results/{record["uuid"]}/{(file.Value.Name == "" ? "result.pdf" : file.Value.Name)}";
            string path = store.Media(name);
            if (path == null) return Json(new JObject { ["file"] = new JArray("文件名无效。") }, 400);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, file.Value.Data);
            record["file"] = name;
            record["date_uploaded"] = DateTime.Now;
            store.Save("projectresultfiles");
            return Json(new JObject { ["file"] = MediaUrl(request, name) });
        }

        [Route("DELETE", "api/projectresultfiles/(?<uuid>[^/]+)/")]
        private Reply DeleteResultFile(Request request, Match match)
        {
            JObject record = ResultRecord(match.Groups["uuid"].Value);
            if (record == null) return Detail(404, "未找到。");
            record.Remove();
            store.Save("projectresultfiles");
            string folder = store.Media("results/" + record["uuid"]);
            if (folder != null && Directory.Exists(folder)) Directory.Delete(folder, true);
            return new Reply { Status = 204, Body = new byte[0] };
        }

        /// <summary>The page a result's QR code shows: what the result is and its file.</summary>
        [Route("GET", "projectcontents/results/(?<uuid>[^/]+)/?", Anonymous = true)]
        private Reply ResultPage(Request request, Match match)
        {
            JObject record = ResultRecord(match.Groups["uuid"].Value);
            return record == null ? Detail(404, "未找到。") : Page("设计成果", ResultRows(request, new[] { record }));
        }

        /// <summary>The results of one design task of a project.</summary>
        [Route("GET", @"projects/stages/(?<id>\d+)/results/", Anonymous = true)]
        private Reply StageResultsPage(Request request, Match match)
        {
            int stage = int.Parse(match.Groups["id"].Value);
            JObject project = ProjectOfStage(stage);
            if (project == null) return Detail(404, "未找到。");
            var records = store.Table("projectresultfiles").OfType<JObject>().Where(r => (int)r["stage"] == stage);
            string mission = (string)project["stages"].First(s => (int)s["id"] == stage)["mission"];
            return Page($"{project["slug"]} {project["title"]} - {mission} 成果", ResultRows(request, records));
        }

        private JObject ResultRecord(string uuid) =>
            store.Table("projectresultfiles").OfType<JObject>().FirstOrDefault(r => (string)r["uuid"] == uuid);

        private static JObject ResultOut(Request request, JObject record)
        {
            var result = new JObject(record);
            if (record["file"].Type == JTokenType.String) result["file"] = MediaUrl(request, (string)record["file"]);
            return result;
        }

        private string ResultRows(Request request, System.Collections.Generic.IEnumerable<JObject> records)
        {
            var rows = new StringBuilder("<tr><th>图号</th><th>图名</th><th>专业</th><th>上传时间</th><th>文件</th></tr>");
            foreach (JObject r in records)
            {
                string file = r["file"].Type == JTokenType.String
                    ? $"<a href=\"{WebUtility.HtmlEncode(MediaUrl(request, (string)r["file"]))}\">下载</a>" : "未上传";
                rows.Append($"<tr><td>{WebUtility.HtmlEncode((string)r["no"])}</td><td>{WebUtility.HtmlEncode((string)r["title"])}</td>"
                    + $"<td>{Subject((int)r["subject"])?["subject_name"]}</td><td>{(DateTime)r["date_uploaded"]:yyyy-MM-dd HH:mm}</td><td>{file}</td></tr>");
            }
            return rows.ToString();
        }

        private static Reply Page(string title, string rows)
        {
            string html = $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{WebUtility.HtmlEncode(title)}</title></head>"
                + $"<body><h1>{WebUtility.HtmlEncode(title)}</h1><table border=\"1\">{rows}</table></body></html>";
            return new Reply { ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(html) };
        }
    }
}
