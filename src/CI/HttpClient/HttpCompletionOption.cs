namespace CI.HttpClient
{
    /// <summary>
    /// Http completion option.
    /// </summary>
    public enum HttpCompletionOption
    {
        /// <summary>
        /// The whole response content will be held in memory
        /// </summary>
        AllResponseContent = 0,

        /// <summary>
        /// The response is streamed to the client
        /// </summary>
        StreamResponseContent,
    }
}
