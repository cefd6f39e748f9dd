using System.Collections.Generic;
using System.IO;

namespace CI.HttpClient
{
    /// <summary>
    /// Type of content to read from the HTTP response
    /// </summary>
    public interface IHttpContent
    {
        /// <summary>
        /// Content read action.
        /// </summary>
        /// <value>The content read action.</value>
        ContentReadAction ContentReadAction { get; }

        /// <summary>
        /// Gets the headers of the content
        /// </summary>
        IDictionary<string, string> Headers { get; }

        /// <summary>
        /// Gets the length of the content in bytes
        /// </summary>
        /// <returns>The length of the content in bytes, or 0 if there is no content</returns>
        long GetContentLength();

        /// <summary>
        /// Gets the MIME type of the content
        /// </summary>
        /// <returns>The MIME type of the content</returns>
        string GetContentType();

        /// <summary>
        /// Reads the content as a byte array
        /// </summary>
        /// <returns>The content as a byte array</returns>
        byte[] ReadAsByteArray();

        /// <summary>
        /// Reads the content as a stream
        /// </summary>
        /// <returns>The contetn as a stream</returns>
        Stream ReadAsStream();
    }
}
