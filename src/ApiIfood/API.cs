/*
 * Wraps the calls to the remote merchant API in generic, blocking request helpers. Each public
 * request method turns an optional model into JSON, form-encoded or multipart content and passes
 * it to makeRequest. makeRequest gets a new HttpClient from createHttpClient, sends the request
 * with the chosen verb and logs the URL and response body through ToolIfood. It then either
 * deserializes the body into the response type or throws. The bearer token comes from the shared
 * ConnectionIfoodCore singleton and is attached only while that singleton reports a valid token,
 * so the singleton must be filled in before any call that needs authorization. Request URIs are
 * built in a StringBuilder using the static path and query helpers.
 */
using ApiIfood.Enums;
using ApiIfood.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Util;
using Util.Exceptions;
using Util.Extensions;

namespace ApiIfood {
    public class API {

        public static string NewUrl = "https://merchant-api.ifood.com.br/";
        /// <summary>
        /// Default value given to ConnectionIfoodCore.Host by its constructor.
        /// </summary>
        public static string URL = "https://pos-api.ifood.com.br/";
        /// <summary>
        /// Version path segments that each end with a slash, so they can be appended directly after
        /// a base address.
        /// </summary>
        public static string VERSAO_1 = "v1.0/";
        public static string VERSAO_2 = "v2.0/";
        public static string VERSAO_3 = "v3.0/";
        public static string GrantType = "authorization_code";
        /// <summary>
        /// Returns one of two fixed credential values depending on ConnectionIfoodCore.ModoDebug.
        /// It is separate from the ClientId property stored on that singleton.
        /// </summary>
        public static string ClientId {
            get {
                return ConnectionIfoodCore.get.ModoDebug ? "DEBUG_CLIENT_ID_PLACEHOLDER" : "CLIENT_ID_PLACEHOLDER";
            }
        }
        /// <summary>
        /// Picks its value by ModoDebug in the same way as ClientId.
        /// </summary>
        public static string ClientSecret {
            get {
                return ConnectionIfoodCore.get.ModoDebug ? "DEBUG_CLIENT_SECRET_PLACEHOLDER" : "CLIENT_SECRET_PLACEHOLDER";
            }
        }
        /// <summary>
        /// Only makeRequest applies this limit; requestGetList leaves the HttpClient default
        /// timeout in place.
        /// </summary>
        public TimeSpan TIMEOUT = TimeSpan.FromSeconds(30);

        /// <summary>
        /// A response counts as success only when it is a 2xx code and is also in this list. Any
        /// other 2xx code falls through to the error branches of makeRequest and requestGetList.
        /// </summary>
        public List<int> listSuccessStatusCode = new List<int>
        {
            STATUS_CODE.OK.toInt(),
            STATUS_CODE.CREATE.toInt(),
            STATUS_CODE.ACCEPTED.toInt(),
            STATUS_CODE.NoContent.toInt()
        };

        public API() {

        }

        /// <summary>
        /// Builds a new client for each request. The caller disposes it, and disposing the client
        /// also disposes the handler created here.
        /// </summary>
        public HttpClient createHttpClient(CONTENT_TYPE contentType = CONTENT_TYPE.APPLICATION_JSON) {

            // This setting is process-wide and is assigned on every call, so it affects all
            // connections in the process, not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The handler decompresses gzip and deflate bodies, so ReadAsStringAsync returns plain
            // text.
            HttpClientHandler handler = new HttpClientHandler() {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
            };

            HttpClient httpClient = new HttpClient(handler);
            // The enum's description text is used as the Accept media type.
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(contentType.toStringDescription()));

            // If the token is missing, expired or within a minute of expiry, the header is still
            // sent with the Bearer scheme and an empty parameter.
            if (ConnectionIfoodCore.get.isValidToken)
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", ConnectionIfoodCore.get.accessToken);
            else
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", string.Empty);

            return httpClient;
        }

