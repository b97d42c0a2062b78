/*
 * Sends a local file as one multipart form part in an HTTP PUT carrying a token Authorization
 * header, and returns the response body as a string task.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Authen {
    public class NetDifference {
        public static Task<string> Upload(string path, string url, string token, string fieldName = "file") {
            Task<string> response;

            using (var httpClient = new HttpClient()) {
                httpClient.DefaultRequestHeaders.Add("Authorization", $"Token {token}");
                using (var formData = new MultipartFormDataContent()) {
                    var file = new StreamContent(File.OpenRead(path));
                    file.Headers.Add("Content-Type", $"multipart/form-data;charset=utf-8");
                    // The part's file name is the last segment of path.
                    var fileName = Path.GetFileName(path) ?? "";
                    formData.Add(file, fieldName, fileName);
                    // Blocks on the PUT through Result; only the body read stays asynchronous in
                    // the returned task.
                    response = httpClient.PutAsync(url, formData).Result.Content.ReadAsStringAsync();
                }
            }

            return response;
        }
    }
}
