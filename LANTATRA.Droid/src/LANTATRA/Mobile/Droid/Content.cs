/*
 * Brings the app up on Android in one of two ways. On first start, Init builds the storage folders
 * under the app's files directory, starts logging, copies a logcat dump into the send folder,
 * resets the scanner profiles, opens the SQLite database and configures the sync engine. When
 * CoreInit is already true, InitIfNecessary only refreshes the root path, the database, the sync
 * engine if it is missing, and the web service contexts. Every static path derives lazily from
 * AppPath, so _appPath must be set before any of them is read. InitHarmonie must run before
 * InitWexWebServices, which reads the project that InitHarmonie saved.
 */
using Android.Content;
using Android.Content.PM;
using LANTATRA.Logger;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.WSCalls.Dock;
using Java.IO;
using Milerix.Droid.Helper;
using Milerix.Harmonie;
using System;
using System.IO;
using System.Threading.Tasks;
using static LANTATRA.Logger.LogHelper;
using Directory = System.IO.Directory;
using File = Java.IO.File;
using Path = System.IO.Path;

namespace LANTATRA.Mobile.Droid
{
	/// <summary>
	/// Process-wide singleton holding the start-up flags; its storage paths are static and shared
	/// by every instance.
	/// </summary>
	public class Content
	{
		private static Content _instance;

		public static Content Instance
		{
#pragma warning disable CS8603 // Existence possible d'un retour de référence null.
			get
			{
				// Created on first read; the setter can replace or clear the shared instance.
				if (_instance == null)
				{
					_instance = new Content();
				}
				return _instance;
			}
#pragma warning restore CS8603 // Existence possible d'un retour de référence null.
			set => _instance = value;
		}

		/// <summary>
		/// CoreInit becomes true only as the last step of a completed Init, so an exception partway
		/// leaves it false and the next call repeats the full start-up.
		/// </summary>
		public bool CoreInit = false;
		public bool InitLight = false;

		private const string _dbFileName = "LANTATRA.sqlite";

		private const string _sourcePath = "";

		private static string? _dbPath;
		private static string? _dbFilePath;

		private static string? _appPath;
		private static string? _arcPath;
		private static string? _sndPath;
		private static string? _rcvPath;
		private static string? _templatesPath;
		private static string? _documentsPath;
		private static string? _logPath;
		private static string? _filePath;
		private static string _tmpPicturePath;

		/// <summary>
		/// Returns false when it had to run the full Init and true when only the light refresh ran,
		/// so callers can tell which path was taken.
		/// </summary>
		public async Task<bool> InitIfNecessary(Context context)
		{
			if (!CoreInit)
			{
				LogHelper.Warn("RESTORE", "RESTORE START");
				await Init(context);
				LogHelper.Warn("RESTORE", "RESTORE DONE");
				return false;
			}

			_appPath = $"{context.FilesDir.AbsolutePath}{Path.DirectorySeparatorChar}";

			// re-set db file path, may have changed after app upgrade
			AssistantDataBase.Init(DbFilePath, false);

			// The sync engine is rebuilt only when no instance exists, because the default project
			// read just below comes from it.
			if (SyncHelper.Instance == null)
			{
				await InitHarmonie();
			}

			var HrtProject = SyncHelper.Instance.Conf.GetDefaultProject();
			InitWexWebServices(HrtProject);
			InitLight = true;

			return true;
		}

		public async Task Init(Context context)
		{
			if (CoreInit)
			{
				return;
			}

			// AppPath must be set before the directory calls below, since every derived path is
			// built from it on first read.
			_appPath = $"{context.FilesDir.AbsolutePath}{Path.DirectorySeparatorChar}";

			Directory.CreateDirectory(AppPath);
			Directory.CreateDirectory(LogPath);
			Directory.CreateDirectory(SndPath);
			Directory.CreateDirectory(RcvPath);
			Directory.CreateDirectory(DbPath);
			// The archive folder is emptied on every full start by deleting it with its contents
			// and creating it again.
			if (Directory.Exists(ArcPath))
			{
				Directory.Delete(ArcPath, true);
			}

			Directory.CreateDirectory(ArcPath);
			Directory.CreateDirectory(FilePath);

			Directory.CreateDirectory(DocumentsPath);
			Directory.CreateDirectory(TemplatesPath);

			// Logging starts only after the log and send folders exist, since both are passed to
			// it.
			LogHelper.Init(LogPath, SndPath, "Info", "log", new LogCallBack());

			var Version = Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName;

			LogHelper.Info("START", "**** App V.{0} Starting @{1} *****", Version, DateTime.Now);
			// Milliseconds in the timestamp give each start its own dump file in the send folder,
			// e.g. logLantatra_2024-03-05_142233_017.txt.
			string dumpFile = Path.Combine(SndPath, $"logLantatra_{DateTime.Now:yyyy-MM-dd_HHmmss_fff}.txt");

			LogHelper.Info("START", "Dumping logcat '{0}'", dumpFile);
			LogLantatraHelper.CopyLog(dumpFile);

			// These three DataWedge profiles are deleted before InitDatawedge runs.
			LANTATRA.Droid.Barcode.DataWedge.DataWedgeHelper.DeleteProfile(context, "milerix");
			LANTATRA.Droid.Barcode.DataWedge.DataWedgeHelper.DeleteProfile(context, "milerixNew");
			LANTATRA.Droid.Barcode.DataWedge.DataWedgeHelper.DeleteProfile(context, "milerixLANTATRA");

			LANTATRA.Droid.Barcode.DataWedge.DataWedgeHelper.InitDatawedge(context);

			// The flag is true when the database file had to be created, and its value is kept
			// until the sync configuration exists.
			bool baseCreated = AssistantDataBase.Init(DbFilePath, true);

			await InitHarmonie();
			if (baseCreated)
			{
				// A newly created database starts the default project's sync state from Reset,
				// saved at once.
				SyncHelper.Instance.Conf.GetDefaultProject().StableLastSync = StableLastSync.Reset;
				await SyncHelper.Instance.Conf.Save();
			}

			var HrtProject = SyncHelper.Instance.Conf.GetDefaultProject();
			InitWexWebServices(HrtProject);
			CoreInit = true;
		}

