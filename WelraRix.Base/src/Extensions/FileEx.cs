/*
 * Walks upward from a start directory toward the root of the file system. It checks the start
 * directory first and returns the first directory that holds a file with the given name.
 */
using System.IO;

namespace WelraRix.Base.Extensions {
	// -------------------------------------------------------------------------------------------------------
	public static class FileEx {
		// -------------------------------------------------------------------------------------------------------
		public static bool FindFileInDirectoryTree(string startDir, string fileName, out string foundInDir) {
			foundInDir = null;
			var searchDir = startDir;
			// A start directory that does not exist ends the search at once with false. At the
			// root, GetParent returns null, which also stops the walk.
			while (Directory.Exists(searchDir)) {
				if (File.Exists(Path.Combine(searchDir, fileName))) {
					foundInDir = searchDir;
					return true;
				}
				var parent = Directory.GetParent(searchDir);
				if (parent == null)
					return false;
				searchDir = parent.FullName;
			}
			return false;
		}
		// -------------------------------------------------------------------------------------------------------
	}
	// -------------------------------------------------------------------------------------------------------
}
