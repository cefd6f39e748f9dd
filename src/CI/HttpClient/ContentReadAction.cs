namespace CI.HttpClient
{
	public enum ContentReadAction
	{
		/// <summary>
		/// Multi is 0, so it is the default when no read action is set.
		/// </summary>
		Multi,
		// ByteArray and Steam may not be necessary as the Content object is now directly readable. 
		ByteArray,
		Stream,
	}
}
