/*
 * Translates UI codes through AssistantTraduction and keeps the chosen language in static state
 * shared by the whole process, persisted in Local.txt under the IFileHelper app path. The first
 * read of CurrentLangage loads that file once; later reads return the cache, and the setter
 * updates the cache and then rewrites the file. GetLocalTranslation instead reads strings built
 * into the OffLineTrad resource class by reflection.
 */
using LANTATRA.Repository;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using LANTATRA.Repository.Assistants;
using LANTATRA.Legacy;
using System.Reflection;
using System;
using System.IO;
using LANTATRA.Mobile.Core.Interface;

namespace LANTATRA.Mobile.Core.Common
{
    public static class TraductionHelper
    {
        private static LangageType _currentLangage = LangageType.EN;

        private static readonly AssistantTraduction _assistantTraduction = new AssistantTraduction();

        /// <summary>
        /// Set after the first load attempt, whether it succeeds or not, so the file is read at
        /// most once per process; a missing path, a missing file or unreadable content all settle
        /// on EN.
        /// </summary>
        private static bool readen = false;

        /// <summary>
        /// Type inspected by GetLocalTranslation; its properties are internal static, hence the
        /// NonPublic flag there.
        /// </summary>
        private static readonly Type RessourceType = typeof(Common.NTruckRessource.OffLineTrad);

        public static bool HasLanguage(LangageType langage)
        {
            return _assistantTraduction.HasLanguage(langage.ToString());
        }

        public static string TranslateOrDefault(this string codeTrad, string defaultIfNotFound = null, LangageType? langage = null)
        {
            // The app key starts at the first value; NTRUCK and NDEL each replace it, and DOCK and
            // OBC keep the starting value.
            string app = "ViaAndroid";
            if (Mvx.IoCProvider.Resolve<Mobile.Core.Interface.IAppLANTATRAType>().CATappType == CATappType.NTRUCK)
            {
                app = "DorveTec";
            }
            if (Mvx.IoCProvider.Resolve<Mobile.Core.Interface.IAppLANTATRAType>().CATappType == CATappType.NDEL)
            {
                app = "CATnDel";
            }

            // Example: TranslateOrDefault("NO", "NO") returns "NO" when no translation is found;
            // with a null default it returns an empty string instead.
            if (_assistantTraduction.TryGetTranslation(codeTrad, (langage ?? CurrentLangage).ToString(), app, out string translation))
            {
                return translation;
            }

            return defaultIfNotFound ?? string.Empty;
        }

        internal static List<string> GetLanguages()
        {
            return _assistantTraduction.GetLanguages();
        }

        public static LangageType CurrentLangage
        {
            get
            {
                if (!readen)
                {
                    if (!string.IsNullOrEmpty(LocalFilePath) && File.Exists(LocalFilePath))
                    {
                        try
                        {
                            using (StreamReader streamReader = File.OpenText(LocalFilePath))
                            {
                                string text = streamReader.ReadToEnd();
                                // The file holds the enum as the setter serialized it, which
                                // Json.NET writes as a number by default, for example 1 for FR, so
                                // reading and writing must use matching settings.
                                _currentLangage = JsonConvert.DeserializeObject<LangageType>(text, new JsonSerializerSettings()
                                {
                                    TypeNameHandling = TypeNameHandling.All
                                });
                            }
                        }
                        catch
                        {
                            _currentLangage = LangageType.EN;
                        }
                    }
                    else
                    {
                        _currentLangage = LangageType.EN;
                    }

                    readen = true;
                }

                return _currentLangage;
            }
            set
            {
                // The cache is updated before anything is written, so the new language applies in
                // memory even if creating the file throws.
                _currentLangage = value;

                // Persistence
                if (!string.IsNullOrEmpty(LocalFilePath))
                {

                    using (StreamWriter streamWriter = File.CreateText(LocalFilePath))
                    {
                        streamWriter.WriteLine(JsonConvert.SerializeObject(_currentLangage, new JsonSerializerSettings()
                        {
                            TypeNameHandling = TypeNameHandling.All,
                        }));
                    }
                }
            }
        }

        public static string GetLocalTranslation(string ViewModel, string Label)
        {
            string str = string.Empty;
            // The property name is ViewModel_Label: ("WarningTrackingViewModel", "LabelOk") finds
            // WarningTrackingViewModel_LabelOk, and an unknown pair returns an empty string.
            PropertyInfo propertyInfo = TraductionHelper.RessourceType.GetProperty(ViewModel + "_" + Label, BindingFlags.Static | BindingFlags.NonPublic);
            if (null != propertyInfo)
                str = propertyInfo.GetValue(null).ToString();
            return str;
        }

        private static string LocalFilePath
        {
            get
            {
                string appPath = string.Empty;

                try
                {
                    // Any failure while resolving IFileHelper is swallowed, leaving an empty path
                    // that turns off both loading and saving.
                    appPath = Path.Combine(MvvmCross.Mvx.IoCProvider.Resolve<IFileHelper>().AppPath, "Local.txt");
                }
                catch
                {
                }

                return appPath;
            }
        }
    }
}
