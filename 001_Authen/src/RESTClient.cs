/*
 * Sends HTTP requests with HttpWebRequest and returns the response body as a string, plus a static
 * helper that downloads a file to disk. Callers set EndPoint, HttpMethod, PostJSON and either
 * Token or the static anonymous-token properties, then call one of the MakeRequest variants. Each
 * variant builds a request, picks an Authorization header, writes a body for POST, PUT, PATCH or
 * DELETE, reads the whole response and disposes it. The variants differ in three ways: how the
 * body is encoded, which Authorization header is sent, and whether a failure shows a WinForms
 * message box or is swallowed. Every variant returns an empty string when no body could be read.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace Authen
{
    /// <summary>
    /// Holds one request's settings in instance properties, while the anonymous-access settings are
    /// static and so shared by every instance in the process. An instance can be reused: each
    /// MakeRequest call builds a fresh HttpWebRequest from the current property values.
    /// </summary>
    public class RESTClient
    {
        /// <summary>
        /// Joined with secertKey as "clientId:secertKey" and Base64-encoded into the Basic
        /// Authorization header that MakeRequest4AnonymousLogin sends; no other method reads these
        /// two constants.
        /// </summary>
        private const string clientId = "YOUR_CLIENT_ID";
        private const string secertKey = "YOUR_SECRET_KEY";


        /// <summary>
        /// Sends PostJSON as form data. For POST the body becomes "info=" plus the URL-encoded
        /// JSON, so the server reads it as one form field named info. Shows an error dialog on a
        /// WebException and returns an empty string in that case.
        /// </summary>
        public string MakeRequest3()
        {
            string responseValue = string.Empty;
            // WebRequest.Create parses EndPoint here, so an empty or relative EndPoint throws
            // before any header is set and before the try block is reached.
            var request = (HttpWebRequest)WebRequest.Create(EndPoint);
            request.Method = HttpMethod.ToString();
            // The 20000 ms limit (20 seconds) covers opening the request stream and waiting for
            // GetResponse.
            request.Timeout = 20000;
            // IsAnonymous wins over Token. For example, Token4AnonymousType "Basic" with
            // Token4Anonymous "abc" sends "Basic abc", while IsAnonymous false with Token "t1"
            // sends "Token t1". When IsAnonymous is false and Token is empty, no Authorization
            // header is added.
            if (IsAnonymous)
            {
                request.Headers.Add("Authorization", Token4AnonymousType + " " + Token4Anonymous);
            }
            else if (!string.IsNullOrEmpty(Token))
            {
                request.Headers.Add("Authorization", "Token " + Token);
            }
            request.ContentType = "application/x-www-form-urlencoded";
            // The POST body is the form field info holding the URL-encoded JSON. A null PostJSON
            // passes this test and is written as an empty body.
            HttpWebResponse response = null;
            try
            {
                // For example, PostJSON {"a":1} becomes the body info=%7b%22a%22%3a1%7d, because
                // HttpUtility.UrlEncode escapes braces, quotes and colons as lowercase hex.
                if (request.Method == "POST" && PostJSON != string.Empty)
                {
                    using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        streamWriter.Write("info=" + System.Web.HttpUtility.UrlEncode(PostJSON));
                        streamWriter.Close();
                    }
                }
                // PUT and PATCH write PostJSON verbatim, without the info= wrapper, even though
                // the content type is still form-urlencoded.
                if (request.Method == "PUT" && PostJSON != string.Empty)
                {
                    using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        streamWriter.Write(PostJSON);
                        streamWriter.Close();
                    }
                }
                if (request.Method == "PATCH" && PostJSON != string.Empty)
                {
                    using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        streamWriter.Write(PostJSON);
                        streamWriter.Close();
                    }
                }
                else if (request.Method == "DELETE")
                {
                    // DELETE ignores the caller's PostJSON, overwrites the property with a fixed
                    // JSON object and sends that. After a DELETE call, PostJSON on this instance
                    // no longer holds what the caller set.
                    using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        PostJSON = "{\"key\":\"value\"}";
                        streamWriter.Write(PostJSON);
                        streamWriter.Close();
                    }
                }

                // Closing the writer above ends the request body; it must happen before
                // GetResponse. GetResponse throws a WebException with status ProtocolError for 4xx
                // and 5xx replies, so those never reach the read below.
                response = (HttpWebResponse)request.GetResponse();

                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                        using (var reader = new StreamReader(responseStream))
                        {
                            responseValue = reader.ReadToEnd();
                        }
                }
            }
            catch (WebException ex)
            {
                // The error response still holds a connection; closing it returns the connection
                // to the pool before the dialog blocks.
                ex.Response?.Close();
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    System.Windows.Forms.MessageBox.Show("账户名称或密码错误，或程序发生错误。" + EndPoint, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else if (ex.Status == WebExceptionStatus.ConnectFailure)
                {
                    System.Windows.Forms.MessageBox.Show("网络连接失败，请稍后重试。", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                }
            }
            finally
            {
                // This runs whether reading succeeded or failed. In the exception path response is
                // still null, so only a successfully obtained response is disposed here.
                if (response != null) ((IDisposable)response).Dispose();
            }
            return responseValue;
        }
        /// <summary>
        /// Must hold an absolute URL before any MakeRequest call; the constructor leaves it empty.
        /// </summary>
        public string EndPoint
        {
            get;
            set;
        }

        /// <summary>
        /// Its ToString name becomes the HTTP method string that the body branches compare against.
        /// An unset value is GET, the first enum member, so no body is written.
        /// </summary>
        public HttpVerb HttpMethod
        {
            get;
            set;
        }

        public AuthenticationType AuthType
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string UserPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Used only when IsAnonymous is false; sent with the literal scheme word Token in front.
        /// </summary>
        public string Token
        {
            get;
            set;
        }
        /// <summary>
        /// token值 匿名访问类型 Basic Token
        /// </summary>
        public static string Token4Anonymous
        {
            get;
            set;
        }
        /// <summary>
        /// 匿名访问类型
        /// </summary>
        public static string Token4AnonymousType
        {
            get;
            set;
        }
        /// <summary>
        /// 是否匿名访问
        /// </summary>
        public static bool IsAnonymous
        {
            get;
            set;
        }
        /// <summary>
        /// PostJson
        /// </summary>
        public string PostJSON
        {
            get;
            set;
        }
        /// <summary>
        /// Only EndPoint gets a value here; PostJSON and Token stay null until the caller sets
        /// them.
        /// </summary>
        public RESTClient()
        {

            EndPoint = string.Empty;
        }

        /// <summary>
        /// Sends PostJSON as raw JSON with content type application/json and shows a message box
        /// for each WebException. The error dialog for a protocol error here does not include
        /// EndPoint.
        /// </summary>
        public string MakeRequest()
        {
            string responseValue = string.Empty;
            var request = (HttpWebRequest)WebRequest.Create(EndPoint);
            request.Method = HttpMethod.ToString();
            request.Timeout = 20000;
            if (IsAnonymous)
            {
                request.Headers.Add("Authorization", Token4AnonymousType + " " + Token4Anonymous);
            }
            else if (!string.IsNullOrEmpty(Token))
            {
                request.Headers.Add("Authorization", "Token " + Token);
            }
            request.ContentType = "application/json";
            // The body is written before the try block. A WebException raised while opening the
            // request stream, such as a failed connection, therefore propagates to the caller
            // without a dialog. Only failures from GetResponse onward are caught.
            if (request.Method == "POST" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PUT" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PATCH" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            else if (request.Method == "DELETE")
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    PostJSON = "{\"key\":\"value\"}";
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }

            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();

                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                        using (var reader = new StreamReader(responseStream))
                        {
                            responseValue = reader.ReadToEnd();
                        }
                }
            }
            catch (WebException ex)
            {
                ex.Response?.Close();
                // ProtocolError covers any non-success HTTP status, so one dialog text is used for
                // both rejected credentials and server errors.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    System.Windows.Forms.MessageBox.Show("账户名称或密码错误，或程序发生错误。", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else if (ex.Status == WebExceptionStatus.ConnectFailure)
                {
                    System.Windows.Forms.MessageBox.Show("网络连接失败，请稍后重试。", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                }
            }
            finally
            {
                if (response != null) ((IDisposable)response).Dispose();
            }
            return responseValue;
        }
        /// <summary>
        /// Sends the same JSON request as MakeRequest, but the try block catches every exception
        /// silently. A caller can only tell that the request failed from the empty string it gets
        /// back.
        /// </summary>
        public string MakeRequest2()
        {
            string responseValue = string.Empty;
            var request = (HttpWebRequest)WebRequest.Create(EndPoint);
            request.Method = HttpMethod.ToString();
            request.Timeout = 20000;
            if (IsAnonymous)
            {
                request.Headers.Add("Authorization", Token4AnonymousType + " " + Token4Anonymous);
            }
            else if (!string.IsNullOrEmpty(Token))
            {
                request.Headers.Add("Authorization", "Token " + Token);
            }
            request.ContentType = "application/json";
            if (request.Method == "POST" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PUT" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PATCH" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            else if (request.Method == "DELETE")
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    PostJSON = "{\"key\":\"value\"}";
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }

            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();

                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                        using (var reader = new StreamReader(responseStream))
                        {
                            responseValue = reader.ReadToEnd();
                        }
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
            }
            finally
            {
                if (response != null) ((IDisposable)response).Dispose();
            }
            return responseValue;
        }
        /// <summary>
        /// Authenticates with the fixed client credentials instead of Token or the static anonymous
        /// token. Failures are swallowed silently, as in MakeRequest2.
        /// </summary>
        public string MakeRequest4AnonymousLogin()
        {
            string responseValue = string.Empty;
            string tokenType = "Basic";
            var request = (HttpWebRequest)WebRequest.Create(EndPoint);
            request.Method = HttpMethod.ToString();
            request.Timeout = 20000;
            // For example, a client id "abc" and secret "xyz" give "abc:xyz", which Base64-encodes
            // to "YWJjOnh5eg==". The header then reads "Basic YWJjOnh5eg==". ASCII encoding turns
            // any non-ASCII character into '?'.
            string authString = clientId + ":" + secertKey;
            authString = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(authString));
            request.Headers.Add("Authorization", tokenType + " " + authString);
            // The content type says form-urlencoded, but PostJSON is written verbatim below. The
            // server receives exactly the text the caller put in PostJSON.
            request.ContentType = "application/x-www-form-urlencoded";
            if (request.Method == "POST" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PUT" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PATCH" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            else if (request.Method == "DELETE")
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    PostJSON = "{\"key\":\"value\"}";
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }

            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();

                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                        using (var reader = new StreamReader(responseStream))
                        {
                            responseValue = reader.ReadToEnd();
                        }
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
            }
            finally
            {
                if (response != null) ((IDisposable)response).Dispose();
            }
            return responseValue;
        }
        /// <summary>
        /// Sends no Authorization header at all, even if Token or IsAnonymous is set. The JSON body
        /// is written before the try block, so errors while sending it reach the caller, while
        /// errors from GetResponse are swallowed and give an empty string.
        /// </summary>
        public string MakeRequest4Login()
        {
            string responseValue = string.Empty;

            var request = (HttpWebRequest)WebRequest.Create(EndPoint);
            request.Method = HttpMethod.ToString();
            request.Timeout = 20000;
            request.ContentType = "application/json";
            if (request.Method == "POST" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PUT" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            if (request.Method == "PATCH" && PostJSON != string.Empty)
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }
            else if (request.Method == "DELETE")
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    PostJSON = "{\"key\":\"value\"}";
                    streamWriter.Write(PostJSON);
                    streamWriter.Close();
                }
            }

            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();

                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                        using (var reader = new StreamReader(responseStream))
                        {
                            responseValue = reader.ReadToEnd();
                        }
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
            }
            finally
            {
                if (response != null) ((IDisposable)response).Dispose();
            }
            return responseValue;
        }

        /// <summary>
        /// Returns true once WebClient has saved the resource to fileName, and false on any
        /// exception. A relative fileName resolves against the process's current directory.
        /// </summary>
        public static bool DownLoadFile(string url, string fileName)
        {
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide. After the first download,
                // every later HttpWebRequest in the process, including the MakeRequest calls,
                // negotiates only TLS 1.1 or 1.2.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                using (WebClient myWebClient = new WebClient())
                {
                    // Download the Web resource and save it into the current filesystem folder.
                    myWebClient.DownloadFile(url, fileName);
                    return true;
                }
            }
            catch (Exception e)
            {
                // The message is evaluated and discarded, so the caller only learns of a failure
                // through the false return value.
                e.Message.ToString();
            }
            return false;
        }
    }

    /// <summary>
    /// Member names double as the HTTP method strings through ToString. Renaming a member changes
    /// the verb sent on the wire and breaks the string comparisons in the MakeRequest methods.
    /// </summary>
    public enum HttpVerb
    {
        GET,
        POST,
        PUT,
        PATCH,
        DELETE
    }

    public enum AuthenticationType
    {
        Basic,
        NTLM
    }
}
