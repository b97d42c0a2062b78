// Stands in for the product's back-end server: token sign-in with e-mail and password
// (api-token-auth/), the client-credentials token of the CAD plug-in (o/token/), and the check of
// the Authorization header ("Token <key>" of a user, "Bearer <access token>" of a client).
// Passwords and client secrets are kept as "pbkdf2_sha256$<iterations>$<salt>$<base64 hash>".
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Server
    {
        private const int AccessTokenSeconds = 36000;

        /// <summary>
        /// Checks only e-mail and password: an inactive user or one whose company expired still
        /// gets a token, and the client refuses them from the profile.
        /// </summary>
        [Route("POST", "api/api-token-auth/", Anonymous = true)]
        private Reply SignIn(Request request, Match match)
        {
            JObject body;
            try
            {
                body = JObject.Parse(request.Body);
            }
            catch (Exception)
            {
                return Detail(400, "JSON 解析错误");
            }
            string email = (string)body["username"], password = (string)body["password"];
            JObject user = store.Table("users").OfType<JObject>()
                .FirstOrDefault(u => string.Equals((string)u["email"], email, StringComparison.OrdinalIgnoreCase));
            if (user == null || password == null || !CheckPassword(password, (string)user["password"]))
                return Json(new JObject { ["non_field_errors"] = new JArray("无法使用提供的认证信息登录。") }, 400);

            JArray tokens = store.Table("tokens");
            JObject token = tokens.OfType<JObject>().FirstOrDefault(t => (int)t["user"] == (int)user["id"]);
            if (token == null)
            {
                token = new JObject { ["key"] = NewKey(), ["user"] = user["id"], ["created"] = DateTime.Now };
                tokens.Add(token);
                store.Save("tokens");
            }
            return Json(new JObject { ["token"] = token["key"], ["user_id"] = user["id"], ["email"] = user["email"] });
        }

        [Route("POST", "o/token/", Anonymous = true)]
        private Reply ClientToken(Request request, Match match)
        {
            string[] credentials = null;
            if (request.Authorization != null && request.Authorization.StartsWith("Basic "))
            {
                try
                {
                    credentials = Encoding.UTF8.GetString(Convert.FromBase64String(request.Authorization.Substring(6))).Split(new[] { ':' }, 2);
                }
                catch (FormatException) { }
            }
            JObject client = credentials?.Length == 2
                ? store.Table("clients").OfType<JObject>().FirstOrDefault(c => (string)c["client_id"] == credentials[0])
                : null;
            if (client == null || !CheckPassword(credentials[1], (string)client["client_secret"]))
                return Json(new JObject { ["error"] = "invalid_client" }, 401);

            var form = HttpUtility.ParseQueryString(request.Body);
            if (form["grant_type"] != "client_credentials")
                return Json(new JObject { ["error"] = "unsupported_grant_type" }, 400);
            string scope = form["scope"] ?? (string)client["scope"];
            if (scope.Split(' ').Except(((string)client["scope"]).Split(' ')).Any())
                return Json(new JObject { ["error"] = "invalid_scope" }, 400);

            var token = new JObject
            {
                ["access_token"] = NewKey(),
                ["expires_in"] = AccessTokenSeconds,
                ["token_type"] = "Bearer",
                ["scope"] = scope,
            };
            JArray tokens = store.Table("access_tokens");
            tokens.Add(new JObject(token) { ["client"] = client["client_id"], ["expires"] = DateTime.Now.AddSeconds(AccessTokenSeconds) });
            store.Save("access_tokens");
            return Json(token);
        }

        /// <summary>Sets the request's User or Client from its Authorization header; false if neither.</summary>
        private bool Authenticate(Request request)
        {
            string[] parts = (request.Authorization ?? "").Split(new[] { ' ' }, 2);
            if (parts.Length < 2) return false;
            if (parts[0] == "Token")
            {
                JObject token = store.Table("tokens").OfType<JObject>().FirstOrDefault(t => (string)t["key"] == parts[1]);
                request.User = token == null ? null : store.Table("users").OfType<JObject>().FirstOrDefault(u => (int)u["id"] == (int)token["user"]);
                return request.User != null;
            }
            if (parts[0] == "Bearer")
            {
                JObject token = store.Table("access_tokens").OfType<JObject>()
                    .FirstOrDefault(t => (string)t["access_token"] == parts[1] && (DateTime)t["expires"] > DateTime.Now);
                request.Client = token == null ? null : store.Table("clients").OfType<JObject>().FirstOrDefault(c => (string)c["client_id"] == (string)token["client"]);
                return request.Client != null;
            }
            return false;
        }

        private static bool CheckPassword(string password, string encoded)
        {
            string[] parts = (encoded ?? "").Split('$');
            if (parts.Length != 4 || parts[0] != "pbkdf2_sha256") return false;
            using (var pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), Encoding.UTF8.GetBytes(parts[2]), int.Parse(parts[1]), HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(pbkdf2.GetBytes(32)) == parts[3];
            }
        }

        private static string NewKey()
        {
            var bytes = new byte[20];
            using (var random = RandomNumberGenerator.Create()) random.GetBytes(bytes);
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }
    }
}
