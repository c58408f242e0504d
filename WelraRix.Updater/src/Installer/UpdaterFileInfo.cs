using System;
using System.IO;
using System.Text.RegularExpressions;

namespace WelraRix.Installer
{
    /// <summary>
    /// The kinds of update file the site offers. The versions tab shows the name; the logon form
    /// picks the newest Major or Hotfix, and a Test release only by its unlock key.
    /// </summary>
    public enum UpdaterFileType
    {
        Major,
        Hotfix,
        Test
    }

    /// <summary>
    /// One update zip as the update site or folder lists it. Everything but the size, date and
    /// source is read from the file name, e.g. "WelraRix_5.60.12_Hotfix.zip": the first
    /// "major.minor.revision" in the name is the version, and the word Major, Hotfix or Test gives
    /// the type (Major when none is named).
    /// </summary>
    public class UpdaterFileInfo
    {
        private static readonly Regex _fileNamePattern = new Regex(@"^(?<name>.*?)(?<!\d)(?<major>\d{1,6})\.(?<minor>\d{1,6})\.(?<revision>\d{1,6})(?!\d)(?<rest>.*)\.zip$", RegexOptions.IgnoreCase);

        public string FileName { get; set; }
        public string VersionString { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Revision { get; set; }
        public UpdaterFileType UpdaterFileType { get; set; }
        public string UnlockCode { get; set; }
        public long Size { get; set; }
        public string DateTimeString { get; set; }
        public string FileSource { get; set; }
        public bool IsCopyLocal { get; set; }
        public bool CurrentVersion { get; set; }

        public int VersionNumber
        {
            get { return VersionStringToInt(this.VersionString); }
        }

        /// <summary>
        /// "5.50.55" gives 5050055: major, minor and revision take three decimal places each below
        /// the major, so the numbers order as the versions do. Text that is not a version gives 0.
        /// </summary>
        public static int VersionStringToInt(string versionString)
        {
            if (string.IsNullOrWhiteSpace(versionString))
            {
                return 0;
            }

            string[] parts = versionString.Trim().Split('.');
            int result = 0;
            for (int i = 0; i < 3; i++)
            {
                int part = 0;
                if (i < parts.Length && !int.TryParse(parts[i], out part))
                {
                    return 0;
                }
                result = result * 1000 + part;
            }
            return result;
        }

        /// <summary>
        /// Returns null when the name is no update zip, that is when it holds no version or does not
        /// end in .zip.
        /// </summary>
        internal static UpdaterFileInfo FromFileName(string fileName)
        {
            fileName = Path.GetFileName(fileName ?? "");
            Match match = _fileNamePattern.Match(fileName);
            if (!match.Success)
            {
                return null;
            }

            UpdaterFileType fileType = UpdaterFileType.Major;
            string words = match.Groups["name"].Value + match.Groups["rest"].Value;
            foreach (UpdaterFileType type in Enum.GetValues(typeof(UpdaterFileType)))
            {
                if (words.IndexOf(type.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    fileType = type;
                }
            }

            UpdaterFileInfo fileInfo = new UpdaterFileInfo()
            {
                FileName = fileName,
                Major = int.Parse(match.Groups["major"].Value),
                Minor = int.Parse(match.Groups["minor"].Value),
                Revision = int.Parse(match.Groups["revision"].Value),
                UpdaterFileType = fileType
            };
            fileInfo.VersionString = fileInfo.Major + "." + fileInfo.Minor + "." + fileInfo.Revision;
            return fileInfo;
        }
    }
}
