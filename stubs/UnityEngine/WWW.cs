// Stand-in of the Unity engine (no Unity here): WWW, a download of a file:// or http(s) URL, done on a
// worker thread and waited for by a coroutine.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        readonly Task m_Task;
        byte[] m_Bytes;
        string m_Error;

        public WWW(string url)
        {
            this.url = url;
            m_Task = Task.Run(async () =>
            {
                try
                {
                    if (url.StartsWith("file://")) { m_Bytes = File.ReadAllBytes(new Uri(url).LocalPath); return; }
                    using (HttpResponseMessage r = await s_Client.GetAsync(url))
                    {
                        m_Bytes = await r.Content.ReadAsByteArrayAsync();
                        if (!r.IsSuccessStatusCode) m_Error = (int)r.StatusCode + " " + r.ReasonPhrase;
                    }
                }
                catch (Exception e) { m_Error = e.Message; m_Bytes = new byte[0]; }
            });
        }

        public string url { get; private set; }
        public bool isDone { get { return m_Task.IsCompleted; } }
        /// <summary>
        /// Progress jumps from 0 straight to 1 when the task ends in this stub, unlike Unity, whose
        /// WWW reports fractional progress during a download.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? m_Error : null; } }
        public byte[] bytes { get { return isDone ? m_Bytes : new byte[0]; } }
        public string text { get { return isDone && m_Bytes != null ? Encoding.UTF8.GetString(m_Bytes) : string.Empty; } }
        public override bool keepWaiting { get { return !isDone; } }
        public void Dispose() { }
    }
}
