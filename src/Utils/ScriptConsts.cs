/*
 * Holds the dash-prefixed switch tokens, persisted property names, version thresholds and
 * day-of-week tables shared across the program, plus static helpers that format, quote and escape
 * text and build file paths. All formatting goes through one invariant culture, so output does not
 * change with the machine's regional settings. The quoting helpers are built on one private
 * character-doubling routine: SingleQuotedStr and QuoteName wrap the results of EscapeString and
 * QuoteString, and GuidToID finishes with SingleQuotedStr. MakeFullFileName builds a path from the
 * trailing-delimiter, name-validation and extension helpers. None of the helpers changes any
 * field, so they can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.Utils
{
    /// <summary>
    /// Every member is static. Const strings are copied into each calling assembly at compile time,
    /// so a changed value only reaches other assemblies after they are rebuilt.
    /// </summary>
    public static class ScriptConsts
	{
        /// <summary>
        /// Each format ends in a space so that pieces appended one after another stay separated.
        /// csFormat0x1 joins its first two arguments with no space: "-D" and "Sales" give "-DSales
        /// ".
        /// </summary>
        public const string csFormat01 = "{0} {1} ";
        public const string csFormat0 = "{0} ";
        public const string csFormat0x1 = "{0}{1} ";
        public const string csFormat01x2 = "{0} {1} {2} ";

        /// <summary>
        /// These extensions already carry their leading dot, which IncludeDotExtension would
        /// otherwise add.
        /// </summary>
        public const string csRptExt = ".txt";
		public const string csHtmlRptExt = ".html";

		/// <summary>
		/// Switch tokens from here on start with a dash. DoubleDashQuotedStr treats a value that
		/// starts with a dash specially, which keeps such values apart from these tokens.
		/// </summary>
		public const string csRpt = "-Rpt";
		public const string csDelTxtRpt = "-DelTxtRpt";
		public const string csHtmlRpt = "-HtmlRpt";
		public const string csDelHtmlRpt = "-DelHtmlRpt";
        
        public const string csRmUnusedSpace = "-RmUnusedSpace";

		public const string csCkDB = "-CkDB";
		public const string csCkDBRepair = "-CkDBRepair";
		public const string csCkDBNoIdx = "-CkDBNoIdx";

		public const string csCkAl = "-CkAl";
		public const string csCkAlNoIdx = "-CkAlNoIdx";
 
		public const string csCkCat = "-CkCat";

		public const string csUpdOptiStats = "-UpdOptiStats";

		public const string csRebldIdx = "-RebldIdx";

		public const string csWriteHistory = "-WriteHistory";

		public const string csBkUpDB = "-BkUpDB";
		public const string csBkUpLog = "-BkUpLog";
		public const string csBkUpMedia = "-BkUpMedia";

		public const string csBkExt = "-BkExt";

		public const string csDelBkUps = "-DelBkUps";

		public const string csCrBkSubDir = "-CrBkSubDir";
		public const string csUseDefDir = "-UseDefDir";

		public const string csBkUpOnlyIfClean = "-BkUpOnlyIfClean";

		public const string csVrfyBackup = "-VrfyBackup";

        public const string csDifferential = "-Differential";

		public const string csUpdStatsTarget = "-UpdStatsTarget";
		public const string csUpdStatsScan = "-UpdStatsScan";

        public const string csThreads = "-Threads";
        public const string csJob = "-job";
        public const string csJobp = "-jobp";

        public const string csEncryptionKey = "-EncryptionKey";
        public const string csPriority = "-Priority";
        public const string csLogging = "-Logging";
        public const string csAffinity = "-Affinity";
        public const string csComment = "-Comment";
        public const string csThrottle = "-Throttle";
        public const string csBufferCount = "-BufferCount";
        public const string csMaxTransferSize = "-MaxTransferSize";
        public const string csCryptLevel = "-CryptLevel";
        public const string csCompressionLevel = "-CompressionLevel";

        public const string csOPTOLR = "-OPTOLR";
        public const string csNOOPTOLR = "-NOOPTOLR";
        public const string csDblClick = "-DblClick";
        public const string csNoINIT = "-NOINIT";

        public const string csFileGroups = "-FileGroups";
        public const string csExpiration = "-Expiration";
        public const string csRetaindays = "-Retaindays";
        public const string csBkFileName = "-BkFileName";
        public const string csExclude = "-Exclude";
        /// <summary>
        /// The field name and its value differ: the token written is -IgnoreOffline.
        /// </summary>
        public const string csAllowOnLine = "-IgnoreOffline";
        public const string csOrdered = "-Ordered";

        public const string csNativeBkUp = "-NativeBkUp";

        /// <summary>
        /// These two are one-letter switches, unlike the spelled-out tokens above.
        /// </summary>
        public const string csInclude = "-D";
		public const string csIOFlag = "-X";

        /// <summary>
        /// These carry no dash and are upper case with underscores, unlike the switch tokens and
        /// unlike the PERSIST_DiskRetry names further down.
        /// </summary>
        public const string IOFlag_DISK_RETRY_COUNT = "DISK_RETRY_COUNT";
        public const string IOFlag_DISK_RETRY_WAIT = "DISK_RETRY_WAIT";

		public const string csReliability = "-Reliability";

		/// <summary>
		/// Both end in a colon and have no dash, so in form they differ from the switch tokens.
		/// </summary>
		public const string csMask = "Mask:";
		public const string csRegex = "Regex:";

		/// <summary>
		/// Plain words with no dash. Each value must be matched exactly as written, including the
		/// spelling of LogShippng.
		/// </summary>
		public const string csOffline = "Offline";
        public const string csSelected = "Selected";
        public const string csDeleted = "Deleted";
        public const string csLogShippng = "LogShippng";
        public const string csIgnoreReplica = "IgnoreReplica";
		public const string csPrimary = "Primary";
		public const string csSecondary = "Secondary";
		public const string csReadOnly = "ReadOnly";

        //maintenance file del:
        public const string csDelFile = "-DELFILE";
        /// <summary>
        /// Most delete switches are all upper case. -DelEmptyFolder and -DelDeviceType are mixed
        /// case, so a case-sensitive match must use them exactly as written.
        /// </summary>
        public const string csDelFilePath = "-DELFILEPATH";
        public const string csDelUseage = "-DELUSEAGE";
        public const string csDelFolder = "-DELFOLDER";
        public const string csDelExtension = "-DELEXTENSION";
        public const string csDelSubFolders = "-DELSUBFOLDERS";
        public const string csDeleteEmptyFolder = "-DelEmptyFolder";
        public const string csDelUnit = "-DELUNIT";
        public const string csDelUnitType = "-DELUNITTYPE";

        public const string csMaintDel = "-MAINTDEL";
        /// <summary>
        /// The value is -DelDeviceType even though the field name does not say so; search by value
        /// when tracing where it is used.
        /// </summary>
        public const string csPhisycalDestinationType = "-DelDeviceType";

        public const string csReorgIDX = "-ReorgIDX";

        //maintenance history cleanup:
        public const string csRMHistory = "-CleanHis";
        /// <summary>
        /// These three are bare words without a dash, unlike csRMHistory above them.
        /// </summary>
        public const string csRMBackup = "BKUP";
        public const string csRMDbMaint = "MAINTPLN";
        public const string csRMJob = "JBS";

        public const string csActivity = "Activity";
        public const string csCentralActivity = "CentralActivity";
		
		public const string csPurgeInfo = "PurgeInfo";

		public const string csLogshipping = "Logshipping";

		public const string csStatus = "Status";

        /// <summary>
        /// csShrinkLog and PERSIST_ShrinkLog have the same value "ShrinkLog", so a string
        /// comparison cannot tell them apart. csShrnkLog is a separate dash switch.
        /// </summary>
        public const string csShrinkLog = "ShrinkLog";

		public const string csSqlStatementSource = "SqlStatementSource";

		public const string csTimeOut = "TimeOut";

        public const string csDelType = "-DELTYPE";
        /// <summary>
        /// Bare words with no dash, used as values rather than switches, next to the -DELTYPE
        /// switch.
        /// </summary>
        public const string csDelFileBkup = "FileBkup";
        public const string csDelFileRpt = "FileRpt";
        public const string csDelFileAny = "FileAny";

        public const string csTo = "-To";
        public const string csMessageTO = "-MessageTO";
        public const string csHtmlPstp = "-HtmlPstp";
        public const string csHtmlFnsh = "-HtmlFnsh";
        
        public const string csOpNotify = "-OpNotify";
        public const string csOpMessage = "-OpMessage";
        public const string csOpSubject = "-OpSubject";
        public const string csOpProfile = "-OpProfile";
        public const string csOpImportance = "-OpImportance";

        public const string csMirror = "-Mirror";
        public const string csAttached = "-Attached";

        public const string csFmtMask = "-FmtMask";

        /// <summary>
        /// .NET date format pattern. "H" gives the hour without a leading zero, so the suffix is
        /// shorter before 10:00: 9:05 gives "905" and 14:05 gives "1405".
        /// </summary>
        public const string csDefaultFormatSuffix = "yyyyMMddHmm";

        public const string csShrnkLog = "-ShrnkLog";
        public const string csWith = "-With";
        /// <summary>
        /// Upper-case words with no dash, unlike the neighbouring -With and -RunId switches.
        /// </summary>
        public const string csNoRecovery = "NORECOVERY";

        public const string csCopyOnly = "COPY_ONLY";
        public const string csRunId = "-RunId";
		
		public const string csNO_OUTPUT = "-NO_OUTPUT";

        #region connection properties for job

        /// <summary>
        /// One- and two-letter connection switches. csPassword (-P) and csEncryptPwd (-EP) are
        /// distinct tokens.
        /// </summary>
        public const string csServer = "-S";
        public const string csUserID = "-U";
        public const string csPassword = "-P";
        public const string csEncryptPwd = "-EP";
        #endregion

        #region tsm backup

        /// <summary>
        /// These are static readonly because Version cannot be a const. They are meant for
        /// comparison with Version's relational operators. Each has four components, and a
        /// three-part version compares lower: new Version("5.1.1") has Revision -1, so it is less
        /// than Version511.
        /// </summary>
        public static readonly Version Version480 = new Version("4.8.0.0");
        public static readonly Version Version500 = new Version("5.0.0.0");
        public static readonly Version Version511 = new Version("5.1.1.0");
        public static readonly Version Version520 = new Version("5.2.0.0");
        public static readonly Version Version530 = new Version("5.3.0.0");

        public const string csTSMClientNode = "-TSMClientNode";
        public const string csTSMClientOwnerPWD = "-TSMClientOwnerPWD";
        public const string csTSMManagementClass = "-TSMManagementClass";
        public const string csTSMConfigFile = "-TSMConfigFile";
        public const string csTSMObject = "-TSMObject";
        public const string csTSMObjectPath = "-TSMObjectPath";
        public const string csTSMDeviceTimeoutMinutes = "-TSMDeviceTimeoutMinutes";

        #endregion

        #region smart disk

        public const string csSmartDiskHost = "-SDHost";
        public const string csSmartDiskPort = "-SDPort";
        public const string csSmartDiskUsername = "-SDUser";
        public const string csSmartDiskPassword = "-SDPwd";
        public const string csSmartDiskDublicateBackup = "-SDDupBk";
        public const string csSmartDiskAdvProccessing = "-SDAdvPrs";
        public const string csSmartDiskDoNotDudlicateForResores = "-SDFstRstr";

        #endregion

        #region v7 keywords

        public static readonly Version Version600 = new Version("6.0.0.0");
        public static readonly Version Version610 = new Version("6.1.0.0");
        public static readonly Version Version650 = new Version("6.5.0.0");
        public static readonly Version Version700 = new Version("7.0.0.0");
        public static readonly Version Version701 = new Version("7.0.1.0");
        public static readonly Version Version710 = new Version("7.1.0.0");

        public const string csSmartDiff = "-SmartDiff";
        public const string csDataDelta = "-DataDelta";
        public const string csSizeDelta = "-SizeDelta";

        public const string csExcludeDays = "-ExcludeDays";

        public const string csNotify = "-NotifyOpt";

        public const string csSingleFile = "-SingleFile";
        public const string csRequireFull = "-RequireFull";

        public const string csAltBkpDir = "-AltBkpDir";

        public const string csBackupEsc = "-BackupEsc";
        public const string csFullDiffRtn = "-FullDiffRtn";
        public const string csLogRtn = "-LogRtn";

        /// <summary>
        /// Bare values with no dash, next to the -NotifyOpt switch.
        /// </summary>
        public const string csNotifyAll = "All";
        public const string csNotifyFailure = "Failure";

        public const string csVerifyOp = "-VerifyOpt";
        public const string csNotifyAgent = "-NotifyAgent";
        #endregion

        public const string csDefaultProfile = "DefaultProfile";

        public const string csLoggingEngine = "-LogEngine";
        public const string csAdaptiveCompression = "-AdaptiveCompression";

        public const string csDefault = "-Default";

        /// <summary>
        /// Built from tokens listed in TemplateAray: database name, backup type, then
        /// year-month-day and hour-minute-second, then the extension. A full backup of "Sales"
        /// would follow the pattern Sales_Full_YYYY-MM-DD-HHMMSS.ext.
        /// </summary>
        public const string csDefaultFileName = "%D_%T_%Y-%m-%d-%H%M%S.%EXT%";

        /// <summary>
        /// Keeps only the database name and backup type tokens, with no timestamp or extension.
        /// </summary>
        public const string csDefaultTSMFileName = "%D_%T";
       
        /// <summary>
        /// Two-letter weekday codes. They are the keys of HashDaysOfWeek and the entries of
        /// ShortWeekDays.
        /// </summary>
        public const string csMn = "MN";
        public const string csTu = "TU";
        public const string csWd = "WD";
        public const string csTh = "TH";
        public const string csFr = "FR";
        public const string csSt = "ST";
        public const string csSn = "SN";

        /// <summary>
        /// Both arrays list Monday first, so index i means the same day in each: index 0 is "MN"
        /// and "Monday", index 6 is "SN" and "Sunday".
        /// </summary>
        public static readonly string[] ShortWeekDays = { csMn, csTu, csWd, csTh, csFr, csSt, csSn };
        /// <summary>
        /// Refers to consts declared further down. Consts are compile-time values, so declaration
        /// order does not matter here.
        /// </summary>
        public static readonly string[] LongWeekDays = { csMonday, csTuesday, csWednesday, csThursday, csFriday, csSaturday, csSunday };

        /// <summary>
        /// Uses the default ordinal, case-sensitive comparer, so "mn" is not found. Reading a
        /// missing key through the indexer throws KeyNotFoundException; TryGetValue avoids that.
        /// </summary>
        public static readonly Dictionary<string, DaysOfWeek> HashDaysOfWeek = new Dictionary<string, DaysOfWeek>
        {
            { csMn, DaysOfWeek.Monday},
            { csTu, DaysOfWeek.Tuesday},
            { csWd, DaysOfWeek.Wednesday },
            { csTh, DaysOfWeek.Thursday },
            { csFr, DaysOfWeek.Friday },
            { csSt, DaysOfWeek.Saturday },
            { csSn, DaysOfWeek.Sunday }
        };

        public const string csMonday = "Monday";
        public const string csTuesday = "Tuesday";
        public const string csWednesday = "Wednesday";
        public const string csThursday = "Thursday";
        public const string csFriday = "Friday";
        public const string csSaturday = "Saturday";
        public const string csSunday = "Sunday";

        /// <summary>
        /// Phrases containing spaces, unlike the single-word values above.
        /// </summary>
        public const string csAllDatabases = "All Databases";
        public const string csAllSystemDatabases = "All System Databases";
        public const string csAllUserDatabases = "All User Databases";

        /// <summary>
        /// Stored procedure names. sp_start_job is SQL Server Agent's procedure for starting a job.
        /// </summary>
        public const string slssqlmaint = "xp_slssqlmaint";
        public const string sqlmaint = "xp_sqlmaint";
        public const string spstartjob = "sp_start_job";

		public const string csGenerateHtmlReport = "GenerateHtmlReport";

		public const string csRepHtmlReportPath = "HtmlReportPath";
        public const string csRepDelHtmlRpt = "DelHtmlRpt";
        public const string csRepDelTxtRpt = "DelTxtRpt";

		/// <summary>
		/// %SERVER% and %INSTANCE% match entries in TemplateAray. %DATABASENAME% is not one of the
		/// TemplateAray tokens, which use %D for the database name.
		/// </summary>
		public const string csTemlateServer = "%SERVER%";
		public const string csTemlateInstance = "%INSTANCE%";

        public const string csDatabase = "%DATABASENAME%";

        /// <summary>
        /// Only the backslash counts as a delimiter, so FileDirectory and the trailing-delimiter
        /// helpers ignore forward slashes.
        /// </summary>
        private static readonly string pathDelimeter = @"\";
        /// <summary>
        /// Verbatim string in which "" stands for a single quote character. The set is \ / : * ? "
        /// &lt; &gt; | [ ] . = and it includes the dot, so dots inside a name become underscores.
        /// </summary>
        private static readonly string csBadChar = @"\/:*?""<>|[].=";

        /// <summary>
        /// Percent-delimited placeholders, in the same style as the TemplateAray tokens.
        /// </summary>
        public const string PACKAGE_DELETE = "%PACKAGE_DELETE%";
		public const string PACKAGE_FOLDER = "%PACKAGE_FOLDER%";

		/// <summary>
		/// A namespace, prefix, root name and element names that belong together. Changing one
		/// alone breaks matching with text that used the old value.
		/// </summary>
		public const string PERSIST_NAMESPACE = "www.microsoft.com/sqlserver/dts/tasks/sqltask";
		public const string PERSIST_NAMESPACE_CLEANUP = "www.microsoft.com/sqlserver/dts/tasks/cleanuptask";
		public const string PERSIST_PREFIX = "SQLTask";
		public const string PERSIST_ROOTNAME = "SqlTaskData";
		public const string PERSIST_RESULTBIND = "ResultBinding";
		public const string PERSIST_RESULTNAME = "ResultName";
		public const string PERSIST_RESULTTYPE = "ResultType";
		public const string PERSIST_DTSVARNAME = "DtsVariableName";
		public const string PERSIST_DATABASENAME = "DatabaseName";
		public const string PERSIST_DATABASES = "SelectedDatabases";
		public const string PERSIST_DATABASESELECTIONTYPE = "DatabaseSelectionType";
		public const string PERSIST_EXTENDEDLOGGING = "ExtendedLogging";
		public const string PERSIST_IGNORENOTONLINESTATE = "IgnoreDatabasesInNotOnlineState";
		public const string PERSIST_LOCALCONNECTION = "LocalConnectionForLogging";
		public const string PERSIST_OBJECTTYPE = "ObjectType";
		public const string PERSIST_SERVERVERSION = "ServerVersion";
		public const string PERSIST_TABLENAME = "TableName";
		public const string PERSIST_TABLES = "SelectedTables";
		public const string PERSIST_TABLESELECTIONTYPE = "TableSelectionType";
		public const string PERSIST_TASKNAME = "TaskName";

        /// <summary>
        /// Some persisted names share values with other constants: PERSIST_EXTENDEDLOGGING and
        /// xmlExtendedLogging are both "ExtendedLogging", and PERSIST_BACKUPDEVICETYPE and
        /// csBackupDeviceType are both "BackupDeviceType".
        /// </summary>
        public const string PERSIST_CreateVersion = "LiteSpeedCreateVersion";

        public const string csLiteSpeedExcludeMode = "LiteSpeedExcludeMode";
        public const string csLiteSpeedOrdered = "LiteSpeedOrdered";
        public const string csLiteSpeedExclude = "LiteSpeedExclude";
        public const string csLiteSpeedAllowesOnline = "LiteSpeedAllowesOnline";

		/// <summary>
		/// List and item names come in pairs, for example ExcludeMaskList with ExcludeMask, and
		/// IncludeRegexList with IncludeRegex.
		/// </summary>
		public const string PERSIST_ExcludeMaskList = "ExcludeMaskList";
		public const string PERSIST_ExcludeMask = "ExcludeMask";
		public const string PERSIST_ExcludeRegexList = "ExcludeRegexList";
		public const string PERSIST_ExcludeRegex = "ExcludeRegex";
		public const string PERSIST_IncludeMaskList = "IncludeMaskList";
		public const string PERSIST_IncludeMask = "IncludeMask";
		public const string PERSIST_IncludeRegexList = "IncludeRegexList";
		public const string PERSIST_IncludeRegex = "IncludeRegex";
		public const string PERSIST_INCLUDEINDEXES = "IncludeIndexes";
		public const string PERSIST_COMPACT = "CompactLargeObjects";
		public const string PERSIST_AGENTJOBID = "AgentJobID";
		public const string PERSIST_REMOVEOLDERTHAN = "RemoveOlderThan";
		public const string PERSIST_REMOVETIMETYPE = "TimeUnitsType";
		public const string PERSIST_AGEBASED = "AgeBased";
        public const string PERSIST_CLEANSUBFOLDERS = "CleanSubFolders";
        

        public const string PERSIST_FILEEXTENSION = "FileExtension";
        public const string PERSIST_FILEPATH = "FilePath";
        public const string PERSIST_FOLDERPATH = "FolderPath";
        /// <summary>
        /// The field name and its value differ: the persisted name is DeleteSpecificFile.
        /// </summary>
        public const string PERSIST_MODE = "DeleteSpecificFile";
        public const string PERSIST_SELECTEDFILETYPE = "FileTypeSelected";
        public const string PERSIST_DeleteEmptySubFolder = "LiteSpeedDeleteEmptySubFolder";
        public const string csOlderThanTimeUnitType = "OlderThanTimeUnitType";
        public const string csOlderThanTimeUnits = "OlderThanTimeUnits";
        
        public const string PERSIST_REMOVEAGENT = "RemoveAgentHistory";
		public const string PERSIST_REMOVEBACKUPRESTORE = "RemoveBackupRestoreHistory";
		public const string PERSIST_REMOVEDBMAINT = "RemoveDbMaintHistory";

		public const string PERSIST_RemoveActivity = "RemoveActivity";
        
        public const string PERSIST_RemoveCentralActivity = "RemoveCentralActivity";
		
		public const string PERSIST_PurgeActivityInfo = "PurgeActivityInfo";

		public const string PERSIST_RemoveLogshipping = "RemoveLogshipping";

		public const string PERSIST_RemoveStatus = "RemoveStatus";

        public const string PERSIST_ShrinkLog = "ShrinkLog";

        public const string PERSIST_MESSAGE = "Message";

		public const string PERSIST_OPERATORNOTIFY = "OperatorNotify";
		public const string PERSIST_OPERATORNOTIFYLIST = "OperatorNotifyList";
        public const string PERSIST_PROFILE = "Profile";
		public const string PERSIST_SUBJECT = "Subject";
		public const string PERSIST_IMPORTANCE = "Importance";

		public const string PERSIST_ADVKEEPONLINE = "KeepOnline";
		public const string PERSIST_ADVSORT = "Sort";
		public const string PERSIST_PERCENTAGE = "Percentage";
		public const string PERSIST_USEORIGINALAMOUNT = "UseOriginalAmount";
		public const string PERSIST_DATABASEPERCENTLIMIT = "DatabasePercentLimit";
		public const string PERSIST_DATABASERETURNFREESPACE = "DatabaseReturnFreeSpace";
		public const string PERSIST_DATABASESIZELIMIT = "DatabaseSizeLimit";
		public const string PERSIST_UPDATESAMPLEVALUE = "UpdateSampleValue";
		public const string PERSIST_UPDATESCANTYPE = "UpdateScanType";
		public const string PERSIST_UPDATETYPE = "UpdateStatisticsType";

		/// <summary>
		/// Another list and item pair: BackupDestinationList with BackupDestinationLocation.
		/// </summary>
		public const string PERSIST_MANUALDESTINATIONLIST = "BackupDestinationList";
		public const string PERSIST_MANUALDESTINATIONNAME = "BackupDestinationLocation";
		public const string PERSIST_ACTIONONEXISTING = "BackupActionForExistingBackups";
		public const string PERSIST_AUTODESTINATIONPATH = "BackupDestinationAutoFolderPath";
		public const string PERSIST_BACKUPACTION = "BackupAction";
		public const string PERSIST_BACKUPCOMPRESSIONACTION = "BackupCompressionAction";
		public const string PERSIST_BACKUPDESTINATIONTYPE = "BackupDestinationType";
		public const string PERSIST_BACKUPDEVICETYPE = "BackupDeviceType";

        public const string PERSIST_BACKUPFILEEXTENSION = "BackupFileExtension";

		public const string PERSIST_BACKUPGROUPS = "BackupFileGroupsFiles";
		public const string PERSIST_BACKUPISINCREMENTAL = "BackupIsIncremental";
		public const string PERSIST_BACKUPPHISYCALDEVICETYPE = "BackupPhisycalDestinationType";
		public const string PERSIST_BACKUPTAILLOG = "BackupTailLog";
		public const string PERSIST_CREATESUBFOLDER = "BackupCreateSubFolder";
		public const string PERSIST_EXPIREDATE = "ExpireDate";
		public const string PERSIST_INDAYS = "InDays";
		public const string PERSIST_RETAINDAYS = "RetainDays";
		public const string PERSIST_USEEXPIRATION = "UseExpiration";
		public const string PERSIST_VERIFYINTEGRITY = "BackupVerifyIntegrity";
        /// <summary>
        /// These two values differ ("BackupCopyOnly" and "CopyOnlyBackup") even though the names
        /// look alike.
        /// </summary>
        public const string PERSIST_BACKUPCOPYONLY = "BackupCopyOnly";
        public const string PERSIST_COPYONLYBACKUP = "CopyOnlyBackup";
        public const string PERSIST_IGNOREREPLICATYPE = "IgnoreReplicaType";

        public const string csLiteSpeedUseExpireDate = "LiteSpeedUseExpireDate";
        public const string csLiteSpeedExpireDays = "LiteSpeedExpireDays";
        public const string csLiteSpeedExpireDate = "LiteSpeedExpireDate";
        public const string csLiteSpeedExpireDateInDays = "LiteSpeedExpireDateInDays";
        public const string csLiteSpeedEnabledOlderThan = "LiteSpeedEnabledOlderThan";
        public const string csLiteSpeedOlderThanTimeUnits = "LiteSpeedOlderThanTimeUnits";
        public const string csLiteSpeedOlderThanTimeUnitType = "LiteSpeedOlderThanTimeUnitType";
        public const string csLiteSpeedBackupTailLog = "LiteSpeedBackupTailLog";
        public const string csLiteSpeedBackupCopyOnly = "LiteSpeedBackupCopyOnly";

        public const string csTableBackupType = "TableBackupType";
        public const string csBackupDeviceType = "BackupDeviceType";
        public const string csBackupEntireDatabase = "BackupEntireDatabase";
        public const string csBackupDestinationManualList = "BackupDestinationManualList";

        public const string PERSIST_LiteSpeedAffinity = "LiteSpeedAffinity";
        public const string PERSIST_LiteSpeedBackupThreads = "LiteSpeedBackupThreads";
        public const string PERSIST_LiteSpeedBufferCount = "LiteSpeedBufferCount";
        public const string PERSIST_LiteSpeedComment = "LiteSpeedComment";
        public const string PERSIST_LiteSpeedCompressionLevel = "LiteSpeedCompressionLevel";
        public const string PERSIST_LiteSpeedEncryptionLevel = "LiteSpeedEncryptionLevel";
        public const string PERSIST_LiteSpeedLogging = "LiteSpeedLogging";
        public const string PERSIST_LiteSpeedMaxTransferSize = "LiteSpeedMaxTransferSize";
        public const string PERSIST_LiteSpeedOptimizeOLRSpeed = "LiteSpeedOptimizeOLRSpeed";
        public const string PERSIST_LiteSpeedPassword = "LiteSpeedPassword";
        public const string PERSIST_LiteSpeedPriority = "LiteSpeedPriority";
        public const string PERSIST_LiteSpeedSecureBackup = "LiteSpeedSecureBackup";
        public const string PERSIST_LiteSpeedThrottle = "LiteSpeedThrottle";

		public const string PERSIST_LiteSpeedDlbClick = "LiteSpeedDlbClick";
		public const string PERSIST_LiteSpeedDlbClickStubloaderOnly = "LiteSpeedDlbClickStubloaderOnly";

        public const string PERSIST_LiteSpeedTimestampSuffix = "LiteSpeedTimestampSuffix";

        public const string PERSIST_LiteSpeedShrinkLogFile = "LiteSpeedShrinkLogFile";
        //persist
        public const string PERSIST_DiskRetryCount = "DiskRetryCount";
        /// <summary>
        /// Mixed-case persisted names, distinct from the upper-case IOFlag_ values with
        /// underscores.
        /// </summary>
        public const string PERSIST_DiskRetryWait = "DiskRetryWait";

        public const string PERSIST_Reliability = "Reliability";

        public const string PERSIST_FileTemplate = "FileTemplate";

        /// <summary>
        /// Same text as csAdaptiveCompression but without the leading dash.
        /// </summary>
        public const string PERSIST_Adaptive = "AdaptiveCompression";


		/// <summary>
		/// List and item pairs: LiteSpeedMirrorPathList with LiteSpeedMirrorLocation, and
		/// LiteSpeedAttachedList with LiteSpeedAttachedLocation.
		/// </summary>
		public const string PERSIST_MIRRORPATHLIST = "LiteSpeedMirrorPathList";
		public const string PERSIST_MIRRORPATHNAME = "LiteSpeedMirrorLocation";

		public const string PERSIST_ATTACHEDLIST = "LiteSpeedAttachedList";
		public const string PERSIST_ATTACHEDNAME = "LiteSpeedAttachedLocation";

		public const string PERSIST_LiteSpeedTSMConfigFile = "LiteSpeedTSMConfigFile";
		public const string PERSIST_TSMUsePasswordAccessGenerate = "TSMUsePasswordAccessGenerate";
		public const string PERSIST_TSMIsArchive = "TSMIsArchive";
		public const string PERSIST_TSMClientNode = "TSMClientNode";
		public const string PERSIST_TSMClientOwnerPassword = "TSMClientOwnerPassword";
		public const string PERSIST_TSMManagementClass = "TSMManagementClass";
		public const string PERSIST_TSMDeviceTimeoutMinutes = "TSMDeviceTimeoutMinutes";
		public const string PERSIST_TSMBackupTo = "LiteSpeedTSMBackupTo";
		public const string PERSIST_TSMBackupToList = "LiteSpeedTSMBackupToList";
		public const string PERSIST_TSMBackupPath = "LiteSpeedTSMBackupPath";
		public const string PERSIST_TSMBackupPathList = "LiteSpeedTSMBackupPathList";

		public const string PERSIST_SmartDiskHost = "SmartDiskHost";
		public const string PERSIST_SmartDiskPort = "SmartDiskPort";
		public const string PERSIST_SmartDiskUsername = "SmartDiskUsername";
		public const string PERSIST_SmartDiskPassword = "SmartDiskPassword";
		public const string PERSIST_SmartDiskDublicateBackup = "SmartDiskDublicateBackup";
		public const string PERSIST_SmartDiskAdvProccessing = "SmartDiskAdvProccessing";
		public const string PERSIST_SmartDiskEnableFastResore = "SmartDiskEnableFastResore";

		public const string PERSIST_IsDatabasePagesChanged = "IsDatabasePagesChanged";
        public const string PERSIST_PercentChanged = "LiteSpeedPercentChanged";

        public const string PERSIST_CreateUniqFileName = "LiteSpeedCreateUniqFileName";
        public const string PERSIST_FullBackupUnits = "LiteSpeedFullBackupUnits";
        public const string PERSIST_FullBackupUnitType = "LiteSpeedFullBackupUnitType";
        public const string PERSIST_ExcludeDaysOfWeek = "LiteSpeedExcludeDaysOfWeek";
        public const string PERSIST_Verification = "LiteSpeedVerification";

        public const string PERSIST_Notification = "LiteSpeedNotification";
        public const string PERSIST_AgentOperator = "LiteSpeedAgentOperator";
        public const string PERSIST_VerifyExistsPrior = "LiteSpeedVerifyExistsPrior";

        public const string PERSIST_CheckAlternateFolder = "LiteSpeedCheckAlternateFolder";
        public const string PERSIST_AlternateFolder = "LiteSpeedAlternateFolder";

        public const string PERSIST_BackupEscalation = "BackupEscalation";
        public const string PERSIST_UseFullDiffBackupRetention = "UseFullDiffBackupRetention";
        public const string PERSIST_FullDiffBackupRetention = "FullDiffBackupRetention";
        public const string PERSIST_UseLogBackupRetention = "UseLogBackupRetention";
        public const string PERSIST_LogBackupRetention = "LogBackupRetention";

		/// <summary>
		/// xmlExtendedLogging has the same value as PERSIST_EXTENDEDLOGGING, so the two are
		/// interchangeable in string comparisons.
		/// </summary>
		public const string xmlEmailReportToOperator = "EmailReportToOperator";
		public const string xmlTextReportInNewFile = "TextReportInNewFile";
        public const string xmlGenerateTextReport = "GenerateTextReport";
        public const string xmlExtendedLogging = "ExtendedLogging";
        public const string xmlLogRemote = "LogRemote";
        public const string xmlRemoteConnectionName = "RemoteConnectionName";
        public const string xmlTextReportPath = "TextReportPath";
        public const string xmlGenerateEmailReport = "GenerateEmailReport"; 
        public const string xmlLoggingEngine = "LoggingEngine";
		public const string LocalConnectionForReportingAndLogging = "LocalConnectionForReportingAndLogging";
		/// <summary>
		/// RunId is the bare name; csRunId is the dash switch "-RunId".
		/// </summary>
		public const string RunId = "RunId";
		public const string SubplanSortIndex = "SubplanSortIndex";

        public const string NsSubPlans = "subplans";
		
		/// <summary>
		/// Invariant culture makes numbers and dates format the same on every machine: 1.5 stays
		/// "1.5" rather than "1,5".
		/// </summary>
		private static readonly System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.InvariantCulture;


		#region Function Library
        /// <summary>
        /// Wraps string.Format with the invariant culture. The format and arguments follow
        /// string.Format's rules, so a bad placeholder throws FormatException.
        /// </summary>
        public static string Format(string format, params object[] param)
        {
            return string.Format(cultureInfo, format, param);
        }

        /// <summary>
        /// Plain append with no formatting, so culture plays no part.
        /// </summary>
        public static void Append(StringBuilder builder, string value)
        {
            builder.Append(value);
        }

        /// <summary>
        /// Writes "name = ON, " or "name = OFF, ". Each call ends with a comma and space, so
        /// consecutive calls form a list whose last item also ends with ", ".
        /// </summary>
        public static void AppendBool(StringBuilder builder, string property, bool value)
        {
            builder.AppendFormat(cultureInfo, "{0} = {1}, ", property, value ? "ON" : "OFF");
        }

		/// <summary>
		/// Same as Format but appends to the builder instead of returning a new string.
		/// </summary>
		public static void AppendFormat(StringBuilder builder, string format, params object[] param)
		{
			builder.AppendFormat(cultureInfo, format, param);
		}

        /// <summary>
        /// Appends param followed by a space, using csFormat0.
        /// </summary>
        public static void AppendFormat0(StringBuilder builder, object param)
        {
            builder.AppendFormat(cultureInfo, ScriptConsts.csFormat0, param);
        }

        /// <summary>
        /// Appends script, a space, param and a trailing space: "-Threads" and 3 give "-Threads 3
        /// ".
        /// </summary>
        public static void AppendFormat01(StringBuilder builder, string script, object param)
        {
            builder.AppendFormat(cultureInfo, ScriptConsts.csFormat01, script, param);
        }

        /// <summary>
        /// Four-digit year, month and day with no separators, then a space and 24-hour time. An
        /// afternoon time such as 14:05:09 appears as "14:05:09", not "2:05:09".
        /// </summary>
        public static string DateTimeSql(DateTime dateTime)
        {
            return dateTime.ToString("yyyyMMdd HH:mm:ss", cultureInfo);
        }

        /// <summary>
        /// Turns a GUID string into an upper-case, single-quoted literal, for example "{ab12...}"
        /// becomes "'AB12...'".
        /// </summary>
        public static string GuidToID(string id)
        {
            // remove curly braces if any
            if (!string.IsNullOrEmpty(id) && id[0] == '{')
            {
                // Drops the first and last characters when the string starts with a brace; the
                // last character is assumed to be the closing brace.
                id = id.Substring(1, id.Length - 2);
            }

            // Guid's constructor throws on text it cannot parse. ToString gives the hyphenated
            // 36-character form in lower case, which is then upper-cased and quoted.
            return SingleQuotedStr(new Guid(id).ToString().ToUpperInvariant());
        }

        /// <summary>
        /// Doubles each embedded double quote, then wraps the result: a"b becomes "a""b". s must
        /// not be null.
        /// </summary>
        public static string DoubleQuotedStr(string s)
        {
            return string.Format(cultureInfo, "\"{0}\"", s.Replace("\"", "\"\""));
        }

        /// <summary>
        /// For a value that starts with one or more dashes, doubles the leading run: "-x" becomes
        /// "--x", and "--x" becomes "----x". Values that do not start with a dash, and null or
        /// empty values, are returned unchanged.
        /// </summary>
        public static string DoubleDashQuotedStr(string s)
        {
            if (!string.IsNullOrEmpty(s) && s[0] == '-')
            {
                // Counts the run of leading dashes and stops at the first other character. The
                // check above guarantees at least one dash.
                int n = 0;
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] != '-')
                    {
                        break;
                    }

                    n++;
                }

                if (n > 0)
                {
                    // Prepends as many dashes as were counted, so the run ends up twice as long.
                    return new string('-', n) + s;
                }
            }

            return s;
        }

        /// <summary>
        /// Copies s character by character, writing each occurrence of c twice. s must not be null,
        /// because foreach over null throws.
        /// </summary>
        private static string EscapeString(IEnumerable<char> s, char c)
        {
            var sb = new StringBuilder();

            foreach(char ch in s)
            {
                sb.Append(ch);
                // The doubling follows the copy, so "O'Neil" with c = '\'' becomes "O''Neil".
                if(c == ch)
                {
                    sb.Append(ch);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Doubles single quotes for use inside a single-quoted literal; SingleQuotedStr adds the
        /// outer quotes.
        /// </summary>
        public static string EscapeString(string s)
        {
            return EscapeString(s, '\'');
        }

        /// <summary>
        /// Doubles closing brackets only, so "a]b" becomes "a]]b"; QuoteName adds the outer
        /// brackets.
        /// </summary>
        public static string QuoteString(string s)
        {
            return EscapeString(s, ']');
        }

        /// <summary>
        /// Reverses SingleQuotedStr: "'O''Neil'" becomes "O'Neil". Input that does not start with a
        /// quote is returned unchanged.
        /// </summary>
        public static string SingleUnquotedStr(string s)
        {
            s = s ?? string.Empty;	// s can be null
            if(s.Length > 0 && s[0] == '\'')
            {
                // Takes the first character as the opening quote and the last as the closing one,
                // then collapses each doubled quote.
                return s.Substring(1, s.Length - 2).Replace("''", "'");
            }

            return s;
        }

        /// <summary>
        /// Escapes with EscapeString, then wraps in single quotes: O'Neil gives 'O''Neil'.
        /// </summary>
        public static string SingleQuotedStr(string s)
        {
            return string.Format(cultureInfo, "'{0}'", EscapeString(s));
        }

		/// <summary>
		/// Escapes with QuoteString, then wraps in brackets: a]b gives [a]]b].
		/// </summary>
		public static string QuoteName(string s)
		{
			return string.Format(cultureInfo, "[{0}]", QuoteString(s));
		}

		/// <summary>
		/// Returns the text before the last backslash, with any trailing backslash also removed:
		/// C:\a\b\f.bak gives C:\a\b. Null, empty, or a string with no backslash gives an empty
		/// string.
		/// </summary>
		public static string FileDirectory(string s)
		{
            s = s ?? string.Empty;	// can be null
			if (s.Length > 0)
			{
				int index = s.LastIndexOf(pathDelimeter);
				// When the last backslash directly follows another one, as in C:\a\\f, the
				// substring C:\a\ loses its own trailing delimiter and becomes C:\a.
				s = index >= 0 ? ExcludeTrailingPathDelimiter(s.Substring(0, index)) : string.Empty;
			}

			return s;
		}

		/// <summary>
		/// Null or empty gives an empty string, "bak" becomes ".bak", and ".bak" is returned
		/// unchanged.
		/// </summary>
		public static string IncludeDotExtension(string s)
		{
            if(string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
			if (s.Length > 0 && s[0] != '.')
			{
				return '.' + s;
			}

			return s;
		}

        /// <summary>
        /// Replaces every character of name that appears in invalidChar with '_', keeping the
        /// length the same. Null becomes an empty string. Each character is checked against every
        /// invalid character, so the cost is the product of the two lengths.
        /// </summary>
        private static string ValidateName(string name, string invalidChar)
        {
            char[] array = (name ?? string.Empty).ToCharArray();
            int n = array.GetLength(0);
            int nInvalidChar = invalidChar.Length;

            for (int i = 0; i < n; i++)
			{
                for (int k = 0; k < nInvalidChar; k++)
				{
					if (array[i] == invalidChar[k])
					{
						array[i] = '_';
					}
				}
			}

			return new string(array);
		}

        /// <summary>
        /// Joins folder, cleaned name and extension. The apostrophe is added to the bad set here.
        /// The extension is attached after cleaning, so its dot survives even though dots inside
        /// the name are replaced: D:\Bk, db:1's and bak give D:\Bk\db_1_s.bak. Unlike the public
        /// ValidateName, this path does not trim the name.
        /// </summary>
        public static string MakeFullFileName(string filePath, string fileName, string fileExt)
		{
			return IncludeTrailingPathDelimiter(filePath) + ValidateName(fileName, csBadChar + "'") + IncludeDotExtension(fileExt);
		}

        /// <summary>
        /// Removes only one trailing backslash: C:\a\\ becomes C:\a\. s must not be null.
        /// </summary>
        public static string ExcludeTrailingPathDelimiter(string s)
        {
            if(s.EndsWith(pathDelimeter))
            {
                return s.Remove(s.Length - 1, 1);
            }

            return s;
        }

        /// <summary>
        /// Adds a backslash only when none ends the string, so repeated calls do not stack
        /// delimiters: C:\a becomes C:\a\.
        /// </summary>
        public static string IncludeTrailingPathDelimiter(string s)
        {
            return s.EndsWith(pathDelimeter) ? s : s + pathDelimeter;
        }

		/// <summary>
		/// Replaces the csBadChar characters and then trims surrounding whitespace, so " a.b "
		/// becomes "a_b". The apostrophe is not in this set.
		/// </summary>
		public static string ValidateName(string name)
		{
            return ValidateName(name, csBadChar).Trim();
		}

        /// <summary>
        /// True if any bit of flag is set in enumFlag, for example 6 and 2 give true.
        /// </summary>
        private static bool GetEnumFlag(int enumFlag, int flag)
        {
            return ((enumFlag & flag) != 0);
        }

        /// <summary>
        /// Setting ORs the bit in. Clearing ANDs with 0xFFFF minus the flag, which leaves only the
        /// low 16 bits: 7 with flag 2 cleared gives 5.
        /// </summary>
        private static int SetEnumFlag(int enumFlag, int flag, bool on)
        {
            return on ? enumFlag | flag : enumFlag & (0xFFFF ^ flag);
        }

		#endregion

		/// <summary>
		/// Each entry is a token and its description separated by '|', so splitting on the first
		/// '|' gives both parts. It is exposed as non-generic IEnumerable, so items come out as
		/// object and must be cast to string.
		/// </summary>
		public static IEnumerable TemplateAray = new string[] {
			"%a|" + "Abbreviated weekday name",
			"%A|" + "Full weekday name",
			"%b|" + "Abbreviated month name",
			"%B|" + "Full month name",
			"%d|" + "Day of the month (01-31)",
			"%H|" + "Hour in 24h format (00-23)",
			"%I|" + "Hour in 12h format (01-12)",
			"%j|" + "Day of the year (001-366)",
			"%m|" + "Month as a decimal number",
			"%M|" + "Minute (00-59)",
			"%p|" + "AM or PM designation",
			"%S|" + "Second (00-59)",
			"%U|" + "Week number with the first Sunday as the first day of week one (00-53)",
			"%w|" + "Weekday as a decimal number with Sunday as 0 (0-6)",
			"%W|" + "Week number with the first Monday as the first day of week one (00-53)",
			"%y|" + "Year, last two digits (00-99)",
			"%Y|" + "Year",
			"%Z|" + "Timezone name or abbreviation",
			"%z|" + "Timestamp",
			"%D|" + "Backup database name",
			"%T|" + "Backup type (Full, Diff, TLog)",
			"%DATE%|" + "Short alias for %Y%m%d",
			"%TIME%|" + "Short alias for %H%M%S",
			"%DATETIME%|" + "Short alias for %Y%m%d%H%M%S",
			"%DEFAULTDIR%|" + "Default backup folder for MSSQL",
			"%SERVER%|" + "MSSQL Server name",
			"%INSTANCE%|" + "MSSQL Instance name",
			"%EXT%|" + "Backup file extension"
			};
	}
}
