/*
 * Extension helpers over the generated web-service types: they read named object references and
 * the return code of a response, and they give back empty strings or fixed markers instead of
 * null. WsCode, WsMessage and WsOk all read the return code through WsResult.
 */
namespace LANTATRA.WSCalls.DockEdi
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using LANTATRA.WSCalls.DockEdi.ralrovik;

    public static class WsExtension
    {
        public static string FindName(this List<ObjectRefNamed> list, long key)
        {
            var rez = string.Empty;
            // Entries whose key is null never match. When several entries share the key, the first
            // one wins. With no match the result is an empty string.
            var found = list.Find(p => p.key.HasValue && p.key.Value == key);
            if (found != null) rez = found.name;
            return rez;
        }
        public static long? ObjKey(this ObjectRefNamed o) => o?.key;
        /// <summary>
        /// The name is preferred. An object with an empty name falls back to its id, and then to an
        /// empty string.
        /// </summary>
        public static string ObjName(this ObjectRefNamed o) => o == null ? string.Empty : !string.IsNullOrEmpty(o.name) ? o.name : !string.IsNullOrEmpty(o.id) ? o.id : string.Empty;
        public static string ObjId(this ObjectRefNamed o) => o != null && o.id != null ? o.id : string.Empty;
        public static WsReturnCode WsResult(this WsComWSResponse resp) => resp.retCode;
        public static string WsCode(this WsComWSResponse resp)
        {
            var r = resp.WsResult();
            var rez = string.Empty;
            // Only the first message's code is read. Any missing link in the chain yields an empty
            // string.
            if (r != null && r.messages != null && r.messages.Length > 0 && r.messages[0] != null && r.messages[0].code != null) rez = r.messages[0].code;
            return rez;
        }
        public static string WsMessage(this WsComWSResponse resp)
        {
            var r = resp.WsResult();
            if (r != null && r.messages != null && r.messages.Length > 0 && r.messages[0] != null)
            {
                var rez = new StringBuilder();
                foreach (var l in r.messages)
                {
                    // Each message contributes its text, else "msg_code" plus its code, else
                    // "msg_level" plus its level. A message with none of these is skipped. For
                    // example, [{text "A"}, {code "E1"}] gives "A\r\nmsg_code E1".
                    if (!string.IsNullOrEmpty(l.text))
                    {
                        rez.Append(l.text).Append("\r\n");
                    }
                    else if (!string.IsNullOrEmpty(l.code))
                    {
                        rez.Append("msg_code " + l.code).Append("\r\n");
                    }
                    else if (!string.IsNullOrEmpty(l.level))
                    {
                        rez.Append("msg_level " + l.level).Append("\r\n");
                    }
                }

                // The marker "empty_msg" means messages were present but none had content.
                // "no_message" means there was no first message at all.
                if (rez.Length == 0)
                    return "empty_msg";
                return rez.ToString().Trim(new char[] { '\r', '\n' });
            }
            return "no_message";
        }
        /// <summary>
        /// was anything wrong during the WS call
        /// </summary>
        /// <param name="resp"></param>
        /// <returns></returns>
        public static bool WsOk(this WsComWSResponse resp)
        {
            // spec : "this property remains null for old embeded arifacts, representing a success"
            WsReturnCode r = resp.WsResult();
            // A null return code counts as success. Otherwise the call succeeds if the ok flag is
            // set or retcode equals "ok" in any letter case.
            return r == null || r.ok || "ok".Equals(r.retcode, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
