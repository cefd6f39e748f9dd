// Stand-in of the CI.HttpClient plug-in (an asynchronous HTTP client): real HTTP through System.Net.Http
// on a worker task, with every callback delivered on the frame loop.
using System;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using CI.HttpClient.Core;
using UnityEngine;
using Net = System.Net.Http;

namespace CI.HttpClient
{
    public class HttpClient
    {
        internal const int BlockSize = 8192;
        internal static readonly IDispatcher Dispatcher = new FrameDispatcher();

        /// <summary>Milliseconds a request may take.</summary>
        public int Timeout { get; set; } = 100000;
        /// <summary>Client certificates offered to https servers.</summary>
        public X509CertificateCollection Certificates { get; set; }

        /// <summary>
        /// With AllResponseContent one message at the end; with StreamResponseContent also a message per block
        /// read while the length is known. The last message is at 100% and holds the whole content.
        /// </summary>
        public void GetByteArray(Uri uri, HttpCompletionOption completionOption, Action<HttpResponseMessage<byte[]>> responseCallback)
        {
            Send(new Net.HttpRequestMessage(Net.HttpMethod.Get, uri), completionOption, responseCallback);
        }

        /// <summary>The upload status callback gets the percentage of the content sent after each block.</summary>
        public void Post(Uri uri, IHttpContent content, HttpCompletionOption completionOption, Action<HttpResponseMessage<byte[]>> responseCallback, Action<UploadStatusMessage> uploadStatusCallback)
        {
            var request = new Net.HttpRequestMessage(Net.HttpMethod.Post, uri) { Content = new UploadContent(content, uploadStatusCallback) };
            Send(request, completionOption, responseCallback);
        }

        void Send(Net.HttpRequestMessage request, HttpCompletionOption completionOption, Action<HttpResponseMessage<byte[]>> callback)
        {
            var handler = new Net.HttpClientHandler();
            if (Certificates != null) handler.ClientCertificates.AddRange(Certificates);
            var client = new Net.HttpClient(handler) { Timeout = TimeSpan.FromMilliseconds(Timeout) };
            Task.Run(async () =>
            {
                try
                {
                    using (client)
                    using (request)
                    using (Net.HttpResponseMessage response = await client.SendAsync(request, Net.HttpCompletionOption.ResponseHeadersRead))
                    {
                        long length = response.Content.Headers.ContentLength ?? 0;
                        var data = new MemoryStream();
                        Stream stream = await response.Content.ReadAsStreamAsync();
                        byte[] block = new byte[BlockSize];
                        int n;
                        while ((n = await stream.ReadAsync(block, 0, block.Length)) > 0)
                        {
                            data.Write(block, 0, n);
                            if (completionOption == HttpCompletionOption.StreamResponseContent && data.Length < length)
                                Deliver(callback, Message(response, null, (int)(data.Length * 100 / length)));
                        }
                        Deliver(callback, Message(response, data.ToArray(), 100));
                    }
                }
                catch (Exception e)
                {
                    Deliver(callback, new HttpResponseMessage<byte[]> { Exception = e });
                }
            });
        }

        static HttpResponseMessage<byte[]> Message(Net.HttpResponseMessage response, byte[] data, int percentage)
        {
            return new HttpResponseMessage<byte[]>
            {
                StatusCode = response.StatusCode, ReasonPhrase = response.ReasonPhrase, Data = data, PercentageComplete = percentage
            };
        }

        internal static void Deliver<T>(Action<T> callback, T message)
        {
            if (callback != null) Dispatcher.Enqueue(() => callback(message));
        }

        class FrameDispatcher : IDispatcher
        {
            public void Enqueue(Action action) { Engine.RunOnMainThread(action); }
        }

        /// <summary>The request body, written block by block with the upload status after each.</summary>
        class UploadContent : Net.HttpContent
        {
            readonly byte[] m_Bytes;
            readonly Action<UploadStatusMessage> m_Status;

            public UploadContent(IHttpContent content, Action<UploadStatusMessage> status)
            {
                m_Bytes = content.ReadAsByteArray();
                m_Status = status;
                Headers.ContentType = MediaTypeHeaderValue.Parse(content.GetContentType());
                foreach (var header in content.Headers) Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                for (int sent = 0; sent < m_Bytes.Length;)
                {
                    int n = Math.Min(BlockSize, m_Bytes.Length - sent);
                    await stream.WriteAsync(m_Bytes, sent, n);
                    sent += n;
                    Deliver(m_Status, new UploadStatusMessage { PercentageComplete = (int)((long)sent * 100 / m_Bytes.Length) });
                }
            }

            protected override bool TryComputeLength(out long length)
            {
                length = m_Bytes.Length;
                return true;
            }
        }
    }

    /// <summary>A response, or the exception that stopped the request (then StatusCode is 0).</summary>
    public class HttpResponseMessage<T>
    {
        public HttpStatusCode StatusCode { get; internal set; }
        public string ReasonPhrase { get; internal set; }
        public Exception Exception { get; internal set; }
        public T Data { get; internal set; }
        public int PercentageComplete { get; internal set; }
        public bool IsSuccessStatusCode { get { return (int)StatusCode >= 200 && (int)StatusCode <= 299; } }
    }

    public class UploadStatusMessage
    {
        public int PercentageComplete { get; internal set; }
    }
}
