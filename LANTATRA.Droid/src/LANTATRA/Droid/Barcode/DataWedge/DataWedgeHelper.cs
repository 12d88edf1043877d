/*
 * Installs a scanner profile by copying a bundled asset into the DataWedge auto-import folder, and
 * sends broadcasts to the DataWedge API to delete a profile or start a scan. InitDatawedge writes
 * to a temporary file and then renames it, so the .db name appears only after the copy has
 * finished. Any exception is logged and swallowed, and "Done" is logged either way. DeleteProfile
 * and SoftTrigger both go through SendDataWedgeIntentWithExtra, which sends a broadcast carrying
 * one string extra.
 */
using Android.App;
using Android.Content;
using LANTATRA.Droid.Barcode.DataWedge;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Interface;
using Java.Lang;
using System;
using System.IO;

namespace LANTATRA.Droid.Barcode.DataWedge
{
    public class DataWedgeHelper : IBarcodeReader
    {

        /// <summary>
        /// Every broadcast from this class uses this action. The extra key chooses the command.
        /// </summary>
        private static string ACTION_DATAWEDGE_FROM_6_2 = "com.symbol.datawedge.api.ACTION";

        private static string EXTRA_DELETE_PROFILE = "com.symbol.datawedge.api.DELETE_PROFILE";

        public static void InitDatawedge(Context context)
        {
            LogHelper.Info("InitDatawedge", "Start");
            try
            {
                var filename = "dwprofile_milerixLANTATRA.db";

                string autoImportPath = "/enterprise/device/settings/datawedge/autoimport";

                string dbPath = Path.Combine(autoImportPath, filename);
                string tmpPath = Path.Combine(autoImportPath, Path.ChangeExtension(filename, "tmp"));

                // CreateDirectory does nothing if the folder already exists. If the folder cannot
                // be created it throws, and the catch below logs the error.
                Directory.CreateDirectory(autoImportPath);

                if (Directory.Exists(autoImportPath))
                {
                    // delete previous files
                    if (File.Exists(dbPath))
                    {
                        // File.Move below throws if dbPath still exists, so the old profile must
                        // be removed before the rename.
                        GiveFileAccess(dbPath);
                        File.Delete(dbPath);
                    }

                    if (File.Exists(tmpPath))
                    {
                        GiveFileAccess(tmpPath);
                        File.Delete(tmpPath);
                    }

                    // copy the profile from the assets
                    using (var listAssetfiles = context.Assets.Open(filename))
                    using (var backupfile = new FileStream(tmpPath, FileMode.Create))
                    {
                        // Flush and the explicit Close calls run before the using blocks dispose
                        // the streams, so the temporary file is fully written and released before
                        // it is moved.
                        listAssetfiles.CopyTo(backupfile);
                        backupfile.Flush();
                        backupfile.Close();
                        listAssetfiles.Close();
                    }

                    GiveFileAccess(tmpPath);
                    // Renaming the finished temporary file means the .db file appears in the
                    // import folder only once it is complete.
                    File.Move(tmpPath, dbPath);
                    GiveFileAccess(dbPath);
                }

            }
            catch (System.Exception e)
            {
                LogHelper.Error("InitDatawedge", e);
            }

            LogHelper.Info("InitDatawedge", "Done");
        }

        /// <summary>
        /// Through Java.IO.File, marks the file readable, writable and executable for every user;
        /// the false argument removes the owner-only limit. It then runs chmod 777 on the path as a
        /// separate process and does not wait for it to finish.
        /// </summary>
        private static void GiveFileAccess(string path)
        {
            //file level access
            Java.IO.File f = new Java.IO.File(path);
            f.SetReadable(true, false);
            f.SetWritable(true, false);
            f.SetExecutable(true, false);

            //apply globally...
            Runtime.GetRuntime().Exec("chmod 777 " + path);
        }

        public bool IsActive => throw new NotSupportedException();

        public static void DeleteProfile(Context context, string profileName)
        {
            DataWedgeHelper.SendDataWedgeIntentWithExtra(context, ACTION_DATAWEDGE_FROM_6_2, EXTRA_DELETE_PROFILE, profileName);
        }

        /// <summary>
        /// Builds a broadcast with the given action and a single string extra, and sends it through
        /// the given context.
        /// </summary>
        private static void SendDataWedgeIntentWithExtra(Context context, string action, string extraKey, string extraValue)
        {
            Intent i = new Intent();
            i.SetAction(action);
            i.PutExtra(extraKey, extraValue);
            context.SendBroadcast(i);
        }

        public void SoftTrigger()
        {
            // Uses the application context because this instance method has no context of its own.
            // The START_SCANNING value of the soft-trigger extra asks for a scan to begin.
            DataWedgeHelper.SendDataWedgeIntentWithExtra(Android.App.Application.Context, ACTION_DATAWEDGE_FROM_6_2, "com.symbol.datawedge.api.SOFT_SCAN_TRIGGER", "START_SCANNING");
        }
    }

}
