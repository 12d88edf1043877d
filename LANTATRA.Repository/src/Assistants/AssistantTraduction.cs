/*
 * Looks up translated labels in the LIBHRT table by code, language and application, keeping one
 * language's labels in memory. Translate calls LoadCache when the requested language differs from
 * the cached one, then answers from the dictionary. TryGetTranslation wraps Translate so that
 * missing codes and database errors both return false. GetLanguages caches the distinct languages,
 * and LoadCache discards that list so it is queried again.
 */
using LANTATRA.Logger;
using LANTATRA.Protocol;
using LANTATRA.Repository.Common;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANTATRA.Repository.Assistants
{
    internal static class Extend
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>
    (this IEnumerable<TSource> source,
     Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> knownKeys = new HashSet<TKey>();
            // Keeps the first element for each key and drops later ones. The filter is lazy and
            // shares one HashSet, so enumerating the result a second time yields nothing because
            // every key is already in the set.
            return source.Where(element => knownKeys.Add(keySelector(element)));
        }
    }
    public class AssistantTraduction : BaseAssistant
    {
        string CurrentLang;
        Dictionary<string, string> CachedTrads;
        List<string> _languages;

        string TranslateOld(string codeTrad, string langage, string appli)
        {
            LIBHRT trad;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                trad = conn.Table<LIBHRT>().Where(_ => _.LIB_CODE == codeTrad && _.LIB_LANGUE == langage && _.COAPPLI == appli).FirstOrDefault();
                conn.Close();
            }
            return trad?.LIB_TRADUCTION;
        }
        public bool HasLanguage(string langage)
        {
            bool result = false;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                result = conn.Table<LIBHRT>().Where(_ => _.LIB_LANGUE == langage).Any();
                conn.Close();
            }
            return result;
        }
        private void LoadCache(string langage, string appli)
        {
            CurrentLang = langage;
            _languages = null;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                // DistinctBy removes duplicate LIB_CODE rows before ToDictionary, which would
                // throw on a repeated key; the first row returned by the query wins.
                CachedTrads = conn.Table<LIBHRT>().Where(_ => _.LIB_LANGUE == langage && _.COAPPLI == appli).DistinctBy(key => key.LIB_CODE).ToDictionary(key => key.LIB_CODE, val => val.LIB_TRADUCTION);
                conn.Close();
            }
        }
        string Translate(string codeTrad, string langage, string appli)
        {
            // The check compares only the language, so a later call with the same language reuses
            // the dictionary loaded for the first appli.
            if (CurrentLang != langage || CachedTrads == null)
            {
                LoadCache(langage, appli);
            }
            if (CachedTrads.ContainsKey(codeTrad))
            {
                return CachedTrads[codeTrad];
            }
            return null;
        }

        public bool TryGetTranslation(string codeTrad, string langage, string appli, out string translation)
        {
            try
            {
                translation = Translate(codeTrad, langage, appli);
                return translation != null;
            }
            catch (Exception ex)
            {
                LogHelper.Error("ERR", ex, "Error reading translation for codeTrad={0}, langage={1}", codeTrad, langage);
                translation = null;
                return false;
            }
        }

        public List<string> GetLanguages()
        {
            // An empty list counts as not loaded and triggers a new query; a failed query returns
            // null rather than an empty list.
            if (_languages == null || _languages.Count == 0)
            {
                try
                {
                    using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
                    {
                        _languages = conn.Table<LIBHRT>().Select(p => p.LIB_LANGUE).Distinct().ToList();
                        conn.Close();
                    }
                }
                catch
                {
                    _languages = null;
                }
            }
            return _languages;
        }
    }
}