        /// <summary>
        /// Sends the request synchronously by blocking on each task's Result, then maps the status
        /// code to a typed result or an exception. The client is disposed when the method returns,
        /// so no connection setup is shared between calls.
        /// </summary>
        private T makeRequest<T>(HttpMethod method, HttpContent content, StringBuilder requestUri) where T : BaseResponse, new() {

            using (HttpClient httpClient = this.createHttpClient(CONTENT_TYPE.APPLICATION_JSON)) {

                httpClient.Timeout = this.TIMEOUT;

                HttpResponseMessage response;

                // POST and PUT use the shortcut methods. GET and DELETE go through SendAsync with
                // an explicit HttpRequestMessage so that a body can still be attached. Any other
                // method, including the PATCH built by requestPatch, is sent with PatchAsync.
                if (method.Equals(HttpMethod.Post))
                    response = httpClient.PostAsync(requestUri.ToString(), content).Result;
                else if (method.Equals(HttpMethod.Put))
                    response = httpClient.PutAsync(requestUri.ToString(), content).Result;
                else if (method.Equals(HttpMethod.Get))
                    response = httpClient.SendAsync(new HttpRequestMessage(method, requestUri.ToString()) { Content = content }).Result;
                else if (method.Equals(HttpMethod.Delete))
                    response = httpClient.SendAsync(new HttpRequestMessage(method, requestUri.ToString()) { Content = content }).Result;
                else
                    response = httpClient.PatchAsync(requestUri.ToString(), content).Result;

                using (response) {

                    int statusCode = response.StatusCode.toInt();

                    // The body is read before the status check so it can be logged and parsed on
                    // both the success and error paths.
                    string responseBody = response.Content.ReadAsStringAsync().Result;

                    ToolIfood.saveLogRequest(requestUri.ToString(), responseBody);

                    // Example: a 200 returns the parsed T. A 409 or 500 throws ExceptionFP
                    // carrying only the status number and reason phrase. A 400 throws
                    // APIRequestException carrying the error body parsed as ErrorResponse.
                    if (response.IsSuccessStatusCode && this.listSuccessStatusCode.Contains(response.StatusCode.toInt()))
                        return this.getResponse<T>(responseBody);
                    else if (response.StatusCode.Equals(HttpStatusCode.Conflict) || response.StatusCode.Equals(HttpStatusCode.InternalServerError))
                        throw new ExceptionFP(string.Format("HttpResponse:{0} - {1}", response.StatusCode.toInt(), response.ReasonPhrase));
                    else
                        throw new APIRequestException(statusCode, this.getResponse<ErrorResponse>(responseBody));
                }
            }
        }

        /// <summary>
        /// When request is given, it is serialized as UTF-8 JSON (null members included) and sent
        /// as the GET body. Without it, content stays null and no body is sent.
        /// </summary>
        public T requestGet<T, K>(StringBuilder requestUri, K request = null) where T : BaseResponse, new() where K : ModelBaseIfood, new() {
            try {
                HttpContent content = null;

                if (request != null) {
                    string jsonRequest = JsonConvert.SerializeObject(request);
                    content = new StringContent(jsonRequest, Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());
                }

                return this.makeRequest<T>(HttpMethod.Get, content, requestUri);
            } catch (Exception) {
                // Rethrows the caught exception unchanged, keeping its original stack trace; the
                // other request methods use the same pattern.
                throw;
            }
        }

        /// <summary>
        /// Expects a JSON array and returns it as a list. Unlike makeRequest, it returns an empty
        /// list on 404, throws a plain Exception with a fixed support message on 500, has no
        /// special case for 409, and does not apply TIMEOUT.
        /// </summary>
        protected List<T> requestGetList<T>(StringBuilder requestUri) where T : BaseResponse, new() {
            try {
                using (HttpClient httpClient = this.createHttpClient(CONTENT_TYPE.APPLICATION_JSON))
                using (HttpResponseMessage response = httpClient.GetAsync(requestUri.ToString()).Result) {
                    string responseBody = response.Content.ReadAsStringAsync().Result;

                    ToolIfood.saveLogRequest(requestUri.ToString(), responseBody);

                    if (response.IsSuccessStatusCode && this.listSuccessStatusCode.Contains(response.StatusCode.toInt()))
                        return this.getResponseList<T>(responseBody);
                    else if (response.StatusCode.Equals(HttpStatusCode.NotFound))
                        return new List<T>();
                    else if (response.StatusCode.Equals(HttpStatusCode.InternalServerError))
                        throw new Exception("Ocorreu um erro durante a requisição. Entre em contato com o suporte do IFood ou tente novamente mais tarde.");
                    else
                        throw new APIRequestException(response.StatusCode.toInt(), this.getResponse<ErrorResponse>(responseBody));
                }
            } catch (Exception) {
                throw;
            }
        }

