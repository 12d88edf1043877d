/*
 * Drives the Zebra EMDK ProfileManager. OpenProfileManager records which ProfileType to run (and,
 * for the locale type, which local profile) and then asks EMDK for a manager. EMDK later calls
 * OnOpened on this listener, which gets the Profile feature and switches on the stored type.
 * Profiles are applied in one of two ways: by name through ApplyProfile, or as inline XML under
 * the profile name "SetBU" through ApplyProfileXML. Two flag files in Content.AppPath decide
 * whether the full LANTATRA profile set is applied on a start run. When EMDK answers with
 * CheckXml, the error elements in its reply are collected and logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

using Android.App;

using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Droid;
using LANTATRA.WSCalls.GetBuConf;

using MvvmCross;

using Symbol.XamarinEMDK;

using static Symbol.XamarinEMDK.EMDKManager;
using static Symbol.XamarinEMDK.EMDKResults;

namespace LANTATRA.Droid.Zebra
{
    /// <summary>
    /// Derives from Java.Lang.Object so that it can implement the Java listener interface
    /// IEMDKListener and be passed to EMDKManager.GetEMDKManager.
    /// </summary>
    public class ZEBRA_ProfileManager : Java.Lang.Object, IEMDKListener
    {
        /// <summary>
        /// Each value selects one branch of the switch in OnOpened. The locale value also needs
        /// _localProfile to be set first.
        /// </summary>
        public enum ProfileType
        {
            start,
            force,
            reboot,
            locale,
            time
        }

        protected string MessageInfo = string.Empty;
        private EMDKManager emdkManager = null;
        private ProfileManager profileManager = null;
        /// <summary>
        /// This file's existence means the full LANTATRA profile set has been applied.
        /// ApplyForceProfiles and ApplyProfiles write it, containing the current time.
        /// </summary>
        private readonly string EmdkConfigDoneFlag = Path.Combine(Content.AppPath, "EmdkConfigDone.txt");
        /// <summary>
        /// This file's existence means ApplyProfiles has run before. It is rewritten on every start
        /// run.
        /// </summary>
        private readonly string FirstConfigDoneFlag = Path.Combine(Content.AppPath, "FirstConfigDone.txt");

        private ProfileType _profileType;
        /// <summary>
        /// Read only by ApplyLocaleProfile. It is set by the overload that takes an
        /// IZebraLocalProfile.
        /// </summary>
        private IZebraLocalProfile _localProfile;

        /// <summary>
        /// Stores the profile before the EMDK request is made, because OnOpened reads it when the
        /// callback arrives.
        /// </summary>
        public void OpenProfileManager(IZebraLocalProfile locale)
        {
            _localProfile = locale;
            OpenProfileManager(ProfileType.locale);
        }

        /// <summary>
        /// _profileType must be assigned before GetEMDKManager, because the OnOpened callback reads
        /// it to choose the work. If creation fails, the failure is only logged and no profile is
        /// applied.
        /// </summary>
        public void OpenProfileManager(ProfileType profileType)
        {
            LogHelper.Debug("PROFILE", "Zebra.OpenProfileManager");
            _profileType = profileType;
            EMDKResults results = EMDKManager.GetEMDKManager(Android.App.Application.Context, this);

            //Check the overall EMDK results
            if (results.StatusCode != STATUS_CODE.Success)
            {
                LogHelper.Info("Status: EMDKManager object creation failed.");
                return;
            }
            else
            {
                LogHelper.Info("Status: EMDKManager object creation succeeded.");
            }
        }

        public void CloseProfileManager()
        {
        }

        /// <summary>
        /// EMDK listener callback for when the EMDK connection closes. It only records the message
        /// and logs it.
        /// </summary>
        public void OnClosed()
        {
            LogHelper.Debug("PROFILE", "Zebra.OnClosed");
            MessageInfo = string.Empty;
            CloseProfileManager();
            MessageInfo = "EMDK closed unexpectedly! Please close and restart the application.";
            LogHelper.Info("Status: " + MessageInfo);
        }

        /// <summary>
        /// Runs once EMDK is ready and performs the work chosen by _profileType. Any exception is
        /// caught and logged, so a failing profile does not leave this callback.
        /// </summary>
        public void OnOpened(EMDKManager p0)
        {
            LogHelper.Debug("PROFILE", "Zebra.OnOpened");
            LogHelper.Info("Status: EMDK open success.");
            emdkManager = p0;

            try
            {
                // The "as" cast gives null if the feature is not a ProfileManager, and then
                // nothing is applied.
                profileManager = emdkManager.GetInstance(EMDKManager.FEATURE_TYPE.Profile) as ProfileManager;
                if (profileManager != null)
                {
                    switch (_profileType)
                    {
                        // For start the order is: pending XML files first, then the one-time or
                        // light LANTATRA profiles, and then the clock check. The clock check also
                        // ends the progress dialog.
                        case ProfileType.start:
                            ApplyPendingProfile();
                            ApplyProfiles();
                            ApplyTimeProfile();
                            break;
                        case ProfileType.force:
                            ApplyForceProfiles();
                            break;
                        case ProfileType.reboot:
                            ApplyRebootProfile();
                            break;
                        case ProfileType.locale:
                            ApplyLocaleProfile();
                            break;
                        case ProfileType.time:
                            ApplyTimeProfile();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Info("Status: BarcodeManager object creation failed.");
                LogHelper.Error("Exception:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Collects Profile*.xml from RcvPath and from AppPath, but only when RcvPath exists.
        /// Otherwise the AppPath files are left alone as well.
        /// </summary>
        private void ApplyPendingProfile()
        {
            //apply new profile
            if (Directory.Exists(Content.RcvPath))
            {
                var ListOfProfile = Directory.GetFiles(Content.RcvPath, "Profile*.xml").ToList();
                ListOfProfile.AddRange(Directory.GetFiles(Content.AppPath, "Profile*.xml").ToList());
                foreach (var filePath in ListOfProfile)
                {
                    var fileContent = string.Empty;
                    using (var reader = File.OpenText(filePath))
                    {
                        fileContent = reader.ReadToEnd();
                    }
                    // Each file is deleted before its content is applied, so it is consumed even
                    // when the content is empty or applying it fails.
                    File.Delete(filePath);

                    if (!string.IsNullOrEmpty(fileContent))
                    {
                        ApplyProfileXML(fileContent);
                    }
                }
            }
        }

        private void ApplyLocaleProfile()
        {
            ApplyProfileXML(_localProfile.XML);
        }

        /// <summary>
        /// Sets the device clock from the time returned by BUConfInstance, but only when the two
        /// differ by more than one minute. For example, a 90-second gap gives 1.5 &gt; 1 and is
        /// applied, while a 30-second gap is not.
        /// </summary>
        private void ApplyTimeProfile()
        {
            try
            {
                var target = BUConfInstance.Instance.WhatTimeIsIt().ToLocalTime();

                if (System.Math.Abs((target - DateTime.Now).TotalMinutes) > 1)
                {
                    //apply local time
                    ApplyProfileXML(string.Format(
    @"<?xml version=""1.0"" encoding=""UTF-8""?>
<characteristic type=""Profile"" >
    <parm name=""ProfileName"" value=""SetBU"" />
    <parm name=""ModifiedDate"" value=""2019-05-23 19:00:00"" />
    <parm name=""TargetSystemVersion"" value=""6.3"" />


    <characteristic type=""Clock"" version=""6.0"" >
    <parm name=""Date"" value=""{0}"" />
    <parm name=""Time"" value=""{1}"" />
    </characteristic>
</characteristic>",
    target.ToString("yyyy-MM-dd"),
    target.ToString("HH:mm:ss"))
    );
                }
            }
            catch (Exception ex)
            {
                // A failure to get the time or to apply the clock profile is logged and does not
                // stop EndProgress below.
                LogHelper.Error("PROFILE", ex);
            }

            // Runs after the try/catch, so the progress dialog is ended on every path through this
            // method.
            var diag = Mvx.IoCProvider.Resolve<IDialogHelper>();
            diag.EndProgress();
        }

        private void ApplyRebootProfile()
        {
            //apply Reboot
            ApplyProfile("Reboot");
        }
        /// <summary>
        /// Applies the full LANTATRA set whatever the flags say. It then writes EmdkConfigDone
        /// before requesting Reboot, so a later start run will not apply the full set again.
        /// </summary>
        private void ApplyForceProfiles()
        {
            //apply LANTATRA Profiles
            ApplyLANTATRAProfiles();

            using (StreamWriter flagWriter = File.CreateText(EmdkConfigDoneFlag))
            {
                flagWriter.WriteLine(DateTime.Now);
            }
            //apply Reboot
            ApplyProfile("Reboot");
        }

        /// <summary>
        /// The five named profiles are applied in this fixed order, each through ApplyProfile.
        /// </summary>
        private void ApplyLANTATRAProfiles()
        {
            ApplyProfile("LANTATRA_TC75_Full");
            ApplyProfile("LANTATRA_TC75_CleanKeyRemap");
            ApplyProfile("LANTATRA_TC75_KeyRemap");
            ApplyProfile("LANTATRA_TC75_SimSlot");
            ApplyProfile("LANTATRA_TC75_Audio");
        }

        /// <summary>
        /// On the first run, FirstConfigDone is missing, so only that flag is written. On the next
        /// run without EmdkConfigDone, the full set is applied, EmdkConfigDone is written and
        /// Reboot is requested, then Light is applied. On every run after that, only Light is
        /// applied.
        /// </summary>
        private void ApplyProfiles()
        {
            if (!File.Exists(EmdkConfigDoneFlag) && File.Exists(FirstConfigDoneFlag))
            {
                //apply LANTATRA Profiles
                ApplyLANTATRAProfiles();

                using (StreamWriter flagWriter = File.CreateText(EmdkConfigDoneFlag))
                {
                    flagWriter.WriteLine(DateTime.Now);
                }
                //apply Reboot
                ApplyProfile("Reboot");
            }

            if (File.Exists(FirstConfigDoneFlag))
                ApplyProfile("LANTATRA_TC75_Light");

            // Written at the end of every call, so its content is the time of the latest start
            // run.
            using (StreamWriter flagWriter = File.CreateText(FirstConfigDoneFlag))
            {
                flagWriter.WriteLine(DateTime.Now);
            }
        }

        /// <summary>
        /// Applies a profile by name with the Set flag and one empty extra-data string. Nothing is
        /// done while profileManager is null. A failure is reported only when the status is
        /// CheckXml; other failure codes are not logged.
        /// </summary>
        private void ApplyProfile(string profileName)
        {
            if (profileManager != null)
            {
                var res = profileManager.ProcessProfile(profileName, ProfileManager.PROFILE_FLAG.Set, new string[] { "" });
                if (res.StatusCode != STATUS_CODE.Success)
                {
                    if (res.StatusCode == STATUS_CODE.CheckXml)
                    {
                        using (XmlReader result = XmlReader.Create(new StringReader(res.StatusString)))
                        {
                            string str = "Status:\n\n";

                            // Walks the status XML. A parm-error element with name="X" and
                            // desc="Y" adds "Parm Error:\nX - Y\n\n". A characteristic-error
                            // element uses its type attribute in place of name.
                            while (result.Read())
                            {
                                switch (result.NodeType)
                                {
                                    case XmlNodeType.Element:

                                        switch (result.Name)
                                        {
                                            case "parm-error":
                                                str += "Parm Error:\n";
                                                str += result.GetAttribute("name") + " - ";
                                                str += result.GetAttribute("desc") + "\n\n";
                                                break;

                                            case "characteristic-error":
                                                str += "characteristic Error:\n";
                                                str += result.GetAttribute("type") + " - ";
                                                str += result.GetAttribute("desc") + "\n\n";
                                                break;
                                        }

                                        break;

                                    default:
                                        break;
                                }
                            }
                            // All collected errors are logged as one entry after the whole reply
                            // has been read.
                            LogHelper.Error("PROFILE", "{0}", str);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the caller's XML as extra data under the profile name "SetBU". Failures are
        /// reported in the same CheckXml format as ApplyProfile.
        /// </summary>
        private void ApplyProfileXML(string profileXML)
        {
            if (profileManager != null)
            {
                var res = profileManager.ProcessProfile("SetBU", ProfileManager.PROFILE_FLAG.Set, new string[] { profileXML });
                if (res.StatusCode != STATUS_CODE.Success)
                {
                    if (res.StatusCode == STATUS_CODE.CheckXml)
                    {
                        using (XmlReader result = XmlReader.Create(new StringReader(res.StatusString)))
                        {
                            string str = "Status:\n\n";

                            while (result.Read())
                            {
                                switch (result.NodeType)
                                {
                                    case XmlNodeType.Element:

                                        switch (result.Name)
                                        {
                                            case "parm-error":
                                                str += "Parm Error:\n";
                                                str += result.GetAttribute("name") + " - ";
                                                str += result.GetAttribute("desc") + "\n\n";
                                                break;

                                            case "characteristic-error":
                                                str += "characteristic Error:\n";
                                                str += result.GetAttribute("type") + " - ";
                                                str += result.GetAttribute("desc") + "\n\n";
                                                break;
                                        }

                                        break;

                                    default:
                                        break;
                                }
                            }
                            LogHelper.Error("PROFILE", "{0}", str);
                        }
                    }
                }
            }
        }
    }
}
