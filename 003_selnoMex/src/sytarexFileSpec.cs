/*
 * Splits a file specification into its parts: the folder, with its trailing separator so a file
 * name can be appended, and the extension, without its dot.
 */
using System.IO;

namespace selnoMex {
public static class sytarexFileSpec {

	public static string ExtractPath(string FileSpec)
	{
		string path = Path.GetDirectoryName(FileSpec);
		if (path.Length > 0 && !path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			path += Path.DirectorySeparatorChar;
		return path;
	}

	public static string ExtractExtn(string FileSpec)
	{
		return Path.GetExtension(FileSpec).TrimStart('.');
	}
}
}