        public T requestPost<T, K>(StringBuilder requestUri, K request = null, MultipartFormDataContent multiPartContent = null) where T : BaseResponse, new() where K : ModelBaseIfood, new() {
            try {
                // Starts from an empty UTF-8 JSON body so the POST always carries a content type.
                HttpContent content = new StringContent("", Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());

                if (request != null) {
                    // Null-valued members are left out of the JSON here, unlike in requestGet,
                    // requestPut and requestPatch.
                    string jsonRequest = JsonConvert.SerializeObject(request, new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    });
                    content = new StringContent(jsonRequest, Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());
                }

                // If a multipart content is supplied, it takes precedence and is sent instead of
                // the JSON body.
                return this.makeRequest<T>(HttpMethod.Post, multiPartContent == null ? content : multiPartContent, requestUri);
            } catch (Exception) {
                throw;
            }
        }


        /// <summary>
        /// typeRequest chooses the body encoding. The empty form-urlencoded default is what gets
        /// sent when request is null or when typeRequest matches none of the three branches.
        /// </summary>
        public T requestPost<T, K>(StringBuilder requestUri, CONTENT_TYPE typeRequest, K request = null) where T : BaseResponse, new() where K : ModelBaseIfood, new() {
            try {
                HttpContent content = new StringContent("", Encoding.UTF8, CONTENT_TYPE.AplicationUrlEncoded.toStringDescription());

                if (request != null) {
                    if (typeRequest.Equals(CONTENT_TYPE.APPLICATION_JSON)) {
                        string jsonRequest = JsonConvert.SerializeObject(request);
                        // Passing a null encoding and then clearing CharSet leaves the
                        // Content-Type with the JSON media type and no charset parameter. Null
                        // members are serialized here.
                        content = new StringContent(jsonRequest, null, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());
                        content.Headers.ContentType.CharSet = null;
                    } else if (typeRequest.Equals(CONTENT_TYPE.AplicationUrlEncoded)) {
                        // Flattens the model into string pairs with ToKeyValue;
                        // FormUrlEncodedContent sends them as an application/x-www-form-urlencoded
                        // body.
                        IDictionary<string, string> keyValues = request.ToKeyValue();
                        content = new FormUrlEncodedContent(keyValues);
                    } else if (typeRequest.Equals(CONTENT_TYPE.MULTIPART_FORM_DATA)) {
                        // Each key/value pair becomes one multipart form field named by its key.
                        content = this.getMultiPartContent(request.ToKeyValue());
                    }
                }

                return this.makeRequest<T>(HttpMethod.Post, content, requestUri);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Sends the whole list as one JSON array. Without a list, the body is an empty
        /// StringContent, whose default media type is text/plain.
        /// </summary>
        public T requestPostList<T, K>(StringBuilder requestUri, List<K> request = null) where T : BaseResponse, new() where K : ModelBaseIfood, new() {
            try {
                HttpContent content = new StringContent("");

                if (request != null) {
                    string jsonRequest = JsonConvert.SerializeObject(request);
                    content = new StringContent(jsonRequest, Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());
                }

                return this.makeRequest<T>(HttpMethod.Post, content, requestUri);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Follows the same body rules as the first requestPost overload, with two differences:
        /// null members are serialized rather than omitted, and the empty default body is a plain
        /// StringContent.
        /// </summary>
        public T requestPut<T, K>(StringBuilder requestUri, K request = null, MultipartFormDataContent multiPartContent = null) where T : BaseResponse, new() where K : ModelBaseIfood, new() {
            try {

                HttpContent content = new StringContent("");

                if (request != null) {
                    string jsonRequest = JsonConvert.SerializeObject(request);
                    content = new StringContent(jsonRequest, Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());
                }
                return this.makeRequest<T>(HttpMethod.Put, multiPartContent == null ? content : multiPartContent, requestUri);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Handles the body exactly as requestPut does. The custom PATCH method reaches the final
        /// branch of makeRequest.
        /// </summary>
        public T requestPatch<T, K>(StringBuilder requestUri, K request = null, MultipartFormDataContent multiPartContent = null) where T : BaseResponse, new() where K : ModelBaseIfood, new() {
            try {

                HttpContent content = new StringContent("");

                if (request != null) {
                    string jsonRequest = JsonConvert.SerializeObject(request);
                    content = new StringContent(jsonRequest, Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());
                }
                return this.makeRequest<T>(new HttpMethod("PATCH"), multiPartContent == null ? content : multiPartContent, requestUri);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The body stays null unless a list is supplied. For form and multipart encodings, the
        /// pairs of all items are concatenated in list order, so a key that appears in two items is
        /// sent twice. An unmatched typeRequest also leaves the body null.
        /// </summary>
        public T requestDelete<T, K>(StringBuilder requestUri, CONTENT_TYPE typeRequest, List<K> request = null) where T : BaseResponse, new() where K : ModelBaseIfood, new() {
            try {
                HttpContent content = null;

                if (request != null) {
                    if (typeRequest.Equals(CONTENT_TYPE.APPLICATION_JSON)) {
                        string jsonRequest = JsonConvert.SerializeObject(request);
                        content = new StringContent(jsonRequest, Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription());
                    } else if (typeRequest.Equals(CONTENT_TYPE.AplicationUrlEncoded)) {
                        var keyValues = request.SelectMany(item => item.ToKeyValue());
                        content = new FormUrlEncodedContent(keyValues);
                    } else if (typeRequest.Equals(CONTENT_TYPE.MULTIPART_FORM_DATA)) {
                        content = this.getMultiPartContent(request.SelectMany(item => item.ToKeyValue()));
                    }
                }
                return this.makeRequest<T>(HttpMethod.Delete, content, requestUri);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Both parsing helpers delegate to ModelBaseIfood, so they use its camel-case resolver and
        /// ignore type-name metadata.
        /// </summary>
        private T getResponse<T>(string responseBody) => ModelBaseIfood.FromJson<T>(responseBody);

        private List<T> getResponseList<T>(string responseBody) => ModelBaseIfood.ListFromJson<T>(responseBody);

        /// <summary>
        /// Adds each pair as a StringContent part named by its key, in the order the pairs are
        /// enumerated.
        /// </summary>
        private MultipartFormDataContent getMultiPartContent(IEnumerable<KeyValuePair<string, string>> keyValues) {
            MultipartFormDataContent multiPartContent = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> keyValue in keyValues)
                multiPartContent.Add(new StringContent(keyValue.Value), keyValue.Key);
            return multiPartContent;
        }
        
        /// <summary>
        /// Delegates URI building for the given request type and entity to
        /// ProviderFactory.makeFactory, which receives the same StringBuilder.
        /// </summary>
        protected void addRequestParameters(StringBuilder requestUri, REQUEST_TYPE requestType, ModelBaseIfood entity) {
            
            ApiIfood.Providers.ProviderFactory.makeFactory(requestUri, requestType, entity);
        }

        /// <summary>
        /// Always prefixes a slash, so "orders" plus "abc" becomes "orders/abc". The value is
        /// appended exactly as given.
        /// </summary>
        public static void addUriPathParameter(StringBuilder requestUri, string value) => requestUri.Append("/" + value);
        /// <summary>
        /// The first parameter is introduced with ? and any later one with &amp;. Example: "orders"
        /// plus ("a","1") gives "orders?a=1", and then ("b","2") gives "orders?a=1&amp;b=2". Names
        /// and values are appended exactly as given, with no escaping.
        /// </summary>
        public static void addUriQueryParameter(StringBuilder requestUri, string parameter, string value) => requestUri.Append((requestUri.ToString().Contains("?") ? "&" : "?") + parameter + "=" + value);

    }
}
