/*
 * Applies a patch by copying the APK at a path under the platform root into the app cache
 * directory and installing it with InstallWithInstaller. It reports the outcome as a bool instead
 * of an exception. Construction registers the instance as _current so that install broadcasts can
 * reach its _installStatus.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Milerix.Harmonie;
using Milerix.Harmonie.Interfaces;
using System.Threading;
using System;
using System.IO;
using Application = Android.App.Application;
using System.Threading.Tasks;
using Java.Lang.Annotation;
using System.Collections.Generic;
using Android.Views;
using Android.App;

namespace Milerix.Harmonie
{
    internal partial class PatchApplier : IPatchApplier
    {
        const int REQ_INSTALL = 4543;
        const string DONE = "ok*done";

        static PatchApplier _current;

        private bool _resumed;

        private readonly Dictionary<string, string> _installStatus = new Dictionary<string, string>();

        public PatchApplier()
        {
            _current = this;
        }

        public async Task<bool> DoPatch(string patchPath, bool autoKill)
        {
            LogManager.Logger.InfoFormat("DoPatch Patch : {0}", patchPath);
            bool result = false;

            patchPath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, patchPath);

            // The package name passed on is the patch file name without its extension. For
            // a.b.c.zip, the copy is a.b.c.apk, and the installer must report package a.b.c for
            // the wait to end.
            var patchFileName = Path.GetFileNameWithoutExtension(patchPath) + ".apk";

            if (File.Exists(patchPath))
            {
                var cacheFolder = Application.Context.CacheDir.AbsolutePath;
                var patchFolder = cacheFolder + Path.DirectorySeparatorChar;
                var newPatchPath = Path.Combine(patchFolder, patchFileName);
                // Overwrites any earlier copy with the same name in the cache directory.
                File.Copy(patchPath, newPatchPath, true);
                LogManager.Logger.InfoFormat("DoPatch new apk path => {0}", newPatchPath);

                var cancellation = new CancellationTokenSource();
                try
                {
                    await InstallWithInstaller(cancellation.Token, Path.GetFileNameWithoutExtension(patchPath), newPatchPath);
                    result = true;
                }
                catch (Exception exception)
                {
                    LogManager.Logger.Error(exception);
                    LogManager.Logger.Flush();
                    result = false;
                }

                LogManager.Logger.Info("DoPatch Done");
                LogManager.Logger.Flush();
            }
            else
            {
                // A missing patch file also yields false.
                LogManager.Logger.InfoFormat("DoPatch Patch {0} not found", patchPath);
                LogManager.Logger.Flush();
            }
            return result;
        }
    }
}
