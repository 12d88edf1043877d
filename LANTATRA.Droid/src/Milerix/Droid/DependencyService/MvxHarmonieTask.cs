/*
 * Moves pending files from the temporary picture folder into the send folder, starts background
 * sync, and edits and saves the default project's sync settings. CopyToSnd runs just before each
 * sync start, so files waiting in the temporary folder are already in the send folder when
 * SyncHelper starts. The setting methods change SyncHelper.Instance.Conf.GetDefaultProject() and
 * then await Conf.Save.
 */
using LANTATRA.Mobile.Droid;
using LANTATRA.Repository;
using Milerix.Harmonie;
using Milerix.Interface;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Views;
using Environment = Android.OS.Environment;
using File = System.IO.File;
using Object = Java.Lang.Object;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Milerix.Droid.DependencyService
{
    public class MvxHarmonieTask : MvxAndroidTask, IMvxHarmonieTask
    {
       

        #region Methods
        public virtual void StartPeriodicStuff()
        {
           
        }
        public virtual void EndPeriodicStuff()
        {

        }      

        #endregion


        #region Public member
        public Task HarmonieStartBackgroundSync()
        {           
            CopyToSnd(false);
            return Harmonie.SyncHelper.Instance.StartAsync();
        }
        #endregion

        public void CopyToSnd(bool force) => CopyToSndHelper.PrepareSnd(force);
        /// <summary>
        /// Mirrors the temporary folder tree into the send folder, copies every file across with
        /// overwrite, deletes the originals, then removes the emptied source folders.
        /// </summary>
        private static class CopyToSndHelper
        {
            /// <summary>
            /// Both roots are resolved once, on first use of this class. Each path is mapped by
            /// replacing the source root text with the destination root; for example, "/t/a/1.jpg"
            /// with roots "/t" and "/s" becomes "/s/a/1.jpg".
            /// </summary>
            static readonly string SrcRootDir = Mvx.IoCProvider.Resolve<IFileHelper>().TmpPicturePath;
            static readonly string DestRootDir = Mvx.IoCProvider.Resolve<IFileHelper>().SndPath;
            internal static void PrepareSnd(bool force)
            {
                // Any exception, whether from a copy, a delete or a folder removal, ends the
                // method quietly and leaves the remaining work undone.
                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(Mvx.IoCProvider.Resolve<IFileHelper>().TmpPicturePath);
                    if (dirInfo.Exists)
                    {
                        // Folders are created first so that every file copy below has a target
                        // folder.
                        DirectoryInfo[] subDirectories = dirInfo.GetDirectories("*", SearchOption.AllDirectories);
                        foreach (var dir in subDirectories)
                        {
                            Directory.CreateDirectory(dir.FullName.Replace(SrcRootDir, DestRootDir));
                        }

                        FileInfo[] files = dirInfo.GetFiles("*", SearchOption.AllDirectories);

                        Parallel.ForEach(files, file =>
                        {
                            string copyTo = file.FullName.Replace(SrcRootDir, DestRootDir);
                            File.Copy(file.FullName, copyTo, true);
                        });
                        // Deletion starts only after every copy has finished; a failed copy makes
                        // Parallel.ForEach throw, so no source file is removed.
                        Parallel.ForEach(files, file =>
                        {
                            File.Delete(file.FullName);
                        });
                        // les sous-dossiers, les plus profonds d'abord : un dossier qui a reçu un fichier depuis la liste n'est pas vidé
                        var directories = Enumerable.Reverse(subDirectories);
                        foreach (var s in directories)
                        {
                            // With recursive set to false, a folder that still holds anything
                            // makes Delete throw.
                            Directory.Delete(s.FullName, false);
                        }


                    }
                }
                catch (Exception)
                {

                }
            }
        }


        public async Task ResetLastSync()
        {
            SyncHelper.Instance.Conf.GetDefaultProject().StableLastSync = StableLastSync.Reset;
            await SyncHelper.Instance.Conf.Save();
        }

        public async Task SetSyncParam(string key,string value)
        {

            // Replaces the value of an existing key or adds a new one, then saves.
            if (SyncHelper.Instance.Conf.GetDefaultProject().AppParams.Keys.Contains(key))
                SyncHelper.Instance.Conf.GetDefaultProject().AppParams[key] = value;
            else
                SyncHelper.Instance.Conf.GetDefaultProject().AppParams.Add(key, value);

            await SyncHelper.Instance.Conf.Save();
        
        }

        public int NbFileWaitingToSend()
        {
            int res = 0;
            DirectoryInfo dirInfo = new DirectoryInfo(Mvx.IoCProvider.Resolve<IFileHelper>().TmpPicturePath);
            if (dirInfo.Exists)
            {
                // Counts files in all subfolders; a missing folder gives 0.
                res = dirInfo.GetFiles("*.*", SearchOption.AllDirectories).Count();
            }
            return res;

        }

        public async Task RevealPrivate()
        {

            // The target is RevealPrivate/<project name> under the external storage root.
            var publicDir = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "RevealPrivate", Harmonie.SyncHelper.Instance.Conf.GetDefaultProject().Name);

            await SyncHelper.Instance.RevealRootInPublic(publicDir);
        }

        public async Task SaveUserGroup(string user, string groupe)
        {
            // Stores the user and group joined by a dash; for example, "u" and "g" give "u-g".
            Harmonie.SyncHelper.Instance.Conf.GetDefaultProject().UserId = user + "-" + groupe;
            await Harmonie.SyncHelper.Instance.Conf.Save();
        }

        public async Task SaveUser(string user)
        {
            // A null user is stored as an empty string.
            Harmonie.SyncHelper.Instance.Conf.GetDefaultProject().UserId = user ?? "";
            await Harmonie.SyncHelper.Instance.Conf.Save();
        }

        public bool IsWifiOnAndConnected()
        {
            return IsWifiOnAndConnectedImpl();
        }


        private static bool IsWifiOnAndConnectedImpl()
        {
            try
            {
                var connectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);

                var activeConnection = connectivityManager.ActiveNetworkInfo;
                // True only when there is an active network and it is Wi-Fi; no connection, or any
                // exception, gives false.
                return activeConnection != null && activeConnection.Type == ConnectivityType.Wifi;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
