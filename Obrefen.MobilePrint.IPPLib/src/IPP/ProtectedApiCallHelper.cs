namespace Obrefen.MobilePrint.IPPLib.IPP {
  using Newtonsoft.Json;
  using System;
  using System.IO;
  using System.Linq;
  using System.Net.Http;
  using System.Net.Http.Headers;
  using System.Text;

  /// <summary>
  /// Wraps a caller-supplied HttpClient; every call blocks on .Result and reports the outcome to a
  /// callback instead of throwing on a non-success status.
  /// </summary>
  public class ProtectedApiCallHelper {
    public ProtectedApiCallHelper(HttpClient httpClient) {
      this.HttpClient = httpClient;
    }

    protected HttpClient HttpClient { get; private set; }

    public HttpResponseMessage Response;

    public void CallWebApiAndProcessResult(string webApiUrl, string accessToken, Action<string> succeedCallBack, Action<string> failCallback) {
      // With a null or empty token nothing is sent and neither callback runs.
      if (!string.IsNullOrEmpty(accessToken)) {
        var defaultRequestHeaders = this.HttpClient.DefaultRequestHeaders;
        // Adds the JSON Accept entry only once, so repeated calls do not stack duplicate Accept
        // values on the shared client.
        if (defaultRequestHeaders.Accept == null || !defaultRequestHeaders.Accept.Any((m => m.MediaType == "application/json"))) {
          this.HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }
        // Authorization is set on the shared default headers, so the token stays on every later
        // request made through this HttpClient until replaced.
        defaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", accessToken);
        var httpResponseMessage = this.HttpClient.GetAsync(webApiUrl).Result;
        var responseBody = httpResponseMessage.Content.ReadAsStringAsync().Result;
        if (httpResponseMessage.IsSuccessStatusCode) {
          succeedCallBack(responseBody);
        } else {
          failCallback(responseBody);
        }
      }
    }
    public void PostWebApiAndProcessResult(string webApiUrl, string accessToken, string body, Action<string> succeedCallBack, Action<string> failCallback, string contentType = null) {
      var defaultRequestHeaders = this.HttpClient.DefaultRequestHeaders;
      if (defaultRequestHeaders.Accept == null || !defaultRequestHeaders.Accept.Any((m => m.MediaType == "application/json"))) {
        this.HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
      }

      // An empty token leaves any Authorization set by an earlier call in place.
      if (!string.IsNullOrEmpty(accessToken)) {
        defaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", accessToken);
      }

      HttpContent content = null;

      // Without a content type the body is sent as UTF-8 JSON.
      if (string.IsNullOrEmpty(contentType)) {
        content = new StringContent(body, Encoding.UTF8, "application/json");
      } else {
        content = new StringContent(body, Encoding.UTF8, contentType);
      }

      var httpResponseMessage = this.HttpClient.PostAsync(webApiUrl, content).Result;
      var responseBody = httpResponseMessage.Content.ReadAsStringAsync().Result;
      // An empty response body is replaced by the response headers serialized as JSON, so
      // callbacks always receive some text.
      if (string.IsNullOrEmpty(responseBody)) {
        responseBody = JsonConvert.SerializeObject(httpResponseMessage.Headers.ToArray());
      }
      if (httpResponseMessage.IsSuccessStatusCode) {
        succeedCallBack(responseBody);
      } else {
        // Only failed responses are kept in Response; a later success does not clear it.
        this.Response = httpResponseMessage;
        failCallback(responseBody);
      }
    }
    public void PostWebApiAndProcessResult(string webApiUrl, string accessToken, byte[] body, Action<byte[]> succeedCallBack, Action<byte[]> failCallback, string contentType = null) {
      var defaultRequestHeaders = this.HttpClient.DefaultRequestHeaders;

      if (!string.IsNullOrEmpty(accessToken)) {
        defaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", accessToken);
      }

      HttpContent content = null;

      if (string.IsNullOrEmpty(contentType)) {
        content = new ByteArrayContent(body, 0, body.Length);
      } else {
        content = new ByteArrayContent(body, 0, body.Length);
        // The content type is set on the content headers, since it describes the body rather than
        // the request.
        content.Headers.ContentType = new MediaTypeWithQualityHeaderValue(contentType);
      }

      var httpResponseMessage = this.HttpClient.PostAsync(webApiUrl, content).Result;
      var bResult = httpResponseMessage.Content.ReadAsByteArrayAsync().Result;
      if (httpResponseMessage.IsSuccessStatusCode) {
        succeedCallBack(bResult);
      } else {
        this.Response = httpResponseMessage;
        failCallback(bResult);
      }
    }

    /// <summary>
    /// contentType is required here and is parsed without a null check.
    /// </summary>
    public void PostWebApiWithStream(string webApiUrl, string accessToken, byte[] body, Action<Stream> succeedCallBack, Action<Stream> failCallback, string contentType) {
      var defaultRequestHeaders = this.HttpClient.DefaultRequestHeaders;

      if (!string.IsNullOrEmpty(accessToken)) {
        defaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", accessToken);
      }

      HttpContent content = null;

      content = new ByteArrayContent(body, 0, body.Length);
      content.Headers.ContentType = new MediaTypeWithQualityHeaderValue(contentType);

      var httpResponseMessage = this.HttpClient.PostAsync(webApiUrl, content).Result;
      // The stream is handed over unread; the callback must consume it while the response is still
      // alive.
      var bResult = httpResponseMessage.Content.ReadAsStreamAsync().Result;
      if (httpResponseMessage.IsSuccessStatusCode) {
        succeedCallBack(bResult);
      } else {
        failCallback(bResult);
      }
    }
  }
}
