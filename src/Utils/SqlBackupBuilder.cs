/*
 * Assembles a maintenance command line as a space-separated run of switch tokens in one shared
 * StringBuilder, then wraps it as a T-SQL execute statement. Each Append method writes its
 * switches only when its flags and values ask for them and returns the same builder, so calls
 * chain and tokens appear in call order. Several methods check an agent Version and write
 * different switches depending on it. AppendDatabase with an out list returns the database tokens
 * instead of writing them when they would push the text past the length limit. The list overload
 * then writes those tokens, possibly across several builders made with Clone or Length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.Utils
{
	public class SqlBackupBuilder
	{
		/// <summary>
		/// Length limit checked only by the two AppendDatabase overloads; no other method stops the
		/// text from growing past it.
		/// </summary>
		private const int maxCommandLine = 2048;
		/// <summary>
		/// The only state: every Append method writes here, and ToString, Equals, GetHashCode and
		/// the quoting methods read it.
		/// </summary>
		protected readonly StringBuilder sb;

		public SqlBackupBuilder()
		{
			sb = new StringBuilder();
		}

		/// <summary>
		/// Exposes the live inner builder, so callers can write to it directly and bypass every
		/// Append method.
		/// </summary>
		public StringBuilder Builder
		{
			get { return sb; }
		}

		/// <summary>
		/// Setting a smaller Length cuts the text back, which lets a caller drop tokens added after
		/// a saved length.
		/// </summary>
		public int Length
		{
			get { return sb.Length; }
			set { sb.Length = value; }
		}

		/// <summary>
		/// Copies the current text into a new builder, so later appends to either one do not show
		/// up in the other.
		/// </summary>
		public SqlBackupBuilder Clone()
		{
			var newBackupBuilder = new SqlBackupBuilder();
			newBackupBuilder.sb.Append(sb.ToString());
			return newBackupBuilder;
		}

		public SqlBackupBuilder Append(string value)
		{
			ScriptConsts.Append(sb, value);
			return this;
		}

		public SqlBackupBuilder AppendFormat(string format, params object[] param)
		{
			ScriptConsts.AppendFormat(sb, format, param);
			return this;
		}

		public SqlBackupBuilder AppendVerifyIntegrity(bool verifyIntegrity)
		{
			if (verifyIntegrity)
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csVrfyBackup);
			}
			return this;
		}

		/// <summary>
		/// With autoCreation the media is forced to Disk whatever backupMedia holds; the enum name
		/// is upper-cased, so Disk is written as DISK.
		/// </summary>
		public SqlBackupBuilder AppendBackupMedia(bool autoCreation, EnumBackupDeviceType backupMedia)
		{
			ScriptConsts.AppendFormat01(sb, ScriptConsts.csBkUpMedia, (autoCreation ? EnumBackupDeviceType.Disk : backupMedia).ToString().ToUpperInvariant());
			return this;
		}

		public SqlBackupBuilder AppendDeleteBackups(bool enabledDelete, int timeUnits, string typeTimeUnit)
		{
			if (enabledDelete)
			{
				// Count and unit are joined with no space and an S is added, so 2 and "week" give
				// "2WEEKS".
				ScriptConsts.AppendFormat(sb, "{0} {1}{2}S ", ScriptConsts.csDelBkUps, timeUnits, typeTimeUnit.ToUpperInvariant());
			}
			return this;
		}

		public SqlBackupBuilder AppendBackupAction(bool backupLog, bool autoCreation, string autoFolderPath, ArrayList manualList)
		{
			// The first token chooses a database or a log backup; the destination tokens that
			// follow depend on autoCreation.
			ScriptConsts.AppendFormat0(sb, !backupLog ? ScriptConsts.csBkUpDB : ScriptConsts.csBkUpLog);
			if (autoCreation)
			{
				// A null or empty folder writes the default-directory token instead of a quoted
				// path.
				ScriptConsts.AppendFormat0(sb, 
					string.IsNullOrEmpty(autoFolderPath) ? 
					ScriptConsts.csUseDefDir : 
					ScriptConsts.DoubleQuotedStr(ScriptConsts.ExcludeTrailingPathDelimiter(autoFolderPath)));
			}
			else
			{
				foreach (var item in manualList)
				{
					// Each entry may be "a,b", and only the part after the first comma is used.
					// For example, "Tape1, D:\Bk\" yields "D:\Bk\", which is trimmed and passed
					// through ExcludeTrailingPathDelimiter. Entries that end up empty are skipped.
					var parts = ((string) item).Split(',');
					var file = parts[0].Trim();
					if (parts.Length > 1)
					{
						file = parts[1].Trim();
					}
					if (!string.IsNullOrEmpty(file))
					{
						ScriptConsts.AppendFormat0(sb, ScriptConsts.DoubleQuotedStr(ScriptConsts.ExcludeTrailingPathDelimiter(file.Trim())));
					}
				}
				// The file-name token is written after the manual paths even when every entry was
				// skipped or the list was empty.
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csBkFileName);
			}
			return this;
		}

		public SqlBackupBuilder AppendExcludeMode(
			bool ordered,
			ExcludeMode excludeMode,
			ArrayList excludeMasks,
			ArrayList excludeRegexs,
			Version version)
		{
			// ExcludeMode is a flag set. Nothing is excluded for None, but the ordered switch
			// below is still written.
			if (excludeMode != ExcludeMode.None)
			{
				// ReSharper disable once PossibleNullReferenceException
				if (ScriptConsts.Version530.CompareTo(version) > 0)
				{
						// for SqlBackupAgent 5.0
					if ((excludeMode & ExcludeMode.Selected) != 0)
					{
						// Agents below 5.3 understand only two exclusion switches: Selected maps
						// to the plain exclude token and Offline maps to the allow-online token.
						// Every other flag is ignored here.
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csExclude);
					}

					if ((excludeMode & ExcludeMode.Offline) != 0)
					{
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csAllowOnLine);
					}
				}
				else
				{
					// From 5.3 on, the exclude token is always written first and each set flag
					// adds its own token after it, in the fixed order below.
					ScriptConsts.AppendFormat0(sb, ScriptConsts.csExclude);
					if ((excludeMode & ExcludeMode.Deleted) != 0)
					{
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csDeleted);
					}

					if ((excludeMode & ExcludeMode.Selected) != 0)
					{
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csSelected);
					}

					if ((excludeMode & ExcludeMode.Offline) != 0)
					{
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csOffline);
					}

					if ((excludeMode & ExcludeMode.LogShippng) != 0)
					{
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csLogShippng);
					}

					// The replica and read-only flags are written only for agents at 7.0 or later.
					// For 5.3 up to below 7.0 those flags are dropped.
					if (version.CompareTo(ScriptConsts.Version700) >= 0) // for SqlBackupAgent 7.0
					{
						if ((excludeMode & ExcludeMode.PreferredReplicaSettings) != 0)
						{
							ScriptConsts.AppendFormat0(sb, ScriptConsts.csIgnoreReplica);
						}

						if ((excludeMode & ExcludeMode.Primary) != 0)
						{
							ScriptConsts.AppendFormat0(sb, ScriptConsts.csPrimary);
						}

						if ((excludeMode & ExcludeMode.Secondary) != 0)
						{
							ScriptConsts.AppendFormat0(sb, ScriptConsts.csSecondary);
						}

						if ((excludeMode & ExcludeMode.ReadOnly) != 0)
						{
							ScriptConsts.AppendFormat0(sb, ScriptConsts.csReadOnly);
						}
					}

					// Masks and regexes need both their flag and a non-empty list. Each entry is
					// written as its own quoted switch pair through sb.AppendFormat, not through
					// ScriptConsts.
					if ((excludeMode & ExcludeMode.Mask) != 0 && excludeMasks != null && excludeMasks.Count > 0)
					{
						foreach (string str in excludeMasks)
						{
							sb.AppendFormat(ScriptConsts.csFormat0x1, ScriptConsts.csMask, ScriptConsts.DoubleQuotedStr(str));
						}
					}

					if ((excludeMode & ExcludeMode.Regex) != 0 && excludeRegexs != null && excludeRegexs.Count > 0)
					{
						foreach (string excludeRegex in excludeRegexs)
						{
							sb.AppendFormat(ScriptConsts.csFormat0x1, ScriptConsts.csRegex, ScriptConsts.DoubleQuotedStr(excludeRegex));
						}
					}
				}
			}

			// Ordered does not depend on the exclude mode and is appended last.
			if (ordered)
			{
				sb.AppendFormat(ScriptConsts.csFormat0, ScriptConsts.csOrdered);
			}
			return this;
		}
		public SqlBackupBuilder AppendCreateSubFolder(bool createSubFolder)
		{
			if (createSubFolder)
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csCrBkSubDir);
			}
			return this;
		}

		public SqlBackupBuilder AppendFileExtension(bool autoCreation, string fileExtension)
		{
			// Written only for automatic file creation; a null or empty extension writes nothing.
			if (autoCreation && !string.IsNullOrEmpty(fileExtension))
			{
				sb.AppendFormat(ScriptConsts.csFormat01, ScriptConsts.csBkExt, ScriptConsts.DoubleQuotedStr(ScriptConsts.ExcludeTrailingPathDelimiter(fileExtension)));
			}
			return this;
		}

		public SqlBackupBuilder AppendNoInit(bool noInit)
		{
			if (noInit)
			{
				sb.AppendFormat(ScriptConsts.csFormat0, ScriptConsts.csNoINIT);
			}
			return this;
		}

		public SqlBackupBuilder AppendBackupCopyOnly(bool backupCopyOnly)
		{
			if (backupCopyOnly)
			{
				// The copy-only word is passed through DoubleQuotedStr as the value of the with
				// switch.
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csWith, ScriptConsts.DoubleQuotedStr(ScriptConsts.csCopyOnly));
			}
			return this;
		}

		public SqlBackupBuilder AppendExpiration(bool useExpiration, bool inDays, int retainDays, DateTime expireDate)
		{
			if (useExpiration)
			{
				if (inDays)
				{
					// In days mode only the retainDays count is written and expireDate is ignored.
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csRetaindays, retainDays);
				}
				else
				{
					// The date part comes from expireDate and the hour and minute come from the
					// current clock, with seconds fixed at 00.000. A month of 3 is padded to 03 by
					// d2, and the year is padded to four digits.
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csExpiration, 
						ScriptConsts.DoubleQuotedStr(
						string.Format("{0:d4}{1:d2}{2:d2} ", expireDate.Year, expireDate.Month, expireDate.Day) +
						string.Format("{0:d2}:{1:d2}:00.000", DateTime.Now.Hour, DateTime.Now.Minute)));
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendNativeBackup(bool liteSpeedEnabled)
		{
			// The native-backup switch is written when the flag is false; a true flag writes
			// nothing.
			if (!liteSpeedEnabled)
			{
				sb.AppendFormat(ScriptConsts.csFormat0, ScriptConsts.csNativeBkUp);
			}
			return this;
		}

		public SqlBackupBuilder AppendDifferentialBackup(bool differentialBackup)
		{
			if (differentialBackup)
			{
				sb.AppendFormat(ScriptConsts.csFormat0, ScriptConsts.csDifferential);
			}
			return this;
		}

		public SqlBackupBuilder AppendFileGroups(bool isFileGroups, string fileGroups)
		{
			// Groups are comma-separated. Each is trimmed and quoted after the groups token, and
			// blank pieces such as the one in "A,,B" are skipped.
			if (isFileGroups && !string.IsNullOrEmpty(fileGroups) && (fileGroups.Length > 0))
			{
				sb.AppendFormat(ScriptConsts.csFormat0, ScriptConsts.csFileGroups);
				foreach (string str in fileGroups.Split(','))
				{
					string item = str.Trim();
					if (!string.IsNullOrEmpty(item))
					{
						sb.AppendFormat(ScriptConsts.csFormat0, ScriptConsts.DoubleQuotedStr(item));
					}
				}
			}
			return this;
		}

		/// <returns>List using to split it
		// if command string became greater than maxCommandLine
		// and insert each "-D DBName" string to maintenance plan item separately
		// (workaround for bug 7015)</returns>
		public SqlBackupBuilder AppendDatabase(DatabaseSelectionType selectionType,
			ArrayList dataBases, ArrayList wildCard, ArrayList regexExp, out List<string> enumList)
		{
			// enumList is always a new list. It stays empty unless the database tokens do not fit,
			// and then it holds them instead of sb.
			enumList = new List<string>();
			var sbdb = new StringBuilder();
			string strType;
			switch (selectionType)
			{
				// The three list cases fill the separate sbdb first, so the combined length can be
				// checked before anything reaches sb.
				case DatabaseSelectionType.WildcardExpression:
					foreach (string item in wildCard)
					{
						ScriptConsts.AppendFormat(sbdb, ScriptConsts.csFormat0x1,
							ScriptConsts.csMask,
							ScriptConsts.DoubleQuotedStr(item));
					}
					break;
				case DatabaseSelectionType.RegexExpression:
					foreach (string item in regexExp)
					{
						ScriptConsts.AppendFormat(sbdb, ScriptConsts.csFormat0x1,
							ScriptConsts.csRegex,
							ScriptConsts.DoubleQuotedStr(item));
					}

					break;
				case DatabaseSelectionType.Specific:
					foreach (string item in dataBases)
					{
						// Specific names go through DoubleDashQuotedStr and then DoubleQuotedStr,
						// so each name is quoted twice.
						ScriptConsts.AppendFormat0(sbdb, ScriptConsts.DoubleQuotedStr(ScriptConsts.DoubleDashQuotedStr(item)));
					}
					break;
				default:
					// A selection type that matches none of the inner cases leaves strType empty,
					// and that empty value is still quoted and appended.
					strType = string.Empty;
					switch (selectionType)
					{
						case DatabaseSelectionType.All:
							strType = ScriptConsts.csAllDatabases.ToUpperInvariant();
							break;

						case DatabaseSelectionType.System:
							strType = ScriptConsts.csAllSystemDatabases.ToUpperInvariant();
							break;

						case DatabaseSelectionType.User:
							strType = ScriptConsts.csAllUserDatabases.ToUpperInvariant();
							break;
					}
					ScriptConsts.AppendFormat0(sbdb, ScriptConsts.DoubleQuotedStr(strType));
					break;
			}

			// If sb is at 1900 characters and sbdb at 100, the total of 2000 fits and "-D" plus
			// the list is written. At 200 the total of 2100 does not fit, and sb is left
			// unchanged.
			if (sbdb.Length + sb.Length <= maxCommandLine)
			{
				ScriptConsts.AppendFormat(sb, "-D {0}",
					sbdb.ToString()); // There is quoted names in database names - so quote all
			}
			else // spit-workaround for bug 7015
			{
				// The tokens are split on spaces with empty entries dropped and are returned for
				// the list overload to write later.
				enumList.AddRange(sbdb.ToString().Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			return this;
		}

		// this works only if NO AppendDatabase() was invoked previously !!
		public SqlBackupBuilder AppendDatabase(List<string> databaseList)
		{
			// "-D " is written even when the list is empty.
			ScriptConsts.Append(sb, "-D ");
			if (databaseList.Count > 0)
			{
				// Items are taken from the front and removed from the caller's list, so whatever
				// is left after the loop stays there for another builder.
				do
				{
					string dbCommand = databaseList[0];
					if (!string.IsNullOrEmpty(dbCommand))
					{
						ScriptConsts.AppendFormat0(sb, dbCommand);
					}
					// Null or empty entries are still removed, even though nothing is appended for
					// them.
					databaseList.RemoveAt(0);
				} while ((databaseList.Count > 0) && (sb.Length <= maxCommandLine));
			}
			return this;
		}

		public SqlBackupBuilder AppendRunId(string id, string caption)
		{
			// Both id and caption must be non-empty; if either is missing, no run-id switch is
			// written.
			if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(caption))
			{
				ScriptConsts.AppendFormat(sb, ScriptConsts.csFormat01x2, ScriptConsts.csRunId, ScriptConsts.DoubleQuotedStr(id), ScriptConsts.DoubleQuotedStr(caption));
			}
			return this;
		}

		public SqlBackupBuilder AppendNoOutput()
		{
			ScriptConsts.AppendFormat0(sb, ScriptConsts.csNO_OUTPUT);
			return this;
		}

		public string ToQuotedString()
		{
			// Spaces are trimmed from both ends and exactly one trailing space is added before
			// single-quoting. Two builders with different outer spacing therefore quote to the
			// same text.
			return ScriptConsts.SingleQuotedStr(ToString().Trim(' ') + " ");
		}

		public string ToExecuteString(bool isLiteSpeed)
		{
			// isLiteSpeed chooses which of the two master procedures is executed. The quoted text
			// gets an N prefix and is followed by a GO line.
			return ScriptConsts.Format("execute master..{0} N{1}\nGO\n", 
				isLiteSpeed ? ScriptConsts.slssqlmaint : ScriptConsts.sqlmaint,  
				ToQuotedString());
		}

		public SqlBackupBuilder AppendComment(string comment)
		{
			if (!string.IsNullOrEmpty(comment))
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csComment, ScriptConsts.DoubleQuotedStr(comment));
			}

			return this;
		}

		/// <summary>
		/// Applies only with linked servers and ignored for local backup jobs.
		/// </summary>
		public SqlBackupBuilder AppendOptimizeOlr(bool optimizeOlr)
		{
			// One of the two tokens is always written, so calling this never leaves the option
			// out.
			ScriptConsts.AppendFormat0(sb, optimizeOlr ? ScriptConsts.csOPTOLR : ScriptConsts.csNOOPTOLR);

			return this;
		}

		public SqlBackupBuilder AppendBackupThreads(int backupThreads)
		{
			// Zero and negative thread counts write nothing.
			if (backupThreads > 0)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csThreads, backupThreads);
			}
			return this;
		}

		public SqlBackupBuilder AppendThrottle(int throttle)
		{
			// -1 means not set. Any other value, including 0 and other negatives, is written as
			// given; the next three methods, and AppendAffinity, follow the same rule.
			if (throttle != -1)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csThrottle, throttle);
			}
			return this;
		}

		public SqlBackupBuilder AppendBufferCount(int bufferCount)
		{
			if (bufferCount != -1)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csBufferCount, bufferCount);
			}
			return this;
		}

		public SqlBackupBuilder AppendMaxTransferSize(long maxTransferSize)
		{
			if (maxTransferSize != -1)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csMaxTransferSize, maxTransferSize);
			}
			return this;
		}

		public SqlBackupBuilder AppendPriority(PriorityType priority)
		{
			if (priority != PriorityType.NotSet)
			{
				// The priority is written as its integer value; NotSet writes nothing.
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csPriority, (int)priority);
			}
			return this;
		}

		public SqlBackupBuilder AppendLogging(LoggingType logging)
		{
			// Logging is always written, as its integer value, with no not-set case.
			ScriptConsts.AppendFormat01(sb, ScriptConsts.csLogging, (int)logging);
			return this;
		}

		public SqlBackupBuilder AppendAffinity(int affinity)
		{
			if (affinity != -1)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csAffinity, affinity);
			}
			return this;
		}

		public SqlBackupBuilder AppendReliability(Reliability reliability)
		{
			// Reliability.None writes nothing; any other value is written as its integer.
			if (reliability != Reliability.None)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csReliability, (int)reliability);
			}
			return this;
		}

		public SqlBackupBuilder AppendIOFlag(Version version, int diskRetryCount, int diskRetryWait)
		{
			// ReSharper disable once PossibleNullReferenceException
			if (version.CompareTo(ScriptConsts.Version610) >= 0) // for SqlBackupAgent 6.1
			{
				// The I/O flag token is written once if either value is set, and each set value
				// then adds its own switch. -1 means not set.
				if ((diskRetryCount != -1) || (diskRetryWait != -1))
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.csIOFlag);
				}

				if (diskRetryCount != -1)
				{
					ScriptConsts.AppendFormat01(sb, ScriptConsts.IOFlag_DISK_RETRY_COUNT, diskRetryCount);
				}

				if (diskRetryWait != -1)
				{
					ScriptConsts.AppendFormat01(sb, ScriptConsts.IOFlag_DISK_RETRY_WAIT, diskRetryWait);
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendDblClick(bool dblClick, bool stubloaderOnly)
		{
			if (dblClick)
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csDblClick);
				// The value written after the token is "2 " for stub-loader only and "1 "
				// otherwise.
				ScriptConsts.Append(sb, stubloaderOnly ? "2 " : "1 ");
			}
			return this;
		}

		public SqlBackupBuilder AppendSecureBackup(bool enabled, EncryptionLevelType level, string password)
		{
			// Encryption is written only with a non-empty password. The level goes out as an
			// integer and the password goes through Crypt.EncryptKey before quoting, so the plain
			// password is not put into the text.
			if (enabled && !string.IsNullOrEmpty(password))
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csCryptLevel, (int)level);
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csJobp, ScriptConsts.DoubleQuotedStr(Crypt.EncryptKey(password)));
			}
			return this;
		}

		public SqlBackupBuilder AppendCompression(Version version, AdaptiveCompression compression, int compressionLevel)
		{
			// Version650.CompareTo(null) is positive, so a null version, any version at or below
			// 6.5, or None all write the numeric compression level.
			if ((compression == AdaptiveCompression.None) || ScriptConsts.Version650.CompareTo(version) >= 0) // ReSharper disable once PossibleNullReferenceException
			{
				// for SqlBackupAgent 6.5 and any ls
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csCompressionLevel, compressionLevel);
			}
			else
			{
				// Otherwise the adaptive mode's enum name is written in lower case.
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csAdaptiveCompression, compression.ToString().ToLowerInvariant());
			}
			return this;
		}

		public SqlBackupBuilder AppendMirror(bool append, ArrayList mirrorPathList)
		{
			// The mirror token and its quoted paths are written only when append is true and the
			// list holds at least one path; the same rule holds for attached paths below.
			if (append && (mirrorPathList != null) && (mirrorPathList.Count > 0))
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csMirror);
				foreach (string mirrorPath in mirrorPathList)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.DoubleQuotedStr(mirrorPath));
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendAttached(bool append, ArrayList attachedPathList)
		{
			if (append && (attachedPathList != null) && (attachedPathList.Count > 0))
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csAttached);
				foreach (string attached in attachedPathList)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.DoubleQuotedStr(attached));
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendFileTemplate(bool autoCreation, bool useTsm, Version version, string fileTemplate,
			string timestampSuffix)
		{
			// version must not be null, because CompareTo is called on it.
			if (version.CompareTo(ScriptConsts.Version650) >= 0) // ReSharper disable once PossibleNullReferenceException
			{
				// for SqlBackupAgent 6.5
				if ((autoCreation || useTsm) && !string.IsNullOrEmpty(fileTemplate))
				{
					// From 6.5 on, the file template is written for automatic creation or TSM when
					// a template is given.
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csDefault, ScriptConsts.DoubleQuotedStr(fileTemplate));
				}
			}
			else
			{
				// Below 6.5 the template is ignored, and a timestamp mask is written instead
				// unless TSM is used.
				if (!string.IsNullOrEmpty(timestampSuffix) && !useTsm)
				{
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csFmtMask, ScriptConsts.DoubleQuotedStr(timestampSuffix));
				}
			}
			return this;
		}


		public SqlBackupBuilder AppendTSMClientNode(bool useGenerate, string clientNode)
		{
			// Node and owner password are written only when useGenerate is false.
			if (!useGenerate && !string.IsNullOrEmpty(clientNode))
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csTSMClientNode, ScriptConsts.DoubleQuotedStr(clientNode));
			}
			return this;
		}

		public SqlBackupBuilder AppendTSMClientOwnerPwd(bool useGenerate, string clientOwnerPassword)
		{
			if (!useGenerate && !string.IsNullOrEmpty(clientOwnerPassword))
			{
				// The owner password goes through Crypt.EncryptKey before it is quoted.
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csTSMClientOwnerPWD, ScriptConsts.DoubleQuotedStr(Crypt.EncryptKey(clientOwnerPassword)));
			}
			return this;
		}

		public SqlBackupBuilder AppendTSMConfigFile(string configFile)
		{
			if (!string.IsNullOrEmpty(configFile))
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csTSMConfigFile, ScriptConsts.DoubleQuotedStr(configFile));
			}
			return this;
		}

		public SqlBackupBuilder AppendTSMManagementClass(string managementClass)
		{
			if (!string.IsNullOrEmpty(managementClass))
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csTSMManagementClass, ScriptConsts.DoubleQuotedStr(managementClass));
			}
			return this;
		}

		public SqlBackupBuilder AppendTSMDeviceTimeoutMinutes(int deviceTimeoutMinutes)
		{
			// Only positive minutes are written; 0 or less writes nothing.
			if (deviceTimeoutMinutes > 0)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csTSMDeviceTimeoutMinutes, deviceTimeoutMinutes);
			}
			return this;
		}

		public SqlBackupBuilder AppendTSMObject(ArrayList objects)
		{
			// Object names and, in the next method, object paths pass through
			// ExcludeTrailingPathDelimiter and are quoted one by one after their leading token.
			if (objects != null && objects.Count > 0)
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csTSMObject);
				foreach (string obj in objects)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.DoubleQuotedStr(ScriptConsts.ExcludeTrailingPathDelimiter(obj)));
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendTSMObjectPath(ArrayList objectPaths)
		{
			if (objectPaths != null && objectPaths.Count > 0)
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csTSMObjectPath);
				foreach (string objectPath in objectPaths)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.DoubleQuotedStr(ScriptConsts.ExcludeTrailingPathDelimiter(objectPath)));
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendSmartDiff(int timeUnits, string typeTimeUnit, bool dataDelta, int percentChanged)
		{
			// Update performed if the DBMS modification time or current full data backup header creation
			// time plus CurrentTimeDifference is less than current instance time.
			ScriptConsts.AppendFormat(sb, "{0} {1}{2}S ", ScriptConsts.csSmartDiff, timeUnits, typeTimeUnit.ToUpperInvariant());
			// differential backup will be performed if it is determined that either the size or data modification 
			// time was changed by at least percentChanged percent from changes
			ScriptConsts.AppendFormat01(sb, (dataDelta ? ScriptConsts.csDataDelta : ScriptConsts.csSizeDelta), percentChanged);

			return this;
		}
		public SqlBackupBuilder AppendExcludeDays(DaysOfWeek excludeDaysOfWeek)
		{
			// A zero mask writes nothing. Otherwise the day names are taken in ShortWeekDays
			// order, and each one whose HashDaysOfWeek bit is set in the mask is written.
			if (excludeDaysOfWeek > 0)
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csExcludeDays);
				foreach (string day in ScriptConsts.ShortWeekDays)
				{
					if ((excludeDaysOfWeek & ScriptConsts.HashDaysOfWeek[day]) != 0)
					{
						ScriptConsts.AppendFormat0(sb, day);
					}
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendVerification(VerificationOption verification)
		{
			if (verification != VerificationOption.None)
			{
				// The enum value is passed to the format as-is, not cast to int as in
				// AppendPriority.
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csVerifyOp, verification);
			}
			return this;
		}

		public SqlBackupBuilder AppendNotification(NotificationOption notification, string agentOperator)
		{
			// Both the option and a non-empty operator are needed; then the option and the quoted
			// operator are written as a pair.
			if (notification != NotificationOption.None && !string.IsNullOrEmpty(agentOperator))
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csNotify, notification);
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csNotifyAgent, ScriptConsts.DoubleQuotedStr(agentOperator));
			}
			return this;
		}

		public SqlBackupBuilder AppendBackupSet(EnumBackupDeviceType backupMedia, SmartDiffBackupSet backupSet, 
			bool verifyExistsPrior, bool checkAlternateFolder, string alternateFolder)
		{
		    // The -SingleFile option is valid only when the Backupmedia value (or the underlying GUI value) 
			// for backups is FILE. It is invalid when the backups are saved to other devices or media.
			if (backupMedia == EnumBackupDeviceType.Disk)
			{
				// SelfContained maps to 0 and every other set maps to 1.
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csSingleFile, backupSet == SmartDiffBackupSet.SelfContained ? 0 : 1);
				// Only SeparateBackup can add the require-full switch and the alternate folder;
				// the other sets stop after the single-file value.
				if (backupSet == SmartDiffBackupSet.SeparateBackup)
				{
					if (verifyExistsPrior)
					{
						// Requires a full backup before a differential backup will be performed.
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csRequireFull);

						// A null folder becomes empty here, so ExcludeTrailingPathDelimiter always
						// gets a string.
						var alt = ScriptConsts.ExcludeTrailingPathDelimiter(alternateFolder??string.Empty);
							// alt is not null here
						if (!string.IsNullOrEmpty(alt))
						{
							// The alternate folder is written only when the flag is on and the
							// folder is not empty after trimming.
							if (checkAlternateFolder)
							{
								ScriptConsts.AppendFormat01(sb, ScriptConsts.csAltBkpDir, ScriptConsts.DoubleQuotedStr(alt));
							}
						}
					}
				}
			}

			return this;
		}

		public SqlBackupBuilder AppendBackupEscalation(bool backupEscalation)
		{
			if (backupEscalation)
			{
				ScriptConsts.AppendFormat0(sb, ScriptConsts.csBackupEsc);
			}
			return this;
		}

		public SqlBackupBuilder AppendBackupRetention(bool append, int fullDiffBackupRetention)
		{
			if (append)
			{
				// When append is true the count is written as given, with no range check; the log
				// retention below works the same way.
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csFullDiffRtn, fullDiffBackupRetention);
			}
			return this;
		}
		public SqlBackupBuilder AppendLogBackupRetention(bool append, int logBackupRetention)
		{
			if (append)
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csLogRtn, logBackupRetention);
			}
			return this;
		}

 		public SqlBackupBuilder AppendFileCleanup(EnumBackupDeviceType deviceType, 
			 FileBackupType type)
		{
			string strType;
			// FileBackup and FileReport have their own tokens, and every other type maps to the
			// any-file token.
			switch (type)
			{
				case FileBackupType.FileBackup:
					strType = ScriptConsts.csDelFileBkup;
					break;

				case FileBackupType.FileReport:
					strType = ScriptConsts.csDelFileRpt;
					break;

				default:
					strType = ScriptConsts.csDelFileAny;
					break;
			}
			// One fixed run of five space-separated parts: the delete token, the destination-type
			// token, the upper-cased device name, the delete-type token and the chosen file type.
			ScriptConsts.AppendFormat(sb, "{0} {1} {2} {3} {4} ", ScriptConsts.csMaintDel, ScriptConsts.csPhisycalDestinationType,
				deviceType.ToString().ToUpperInvariant(), ScriptConsts.csDelType, strType);

			return this;
		}
		public SqlBackupBuilder AppendAgeBasedCleanup(bool ageBased, string olderThanTimeUnitType, int olderThanTimeUnits)
		{
			if (ageBased)
			{
				// Placeholder {4} comes first, so the usage token comes before the rest. For 3 and
				// "day" this gives usage, unit token, "3", unit-type token and "DAYS".
				ScriptConsts.AppendFormat(sb, "{4} {0} \"{1}\" {2} \"{3}S\" ", ScriptConsts.csDelUnit, olderThanTimeUnits, ScriptConsts.csDelUnitType,
					olderThanTimeUnitType.ToUpperInvariant(), ScriptConsts.csDelUseage);
			}
			return this;
		}
		public SqlBackupBuilder AppendFileCleanupData(bool deleteSpecificFile, string filePath, bool cleanSubFolders, 
			bool deleteEmptyFolder, string folderPath, string fileExtension)
		{
			// A specific file and folder cleanup exclude each other: when deleteSpecificFile is
			// true, the folder, extension and subfolder arguments are ignored.
			if (deleteSpecificFile)
			{
				// A missing path writes nothing, not even the delete-file token.
				if (!string.IsNullOrEmpty(filePath))
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.csDelFile);
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csDelFilePath, ScriptConsts.DoubleQuotedStr(filePath));
				}
			}
			else
			{
				if (cleanSubFolders)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.csDelSubFolders);
					// The empty-folder switch is written only together with the subfolder switch.
					if (deleteEmptyFolder)
					{
						ScriptConsts.AppendFormat0(sb, ScriptConsts.csDeleteEmptyFolder);
					}
				}

				if (!string.IsNullOrEmpty(fileExtension))
				{
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csDelExtension, ScriptConsts.DoubleQuotedStr(fileExtension));
				}

				if (!string.IsNullOrEmpty(folderPath))
				{
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csDelFolder, ScriptConsts.DoubleQuotedStr(folderPath));
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendSmartDisk(bool enabled, string host, int port, string client, string pwd)
		{
			// Nothing is written without a host. The port is written only when positive, and the
			// password only when a client name is also given; the password goes through
			// Crypt.EncryptKey first.
			if (enabled && !string.IsNullOrEmpty(host))
			{
				ScriptConsts.AppendFormat01(sb, ScriptConsts.csSmartDiskHost, ScriptConsts.DoubleQuotedStr(host));

				if (port > 0)
				{
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csSmartDiskPort, port);
				}

				if (!string.IsNullOrEmpty(client))
				{
					ScriptConsts.AppendFormat01(sb, ScriptConsts.csSmartDiskUsername, ScriptConsts.DoubleQuotedStr(client));

					if (!string.IsNullOrEmpty(pwd))
					{
						ScriptConsts.AppendFormat01(sb, ScriptConsts.csSmartDiskPassword, ScriptConsts.DoubleQuotedStr(Crypt.EncryptKey(pwd)));
					}
				}
			}
			return this;
		}

		public SqlBackupBuilder AppendSmartDiskOpt(bool enabled, bool dupBackup, bool advProseccing, bool notDupResores)
		{
			// Each option adds its own token, and only when enabled is true.
			if (enabled)
			{
				if (dupBackup)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.csSmartDiskDublicateBackup);
				}

				if (advProseccing)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.csSmartDiskAdvProccessing);
				}

				if (notDupResores)
				{
					ScriptConsts.AppendFormat0(sb, ScriptConsts.csSmartDiskDoNotDudlicateForResores);
				}
			}
			return this;
		}

		public override string ToString() // strongly needs for CheckBackupBuilder
{
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// The hash is taken from the builder's current text, so it changes whenever more is
			// appended.
			return sb.ToString().GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var other = obj as SqlBackupBuilder;
			// Another SqlBackupBuilder is compared through StringBuilder.Equals on the two inner
			// builders; any other type or null returns false.
			return other != null && sb.Equals(other.sb);
		}
	}
}
