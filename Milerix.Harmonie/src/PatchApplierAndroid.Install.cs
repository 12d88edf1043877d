/*
 * Installs an APK through an Android PackageInstaller session and waits until the outcome is
 * known. InstallWithInstaller streams the file into a session and commits it with a broadcast
 * PendingIntent. It then polls _installStatus, which the nested InstallSessionReceiver fills from
 * install broadcasts, keyed by package name. The receiver reaches that dictionary through the
 * static _current, so the installing PatchApplier must be the most recently constructed one.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using Android.Content;
using Milerix.Harmonie;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.App;

namespace Milerix.Harmonie
{
	partial class PatchApplier
	{
		async Task InstallWithInstaller(System.Threading.CancellationToken token, string packageName, string localFilePath)
		{
			LogManager.Logger.Info("DoPatch Installing " + localFilePath);

			var store = Application.Context.PackageManager.PackageInstaller;
			var sessionParams = new Android.Content.PM.PackageInstaller.SessionParams(Android.Content.PM.PackageInstallMode.FullInstall);
			var sessionId = store.CreateSession(sessionParams);
			var session = store.OpenSession(sessionId);
			// The session contents are written, flushed and synced before Commit is called.
			using (var sessionStream = session.OpenWrite("le_nom_de_la_session", 0, -1))
			using (var stream = File.OpenRead(localFilePath))
			{
				LogManager.Logger.Info($"DoPatch CopyTo {stream.Position}/{stream.Length}");

				await stream.CopyToAsync(sessionStream, token);
				await sessionStream.FlushAsync(token);
				LogManager.Logger.Info($"DoPatch Fsync  {stream.Position}/{stream.Length}");
				session.Fsync(sessionStream);


			}

			// Create a PendingIntent and use it to generate the IntentSender
			_installStatus.Clear();

			var intent = new Android.Content.Intent(Application.Context, typeof(InstallSessionReceiver));
			var statusReceiver = PendingIntent.GetBroadcast(Application.Context, REQ_INSTALL, intent, PendingIntentFlags.UpdateCurrent);
			LogManager.Logger.Info("DoPatch Commit");
			session.Commit(statusReceiver.IntentSender);
			session.Close();

			// Polls every 2 s and logs about once a minute. The wait ends only when a broadcast
			// reports exactly packageName, and the Clear above keeps a stale entry from ending it.
			// Cancelling the token ends the wait by throwing from Task.Delay.
			int waitingCountFirst = 0;
			while (!_installStatus.ContainsKey(packageName))
			{
				if (waitingCountFirst % 30 == 0)
				{
					LogManager.Logger.Info("DoPatch Waiting for installation");
				}

				await Task.Delay(2000, token);
				waitingCountFirst++;
			}

			var result = _installStatus[packageName];
			// Any value other than DONE is the installer's status message, so a failed install
			// surfaces as an exception to the caller.
			if (result != DONE)
			{
				LogManager.Logger.Error("DoPatch Installation failed : " + result);
				throw new Exception("DoPatch Installation failed : " + result);
			}

			int waitingCount = 0;
			while (!_resumed)
			{
				if (waitingCount % 30 == 0)
				{
					LogManager.Logger.Info($"DoPatch Waiting ");
				}

				await Task.Delay(2000, token);
				waitingCount++;
			}
		}

		[BroadcastReceiver]
		private class InstallSessionReceiver : BroadcastReceiver
		{
			public override void OnReceive(Context context, Intent intent)
			{
				int status = intent.GetIntExtra(PackageInstaller.ExtraStatus, 3434);
				string packageName = intent.GetStringExtra(PackageInstaller.ExtraPackageName);
				string statusMessage = intent.GetStringExtra(PackageInstaller.ExtraStatusMessage);

				LogManager.Logger.Info($"DoPatch install session '{packageName}': status={status}, '{statusMessage}'");
				// PendingUserAction records no status. The confirmation screen is started with
				// NewTask because it is launched from the application context, and the wait goes
				// on until a later broadcast brings the final status.
				if (status == (int)PackageInstallStatus.PendingUserAction)
				{
					var activity = intent.GetParcelableExtra(Intent.ExtraIntent) as Intent;
					activity.AddFlags(ActivityFlags.NewTask);
					LogManager.Logger.Warn($"DoPatch User : ${activity}");
					Application.Context.StartActivity(activity);
				}
				else if (status == (int)PackageInstallStatus.Success)
				{
					_current._installStatus[packageName] = PatchApplier.DONE;
				}
				else
				{
					// A missing status extra falls back to a value that is neither
					// PendingUserAction nor Success, so it is recorded as a failure.
					_current._installStatus[packageName] = statusMessage;
				}

				foreach (var key in intent.Extras.KeySet())
				{

					LogManager.Logger.Info($"DoPatch extras : {key} --> {intent.Extras.Get(key)}");
				}
			}
		}
	}
}
