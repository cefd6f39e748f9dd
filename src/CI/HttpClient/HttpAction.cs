namespace CI.HttpClient
{
	/// <summary>
	/// Http actions.
	/// </summary>
	public enum HttpAction
	{
		/// <summary>
		/// The delete.
		/// </summary>
		Delete,

		/// <summary>
		/// The get.
		/// </summary>
		Get,

		/// <summary>
		/// The patch.
		/// </summary>
		Patch,

		/// <summary>
		/// The post.
		/// </summary>
		Post,

		/// <summary>
		/// The put.
		/// </summary>
		Put
	}
}
