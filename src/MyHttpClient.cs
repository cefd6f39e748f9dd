/*
 * Wraps CI.HttpClient requests (GET, POST, file upload and download) so that each one reports to a
 * callback with a message string that is empty on success. Every request builds a fresh HttpClient
 * and passes its URL through CheckHttpsUrl. For https URLs, that method installs a process-wide
 * certificate check. When the URL also contains a name added by AddHttpsName, it attaches a
 * certificate loaded once from X509.cer and cached in a static collection. Get and Post build one
 * failure message by trying, in order, the error field of a JSON body on status 500, the
 * exception, the reason phrase, the raw body and a fixed fallback text.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using UnityEngine;
using CI.HttpClient;
using System.IO;
using LuaFramework;
using System;
using LitJson;
using System.Text;

public static class MyHttpClient
{
    /// <summary>
    /// Shape of a JSON error body with an "error" key; if the key is absent the field stays empty
    /// and the later checks in Get or Post fill errMsg instead.
    /// </summary>
    class MyError
    {
        public string error = string.Empty;
    }
    /// <summary>
    /// Name fragments matched by substring in CheckHttpsUrl; a duplicate entry changes nothing,
    /// because the search stops at the first match.
    /// </summary>
    private static List<string> httpsArr =new List<string>();
    /// <summary>
    /// Loaded on first need by SetCertificates and then handed to every later client that matches.
    /// </summary>
    private static X509CertificateCollection certificates =null;
    private static RemoteCertificateValidationCallback certificateValidationCallback;
    public static void AddHttpsName(string name)
    {
        httpsArr.Add(name);
    }
    private static void CheckHttpsUrl(string url,HttpClient client)
    {
        bool useCertificates = false;
        if (url.StartsWith("https"))
        {
            // Replaces the ServicePointManager callback on each https request, so it applies to
            // all later .NET requests in the process. It accepts a server certificate only when
            // SslPolicyErrors is None.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
             {
                 return errors == SslPolicyErrors.None;
             };
            foreach (string name in httpsArr)
            {
                if (url.Contains(name))
                {
                    useCertificates = true;
                    break;
                }
            }
        }
        if (useCertificates)
        {
            SetCertificates(client);
        }

    }
    private static void SetCertificates(HttpClient client)
    {
        // The file is read only on the first matching request; after that, the cached collection
        // goes to each client.
        if (certificates == null)
        {
            certificates = new X509CertificateCollection();
            var path = AppConst.PersistentDataPath + "/X509.cer";
            // In develop mode the file comes from StreamingAssets instead of the persistent data
            // folder.
            if(AppConst.DevelopMode)
            {
                path = Application.streamingAssetsPath + "/X509.cer";
            }
            var cert = new X509Certificate(path);
            certificates.Add(cert);
        }
        client.Certificates = certificates;
    }
    /// <summary>
    /// FileMode.Open needs an existing file and throws otherwise; the caller owns the returned
    /// stream and must dispose it.
    /// </summary>
    public static FileStream GetFileStream(string filePath)
    {
        return new FileStream(filePath, FileMode.Open);
    }

    /// <summary>
    /// The handler gets (error, percent). Progress calls pass the upload percent with an empty
    /// error, and a failed response passes the error with 0. A successful response makes no call.
    /// </summary>
    public static void UploadFile(string url, MultipartFormDataContent content, Action<string, int> hander)
    {
        HttpClient client = new HttpClient();
        CheckHttpsUrl(url, client);
        // Captured by both callbacks, so any progress call made after a failure carries the
        // failure message too.
        string errMsg = string.Empty;
        client.Post(new System.Uri(url),content,HttpCompletionOption.AllResponseContent, (HttpResponseMessage<byte[]> resp) =>
        {
            if (resp.IsSuccessStatusCode == false)
            {
                if (resp.Exception != null)
                {
                    errMsg = resp.Exception.Message;
                }
                if (errMsg.Length == 0 && resp.ReasonPhrase != null)
                {
                    errMsg = resp.ReasonPhrase;
                }
                if (errMsg.Length == 0)
                {
                    errMsg = "my unknown error";
                }
                // The upload's progress came before the response, so the failure is reported here.
                if (hander != null)
                {
                    hander(errMsg, 0);
                }
            }
        }, (UploadStatusMessage upMsg) =>
        {
            if (hander != null)
            {
                hander(errMsg, upMsg.PercentageComplete);
            }
        });
    }

    /// <summary>
    /// The handler gets (error, percent, data). On failure percent stays 0, and data is passed only
    /// on a call where PercentageComplete is 100, otherwise null.
    /// </summary>
    public static void DownloadFile(string url, Action<string, int, byte[]> hander)
    {
        // A UTF-8 round trip returns a well-formed string unchanged; it does not percent-encode
        // anything.
        url = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(url));
        HttpClient client = new HttpClient();
        CheckHttpsUrl(url, client);
        client.GetByteArray(new System.Uri(url), HttpCompletionOption.StreamResponseContent, (HttpResponseMessage<byte[]> resp) =>
        {
            string errMsg = string.Empty;
            int loadProgress = 0;
            if (resp.IsSuccessStatusCode == false)
            {
                if (resp.Exception != null)
                {
                    errMsg = resp.Exception.Message;
                }
                if (errMsg.Length == 0 && resp.ReasonPhrase != null)
                {
                    errMsg = resp.ReasonPhrase;
                }
                if (errMsg.Length == 0)
                {
                    errMsg = "my unknown error";
                }
            }
            else
            {
                loadProgress = resp.PercentageComplete;
            }
            if (hander != null)
            {
                if (resp.PercentageComplete == 100)
                {
                    hander(errMsg, loadProgress, resp.Data);
                }
                else
                {
                    hander(errMsg, loadProgress, null);
                }
            }
        });
    }
    /// <summary>
    /// The handler gets (error, body). On success, body is the UTF-8 response text. On failure,
    /// body is "{}" unless a 500 response carried a body, which is then passed as body as well.
    /// </summary>
    public static void Get(string url, Action<string, string> hander)
    {
        url = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(url));
        HttpClient client = new HttpClient();
        CheckHttpsUrl(url, client);
        client.GetByteArray(new System.Uri(url), HttpCompletionOption.AllResponseContent, (HttpResponseMessage<byte[]> resp) =>
        {
            string errMsg = string.Empty;
            string retString = "{}";
            if (resp.IsSuccessStatusCode == false)
            {
                // Example: status 500 with body {"error":"bad id"} gives errMsg "bad id", and that
                // raw body becomes retString.
                if (errMsg.Length == 0 && (int)resp.StatusCode == 500 && resp.Data != null )
                {
                    retString = System.Text.Encoding.UTF8.GetString(resp.Data);
                    MyError myError = null;
                    try
                    {
                        myError = JsonMapper.ToObject<MyError>(retString);
                    }
                    catch (JsonException)
                    {
                        // A body that is no JSON, such as an HTML error page, leaves errMsg to the checks below.
                    }
                    if (myError != null)
                    {
                        errMsg = myError.error;
                    }
                }
                // The checks run in order and each one applies only while errMsg is still empty,
                // so the first source that yields text wins.
                if (errMsg.Length == 0 && resp.Exception != null)
                {
                    errMsg = resp.Exception.Message;
                }
                if (errMsg.Length == 0 && resp.ReasonPhrase != null)
                {
                    errMsg = resp.ReasonPhrase;
                }
                // Reached for a failure other than 500 that has a body, or for a 500 whose JSON
                // had no usable error text.
                if (errMsg.Length == 0 && resp.Data != null)
                {
                    errMsg = System.Text.Encoding.UTF8.GetString(resp.Data);
                }
                if (errMsg.Length == 0)
                {
                    errMsg = "my unknown error";
                }
            }
            else
            {
                retString = System.Text.Encoding.UTF8.GetString(resp.Data);
            }
            if (hander != null)
            {
                hander(errMsg, retString);
            }
        });
    }

    /// <summary>
    /// Uses 100000 as client.Timeout for callers that give no timeout.
    /// </summary>
    public static void Post(string url, StringContent content, Action<string, string> hander)
    {
        int timeOut = 100000;
        Post(url, content, timeOut,  hander);
    }
    /// <summary>
    /// Reports the same (error, body) results as Get, but sends content as a POST with the given
    /// timeout and passes no upload progress callback.
    /// </summary>
    public static void Post(string url, StringContent content, int timeOut, Action<string, string> hander)
    {
        url = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(url));
        HttpClient client = new HttpClient();
        client.Timeout = timeOut;
        CheckHttpsUrl(url, client);
        client.Post(new System.Uri(url), content, HttpCompletionOption.AllResponseContent, (HttpResponseMessage<byte[]> resp) =>
        {
            string errMsg = string.Empty;
            string retString = "{}";
            if (resp.IsSuccessStatusCode == false)
            {
                if (errMsg.Length == 0 && (int)resp.StatusCode == 500 && resp.Data != null)
                {
                    retString = System.Text.Encoding.UTF8.GetString(resp.Data);
                    MyError myError = null;
                    try
                    {
                        myError = JsonMapper.ToObject<MyError>(retString);
                    }
                    catch (JsonException)
                    {
                        // A body that is no JSON, such as an HTML error page, leaves errMsg to the checks below.
                    }
                    if (myError != null)
                    {
                        errMsg = myError.error;
                    }
                }
                if (errMsg.Length == 0 && resp.Exception != null)
                {
                    errMsg = resp.Exception.Message;
                }
                if (errMsg.Length == 0 && resp.ReasonPhrase != null)
                {
                    errMsg = resp.ReasonPhrase;
                }
                if (errMsg.Length == 0 && resp.Data != null)
                {
                    errMsg = System.Text.Encoding.UTF8.GetString(resp.Data);
                }
                if (errMsg.Length == 0)
                {
                    errMsg = "my unknown error";
                }
            }
            else
            {
                retString = System.Text.Encoding.UTF8.GetString(resp.Data);
            }
            if (hander != null)
            {
                hander(errMsg, retString);
            }
        }, null);
    }
}
