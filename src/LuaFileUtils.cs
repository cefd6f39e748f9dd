/// <summary>
/// Callback taking a single file path string and returning nothing.
/// </summary>
public delegate void FileExecuteHandle(string filePath);
