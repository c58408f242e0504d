/*
 * Stores application exceptions as XML log files in the exception log folder and reads them back,
 * together with older delimited logs, for display or upload to Director. WriteErrorToFile creates
 * the files. GetErrorList, DeleteAllErrorLogs and UploadErrorsToDirector each scan the folder for
 * the two log extensions, and ReadErrorFile turns either format into a LogError. Upload sends the
 * newest files one at a time through PushErrorToDirector and deletes each accepted or unreadable
 * file. It deletes files past the cap unread, then reports the overflow. Failures in these paths
 * are swallowed, so callers get a count, a list or nothing rather than an exception.
 */
using WelraRix.App.Communication;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Director;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace WelraRix.App.Helpers
{
    public static class ErrorHelper
    {
        #region members

        /// <summary>
        /// Upload cap per run: with 15 log files, the ten newest are read and pushed and the five
        /// oldest are deleted unread.
        /// </summary>
        private static int _maxUpload = 10;
        /// <summary>
        /// Marker text around each section of the older log format, e.g. Error:::message:::Error.
        /// </summary>
        private const string VB6ErrNodeDelimiter = ":::";
        /// <summary>
        /// Delete attempts per file, with a 1000 ms pause after IO or access failures.
        /// </summary>
        const int RetriesOnError = 3;
        const int DelayOnRetry = 1000;

		/// <summary>
		/// Messages starting with any of these prefixes, compared in lower case, are never written
		/// to a log file.
		/// </summary>
		static List<string> _knownErrors = new List<string>();
		/// <summary>
		/// Lower-case fragments that mark an error message as a connection failure.
		/// </summary>
		static List<string> ConnectionErrors = new List<string>();
		/// <summary>
		/// Built on each access; a file counts as a log only with one of these two extensions.
		/// </summary>
		private static string[] ValidExtensions
		{
			get { return new[] { ErrorLogHelper.VB6LogExtension, ErrorLogHelper.NxLogExtension }; } 
		}
		#endregion

        /// <summary>
        /// The member names double as the section markers in the older log text, so renaming one
        /// stops that section from being found.
        /// </summary>
        enum VB6ErrorFilePart
        {
            Version,
            OccurredAt,
            Server,
            User,
            Error,
            CallStack
        } 
        

        static ErrorHelper()
        {
	        _knownErrors.Add("The remote name could not be resolved:");

	        ConnectionErrors.Add("could not be resolved");
	        ConnectionErrors.Add("operation has timed out");
        }

        #region public methods

        public static void WriteErrorToFile(Exception ex)
		{
			WriteErrorToFile(ex, null);
		}

		public static bool IsConnectionTypeError(string errMsg)
		{
			// Contains is case-sensitive and only the fragments are lower-cased, so errMsg must
			// hold them in lower case. For example, "The operation has timed out" matches, while
			// "OPERATION HAS TIMED OUT" does not.
			if (ConnectionErrors.Any(s => errMsg.Contains(s.ToLower()))) return true;

			return false;
		}



		public static void WriteErrorToFile(Exception ex, System.Collections.Specialized.NameValueCollection errorParams)
        {
            try
            {
	            var msg = ex.GetBaseException().Message.ToLower();

	            // E.g. a base message "The remote name could not be resolved: 'host'" is skipped
	            // and nothing is written.
	            if(_knownErrors.Any(s => msg.StartsWith(s.ToLower()))) return;

	            string paramsText = string.Empty;
                if(errorParams != null)
                {
                    // Extra parameters go ahead of the stack trace in CallStack, separated by a
                    // line break.
                    paramsText = errorParams._ToString() + "\r\n" ;
                }
                var errorLog= new LogError
                {
                CallStack =  paramsText + ex.StackTrace,
                Error = ex.GetBaseException().Message,
                Type = LogSourceEnum.WelraRix.ToString(),
                OccurredAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Version =App.Version,
                Server = App.CurrentIbisServerCode,
                User = App.CurrentUserCode,
                Machine = EnvironmentHelper.UniqueMachineName
                };
                // The file name has one-second resolution, and the existence check below means a
                // second error within the same second is not written.
                var fileName = DateTime.Now.ToString("yyyyMMdd_HH_mm_ss") + ErrorLogHelper.NxLogExtension;
                var fullPath = System.IO.Path.Combine(App.Root.ExceptionLogPath, fileName);

                if (!File.Exists(fullPath))
                {
                    errorLog._ToFileAsXML(fullPath);
                }

            }
            catch (System.Exception )
            {
                // just eat it.
            }

            return;
        }

        #endregion

        #region helpers - file
        /// <summary>
        /// Any read or deserialise failure gives null, which callers treat as an unreadable log.
        /// </summary>
        private static LogError LoadErrorFromFile(string fileName)
        {
	        try
	        {
		        return (LogError)fileName._FromXmlFile(typeof(LogError));

			}
	        catch (Exception )
	        {
		        return null;
	        }
        }

        /// <summary>
        /// Returns the text between "Part:::" and ":::Part". If the start marker is missing,
        /// IndexOf gives -1 and the start becomes start.Length - 1; if the end marker is missing,
        /// Substring throws. ReadErrorFile turns the exception into a rejected file.
        /// </summary>
        private static string GetItemFromIbisErrLog(string fileContents, VB6ErrorFilePart part)
        {
            var start = part.ToString() + VB6ErrNodeDelimiter;
            var end =  VB6ErrNodeDelimiter + part.ToString();
            // Worked example: for "Error:::Disk full:::Error", start "Error:::" is found at 0, so
            // startp is 8. The end marker ":::Error" is at 17, and the 9 characters between give
            // "Disk full".
            var startp = fileContents.IndexOf(start) + start.Length;
            var endp = fileContents.IndexOf(end);
            return fileContents.Substring(startp, endp - startp);
        }


		#endregion


		#region public methods

		/// <summary>
		/// Returns up to maxCount logs, newest first by write time; unreadable files are
		/// skipped. If the folder cannot be read, a single entry describing that failure is
		/// returned instead.
		/// </summary>
		public static List<LogError> GetErrorList(int maxCount)
		{
            // Counts files, not returned entries. An unreadable file among the first maxCount
            // still uses a slot, so fewer than maxCount entries may come back; later files are
            // walked but never read.
            var count = 1;
			var errorList = new List<LogError>();
			try
			{
				var dir = new DirectoryInfo(App.Root.ExceptionLogPath);

				var files = dir.GetFiles()
					.Where(f => ValidExtensions.Contains(f.Extension))
					.OrderByDescending(f => f.LastWriteTime)
					.ToList();


				foreach (var f in files)
				{
					if (count <= maxCount)
					{
						var e = ReadErrorFile(f);
						if (e != null) errorList.Add(e);
					}

					count++;
				}
			}
			catch (Exception ex)
			{
				// no matter what write a dummy entry..
				var e = new LogError
				{
					CallStack = ex.StackTrace,
					Error = $"LogPath:{App.Root.ExceptionLogPath}{Environment.NewLine}{ex.GetBaseException().Message}",
					Type = LogSourceEnum.WelraRix.ToString(),
					OccurredAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
					Version = App.Version,
					Server = App.CurrentIbisServerCode,
					User = App.Root.SessionInfo,
					Machine = EnvironmentHelper.UniqueMachineName
				};
				errorList.Add(e);

			}
			return errorList;
		}

		/// <summary>
		/// Resets Error log.  Used after pushed to Director.
		/// </summary>
		public static void DeleteAllErrorLogs()
		{
			// One attempt per file; the first failure ends the loop through the outer catch,
			// leaving the remaining files in place.
			try
			{
				var dir = new DirectoryInfo(App.Root.ExceptionLogPath);

				var files = dir.GetFiles()
					.Where(f => ValidExtensions.Contains(f.Extension)).ToList();

				foreach (var f in files)
				{
					f.Delete();
				}

			}
			catch
			{
			
			}
		}

		public static int UploadErrorsToDirector()
        {
            var uploadCount = 0;
            try
            {
	            var recordsDeleted = false;
                var fileCount = 1;
                var dir = new DirectoryInfo(App.Root.ExceptionLogPath);
                var validExtensions = new [] {ErrorLogHelper.VB6LogExtension, ErrorLogHelper.NxLogExtension};

				// Newest first, so the cap keeps the most recent logs for upload and deletes older
				// ones.
				var files = dir.GetFileSystemInfos()
							.Where(f=> validExtensions.Contains(f.Extension))
							.OrderByDescending(f => f.LastWriteTime)
                            .ToList();
				
				foreach (var f in files)
                {
					// Files past the cap are deleted without being read or uploaded.
					if (fileCount > _maxUpload)
					{
						// too many
						recordsDeleted = true;
						DeleteErrorFile(f);
					}
					else
					{
						var e = ReadErrorFile(f);
						if (e == null)
						{
							// A log that will not read (XML or older format) is deleted so it
							// cannot block later runs.
							DeleteErrorFile(f);
						}
						else
						{
							// A log the Director does not accept is kept, so the next run tries it
							// again.
							var ok = PushErrorToDirector(e);
							if (ok)
							{
								DeleteErrorFile(f);
								uploadCount++;
							}
						}

						
					}

                    fileCount += 1;
                }

                // One summary record is pushed after the loop whenever any file was deleted for
                // exceeding the cap.
                if(recordsDeleted) PushTooManyErrorToDirector(fileCount - _maxUpload);
            }
            catch (Exception )
            {
	            // just eat it.
            }

            return uploadCount;
        }
        #endregion


        /// <summary>
        /// Tries up to RetriesOnError times. IO and access errors wait before the next try, any
        /// other exception retries at once, and false means every attempt failed.
        /// </summary>
        private static bool DeleteErrorFile(FileSystemInfo fileInfo)
        {
	        for (var i = 0; i < RetriesOnError; i++)
	        {
		        try
		        {
			        fileInfo.Delete();
			        return true;
		        }
		        catch (IOException)
		        {
			        Thread.Sleep(DelayOnRetry);
			        continue;
								}
		        catch (UnauthorizedAccessException) 
		        {
			        Thread.Sleep(DelayOnRetry);
			        continue;
		        }
		        catch 
		        {
			        continue;
		        }
	        }
	        return false;
        }
        /// <summary>
        /// Sent with the ErrorLogging source so it is told apart from application errors.
        /// </summary>
        private static void PushTooManyErrorToDirector(int errorsDeleted)
        {
            PushErrorToDirector(new LogError
            {
                CallStack = "ErrorHelper.UploadErrorsToDirector",
                Error = "Too many errors. Deleting " + errorsDeleted.ToString(),
                Type = LogSourceEnum.ErrorLogging.ToString(),
                OccurredAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Version = App.Version,
                Server = App.CurrentIbisServerCode,
                User = App.Root.SessionInfo,
                Machine = EnvironmentHelper.UniqueMachineName
            });
        }

        /// <summary>
        /// The extension decides the format: XML for the NxLogExtension, otherwise the delimited
        /// older format. Machine always comes from this machine, not from the file. Null when the
        /// file cannot be read.
        /// </summary>
        private static LogError ReadErrorFile(FileSystemInfo fileInfo)
        {
	        if (fileInfo.Extension == ErrorLogHelper.NxLogExtension)
	        {
				// easy, it's an xml file and read straight forward
		        return LoadErrorFromFile(fileInfo.FullName);
			}
            //at this stage it's a VB log file
			try
			{
				// Each section is cut out by its start and end markers. A missing end marker
				// raises ArgumentOutOfRangeException, caught below, while a read failure here
				// propagates to the caller.
				var fileContents = File.ReadAllText(fileInfo.FullName);

				var e = new LogError
				{
					CallStack = GetItemFromIbisErrLog(fileContents, VB6ErrorFilePart.CallStack),
					Error = GetItemFromIbisErrLog(fileContents, VB6ErrorFilePart.Error),
					Type = LogSourceEnum.NxForms.ToString(),
					OccurredAt = GetItemFromIbisErrLog(fileContents, VB6ErrorFilePart.OccurredAt),
					Version = GetItemFromIbisErrLog(fileContents, VB6ErrorFilePart.Version),
					Server = GetItemFromIbisErrLog(fileContents, VB6ErrorFilePart.Server),
					User = GetItemFromIbisErrLog(fileContents, VB6ErrorFilePart.User),
					Machine = EnvironmentHelper.UniqueMachineName
				};
				
				// Placeholder user names starting with "no_" or "not_" are replaced by the current
				// user code.
				if (e.User.StartsWith("no_", StringComparison.OrdinalIgnoreCase) || e.User.StartsWith("not_", StringComparison.OrdinalIgnoreCase))
				{
					e.User = App.CurrentUserCode; // keep fingers crossed that this file was from the current user
				}

				return e;
			}
			catch (ArgumentOutOfRangeException )
			{
				// a section without its end marker; unreadable, as a bad xml file is
				return null;
			}
        }

        /// <summary>
        /// True when the Director took the error record.
        /// </summary>
        private static bool PushErrorToDirector(LogError logError)
        {

	        var ok = false;
            try
            {
				// PopulateBaseDTO fills the common request fields; only the error fields are set
				// here.
				var dto = (ErrorDTO)App.Communication.PopulateBaseDTO(new ErrorDTO());

                dto.ErrorSource = logError.Type;
                dto.ErrorTime = logError.OccurredAt;
                dto.ServerName = logError.Server;
                dto.UserName = logError.User;
                dto.MachineName = logError.Machine;
                dto.ErrorMessage = logError.Error;
                dto.CallStack = logError.CallStack;

                dto = (ErrorDTO)App.Communication.DoDirectorRequest(dto, DirectorRoutes.ApplicationErrorLog_Record).ResponseDTO;
                // Success means the response DTO reports no errors; an exception anywhere leaves
                // false.
                ok = !dto.HasErrors;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
				//swallow this
            }

	        return ok;
        }

      
    }
}
