// Stand-in for NGUI's ByteReader (Tasharen): reads the text of a TextAsset line by line;
// ReadDictionary reads "key = value" lines, skipping blank lines and // comments.
using System.Collections.Generic;
using UnityEngine;

public class ByteReader
{
	readonly string[] lines;
	int next;

	public ByteReader(TextAsset asset)
	{
		lines = Split(asset == null ? "" : asset.text);
	}

	static string[] Split(string text)
	{
		if (text.Length > 0 && text[0] == '\uFEFF')
			text = text.Substring(1);
		return text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
	}

	// The next line, or null at the end.
	string ReadLine()
	{
		return next < lines.Length ? lines[next++] : null;
	}

	public Dictionary<string, string> ReadDictionary()
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		string line;
		while ((line = ReadLine()) != null)
		{
			if (line.StartsWith("//"))
				continue;
			int eq = line.IndexOf('=');
			if (eq < 0)
				continue;
			string key = line.Substring(0, eq).Trim();
			if (key.Length == 0)
				continue;
			dict[key] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
		}
		return dict;
	}
}
