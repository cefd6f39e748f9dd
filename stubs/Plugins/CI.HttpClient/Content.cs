// Stand-in of the CI.HttpClient plug-in (an asynchronous HTTP client): the request contents, a string and
// a multipart form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CI.HttpClient
{
    public class StringContent : IHttpContent
    {
        readonly byte[] m_Bytes;
        readonly string m_MediaType;

        public StringContent(string content, string mediaType = "text/plain")
        {
            m_Bytes = Encoding.UTF8.GetBytes(content);
            m_MediaType = mediaType;
        }

        public ContentReadAction ContentReadAction { get { return ContentReadAction.ByteArray; } }
        public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();
        public long GetContentLength() { return m_Bytes.Length; }
        public string GetContentType() { return m_MediaType + "; charset=utf-8"; }
        public byte[] ReadAsByteArray() { return m_Bytes; }
        public Stream ReadAsStream() { return new MemoryStream(m_Bytes); }
    }

    /// <summary>multipart/form-data: each part with its Content-Disposition (name and file name) and type.</summary>
    public class MultipartFormDataContent : IHttpContent
    {
        readonly string m_Boundary = Guid.NewGuid().ToString("N");
        readonly List<IHttpContent> m_Parts = new List<IHttpContent>();

        public void Add(IHttpContent content, string name, string fileName = null)
        {
            content.Headers["Content-Disposition"] = "form-data; name=\"" + name + "\"" + (fileName == null ? "" : "; filename=\"" + fileName + "\"");
            m_Parts.Add(content);
        }

        public ContentReadAction ContentReadAction { get { return ContentReadAction.Multi; } }
        public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();
        public long GetContentLength() { return ReadAsByteArray().Length; }
        public string GetContentType() { return "multipart/form-data; boundary=" + m_Boundary; }

        public byte[] ReadAsByteArray()
        {
            var body = new MemoryStream();
            foreach (IHttpContent part in m_Parts)
            {
                var head = new StringBuilder("--" + m_Boundary + "\r\n");
                foreach (var header in part.Headers) head.Append(header.Key + ": " + header.Value + "\r\n");
                head.Append("Content-Type: " + part.GetContentType() + "\r\n\r\n");
                Write(body, head.ToString());
                byte[] bytes = part.ReadAsByteArray();
                body.Write(bytes, 0, bytes.Length);
                Write(body, "\r\n");
            }
            Write(body, "--" + m_Boundary + "--\r\n");
            return body.ToArray();
        }

        public Stream ReadAsStream() { return new MemoryStream(ReadAsByteArray()); }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
