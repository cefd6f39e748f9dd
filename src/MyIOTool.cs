/*
 * Reads a whole text file into a string. It returns an empty string when the file is missing or
 * cannot be opened or read, logging the problem instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class MyIOTool
{
	
	//根据路径读取纯文本字符串
	public static string ReadStringByFile (string path)
	{
		StringBuilder sb = new StringBuilder ();
		try {
			if (!File.Exists (path)) {
				Debug.Log ("path dont exists ! : " + path);
				return string.Empty;
			} else {
				StreamReader sr = File.OpenText (path);
				sb.Append (sr.ReadToEnd ());
				sr.Close ();
				sr.Dispose ();
			}
		} catch (Exception e) {
			Debug.Log ("Load text fail ! message:" + e.Message);
		}

		return sb.ToString ();
	}

}
