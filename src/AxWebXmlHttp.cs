/*
 * Sends an object as a JSON POST and wraps the parsed JSON reply for reading by property name.
 * Request never throws: any failure, including a timeout or a reply that isn't JSON, comes back
 * with Ex set and Result null. WebXValue reads properties, nested values and arrays of that reply
 * and renders values as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obsalin
{
    /// <summary>Posts JSON to the suite's server.</summary>
    public class AxWebXmlHttp
    {
        public static AxWebXmlHttp Default { get; } = new AxWebXmlHttp();

        /// <summary>
        /// One client shared by every request made through Default; each request times out after 30
        /// s.
        /// </summary>
        readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>The server's JSON answer, or the error in Ex when the request failed.</summary>
        public async Task<WebXResponse> Request(string url, object body)
        {
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                using (var response = await Client.PostAsync(url, content))
                {
                    var text = await response.Content.ReadAsStringAsync();
                    // The status code isn't checked, so an error reply with a JSON body is
                    // returned as a Result.
                    return new WebXResponse { Result = new WebXValue(JToken.Parse(text)) };
                }
            }
            catch (Exception ex)
            {
                return new WebXResponse { Ex = ex.Message };
            }
        }
    }

    public class WebXResponse
    {
        public string Ex { get; set; }
        public WebXValue Result { get; set; }
    }

    /// <summary>A value of the server's JSON answer.</summary>
    public class WebXValue
    {
        readonly JToken Token;

        public WebXValue(JToken token)
        {
            Token = token;
        }

        public bool IsObject => Token is JObject;

        public bool HasProperty(string name) => Token is JObject obj && obj.ContainsKey(name);

        public WebXValue GetProperty(string name) => new WebXValue(Token[name]);

        /// <summary>The property's value as text ("" when it is missing).</summary>
        public string GetJsValue(string name)
        {
            var value = Token is JObject ? Token[name] : null;
            return value == null || value.Type == JTokenType.Null ? "" : new WebXValue(value).ToString();
        }

        public IEnumerable<WebXValue> EnumerateArray() => Token.Children().Select(x => new WebXValue(x));

        /// <summary>
        /// Strings come back without quotes, other values as compact JSON, e.g. the number 5 as "5"
        /// and an object as {"a":1}.
        /// </summary>
        public override string ToString() => Token.Type == JTokenType.String ? (string)Token : Token.ToString(Formatting.None);
    }
}