		private async Task InitHarmonie()
		{
			// The SQLite provider is registered before the sync engine is created on the app path.
			SQLitePCL.Batteries_V2.Init();

			await SyncHelper.CreateInstanceAsync(AppPath, true);
			var VersionName = Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName;
			SyncHelper.Instance.Conf.DefaultProject = "LANTATRA";
			await SyncHelper.Instance.Conf.Save();

			// Integer division drops the last two digits of the version code: 51703 becomes 517,
			// giving "517"; 4500 becomes 45, padded to "045".
			int newAppVersionBuild = Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionCode;
			newAppVersionBuild /= 100;

			var newVersion = newAppVersionBuild.ToString("000");
			// PostPatch compares the stored version with the new one before the next lines
			// overwrite Version, so this order must be kept.
			PostPatch(SyncHelper.Instance.Conf.GetDefaultProject().Version, newVersion);

			var HrtProject = SyncHelper.Instance.Conf.GetDefaultProject();
			HrtProject.AppParams["APPTYPE"] = VersionName;
			HrtProject.Version = newVersion;
			HrtProject.AppParams["VIALICENCING"] = SyncHelper.Instance.DeviceInfo.PlatformInfo.Platformname;
			// GOOGLEPLAY is "True" only when the device is not reported as MDM-managed.
			bool googlePlay = !(new DependencyService.DeviceCapabilities().IsMDMDevice());
			HrtProject.AppParams["GOOGLEPLAY"] = googlePlay.ToString();

			HrtProject.GZipException = "*";

			await SyncHelper.Instance.Conf.Save();
		}

		/// <summary>
		/// Each of the three service contexts is created and configured only once per process.
		/// Later calls leave an existing context unchanged even if the server URL has changed. An
		/// empty DeviceId becomes -1, and a non-numeric one makes int.Parse throw.
		/// </summary>
		private static void InitWexWebServices(Project HrtProject)
		{
			string HarmonieUrl = HrtProject.ActiveConnection.ServerURL;
			if (WSContextDock.Instance == null)
			{
				WSContextDock.CreateInstance();
				WSContextDock.Instance.SetHarmonieBaseUrl(HarmonieUrl);
				WSContextDock.Instance.HarmonieDeviceId = !string.IsNullOrEmpty(HrtProject.DeviceId) ? int.Parse(HrtProject.DeviceId) : -1;
				WSContextDock.Instance.IhmInteract = new WSIhmInteract();
				// Trip window limits come from the parameters table, each defaulting to 5 days.
				WSContextDock.Instance.LimitDaysAfter = AssistantParameters.GetInt("getTripLimitDaysAfter", 5);
				WSContextDock.Instance.LimitDaysBefore = AssistantParameters.GetInt("getTripLimitDaysBefore", 5);
			}
			if (LANTATRA.WSCalls.OBC.WSContextOBC.Instance == null)
			{
				LANTATRA.WSCalls.OBC.WSContextOBC.CreateInstance();
				LANTATRA.WSCalls.OBC.WSContextOBC.Instance.SetHarmonieBaseUrl(HarmonieUrl);
				LANTATRA.WSCalls.OBC.WSContextOBC.Instance.HarmonieDeviceId = !string.IsNullOrEmpty(HrtProject.DeviceId) ? int.Parse(HrtProject.DeviceId) : -1;
				LANTATRA.WSCalls.OBC.WSContextOBC.Instance.IhmInteract = new WSIhmInteract();
			}
			if (WSContextNTruck.Instance == null)
			{
				WSContextNTruck.CreateInstance();
				WSContextNTruck.Instance.SetHarmonieBaseUrl(HarmonieUrl);
				WSContextNTruck.Instance.HarmonieDeviceId = !string.IsNullOrEmpty(HrtProject.DeviceId) ? int.Parse(HrtProject.DeviceId) : -1;
				WSContextNTruck.Instance.IhmInteract = new WSIhmInteract();
			}
			// The device-configuration (MDM) client is served by the same host as the others.
			LANTATRA.WSCalls.GetBuConf.BUConfInstance.Instance.SetHarmonieBaseUrl(HarmonieUrl);
		}

