/*
 * Downloads a URL's body as a UTF-8 string with a GET request, returning an empty string for an
 * empty URL or any failure, so callers test only for emptiness.
 */
using System;
using System.Threading.Tasks;
using System.Net;
using System.IO;

namespace PlayMarketApp.MsgListener
{
    public class InternetHelpers
    {
        public static async Task<string> GetRequestFast(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return string.Empty;
                }

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                // Wraps the Begin/End response pair into a Task; ConfigureAwait(false) lets the
                // continuation run off the caller's context.
                using (WebResponse response = await Task<WebResponse>.Factory.FromAsync(webRequest.BeginGetResponse, webRequest.EndGetResponse, null).ConfigureAwait(false))
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                {
                    return await reader.ReadToEndAsync().ConfigureAwait(false);
                }
            }
            catch
            {
            }

            return string.Empty;
        }
    }
}