		/// <summary>
		/// Runs only when the version changes and applies just the block matching the exact new
		/// version. For example, a move from "510" to "517" skips the 511 block; it enables unicode
		/// transfer and also resets the sync state. A version with no block changes nothing.
		/// </summary>
		private void PostPatch(string oldAppVersionBuild, string newAppVersionBuild)
		{
			if (oldAppVersionBuild == newAppVersionBuild)
				return;

			if (newAppVersionBuild == "511")
			{
				SyncHelper.Instance.Conf.GetDefaultProject().StableLastSync = StableLastSync.Reset;
			}
			if (newAppVersionBuild == "517")
			{
				SyncHelper.Instance.Conf.GetDefaultProject().ActiveConnection.UnicodeTransfer = true;
				SyncHelper.Instance.Conf.GetDefaultProject().StableLastSync = StableLastSync.Reset;
			}
		}

		public static string DbFileName => _dbFileName;

		public static string SourcePath => _sourcePath;

		/// <summary>
		/// global sqlite3 file path 
		/// </summary>
		public static string DbPath
		{
			get
			{
				// Computed once from AppPath and cached; an empty cache is rebuilt on the next
				// read.
				if (string.IsNullOrEmpty(_dbPath))
				{
					_dbPath = Path.Combine(AppPath, "db");
				}
				return _dbPath;
			}
		}

		/// <summary>
		/// global sqlite3 file path 
		/// </summary>
		public static string DbFilePath
		{
			get
			{
				if (string.IsNullOrEmpty(_dbFilePath))
				{
					// For example, AppPath ".../files/" gives ".../files/db/LANTATRA.sqlite".
					_dbFilePath = Path.Combine(DbPath!, DbFileName);
				}
				return _dbFilePath;
			}
		}

		/// <summary>
		/// root storage path
		/// </summary>
		public static string AppPath => _appPath!;

		/// <summary>
		/// archives path
		/// </summary>
		public static string ArcPath
		{
			get
			{
				if (string.IsNullOrEmpty(_arcPath))
				{
					_arcPath = Path.Combine(AppPath, "arc");
				}
				return _arcPath;
			}
		}

		/// <summary>
		/// UDS send path
		/// </summary>
		public static string SndPath
		{
			get
			{
				if (string.IsNullOrEmpty(_sndPath))
				{
					_sndPath = Path.Combine(AppPath, "snd");
				}
				return _sndPath;
			}
		}

		/// <summary>
		/// UDS receive path
		/// </summary>
		public static string RcvPath
		{
			get
			{
				if (string.IsNullOrEmpty(_rcvPath))
				{
					_rcvPath = Path.Combine(AppPath, "rcv");
				}
				return _rcvPath;
			}
		}

		/// <summary>
		/// templates path
		/// </summary>
		public static string TemplatesPath
		{
			get
			{
				if (string.IsNullOrEmpty(_templatesPath))
				{
					_templatesPath = Path.Combine(AppPath, "templates");
				}
				return _templatesPath;
			}
		}

		/// <summary>
		/// documents path
		/// </summary>
		public static string DocumentsPath
		{
			get
			{
				if (string.IsNullOrEmpty(_documentsPath))
				{
					_documentsPath = Path.Combine(AppPath, "documents");
				}
				return _documentsPath;
			}
		}

		/// <summary>
		/// log files path
		/// </summary>
		public static string LogPath
		{
			get
			{
				if (string.IsNullOrEmpty(_logPath))
				{
					// Logs go to the logOBC subfolder, whose location is also passed to
					// LogHelper.Init.
					_logPath = Path.Combine(AppPath, "logOBC");
				}
				return _logPath;
			}
		}

		/// <summary>
		/// files path
		/// </summary>
		public static string FilePath
		{
			get
			{
				if (string.IsNullOrEmpty(_filePath))
				{
					_filePath = Path.Combine(AppPath, "file");
				}
				return _filePath;
			}
		}

		/// <summary>
		/// pictures path
		/// </summary>
		public static string TmpPicturePath
		{
			get
			{
				if (string.IsNullOrEmpty(_tmpPicturePath))
				{
					// The folder is derived like the others, but Init does not create it.
					_tmpPicturePath = Path.Combine(AppPath, "picture");
				}
				return _tmpPicturePath;
			}
		}

		/// <summary>
		/// Grants read, write and execute to all users through java.io.File, then also runs chmod
		/// 777 on the path as a separate process.
		/// </summary>
		private void GiveFileAccess(string path)
		{
			File file = new File(path);
			file.SetReadable(true, false);
			file.SetWritable(true, false);
			file.SetExecutable(true, false);

			global::Java.Lang.Runtime.GetRuntime().Exec(new[] { "chmod", "777", path });
		}
	}
}
