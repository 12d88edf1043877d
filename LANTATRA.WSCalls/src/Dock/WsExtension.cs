namespace LANTATRA.WSCalls.Dock
{
    using System;
    using System.Linq;
    using LANTATRA.WSCalls.Dock.ralrovik;

    /// <summary>
    /// Lecture des réponses du service de quai
    /// </summary>
    public static class WsExtension
    {
        public static string ObjName(this ObjectRefNamed o) => o == null ? string.Empty : !string.IsNullOrEmpty(o.name) ? o.name : o.id ?? string.Empty;
        public static string ObjId(this ObjectRefNamed o) => o?.id ?? string.Empty;
        public static string WsCode(this WsTwsWSResponse resp) => resp.retCode?.messages?.FirstOrDefault()?.code ?? string.Empty;

        /// <summary>
        /// Textes des messages, à défaut leur code ou leur niveau ; jamais null
        /// </summary>
        public static string WsMessage(this WsTwsWSResponse resp)
        {
            var messages = resp.retCode?.messages;
            if (messages == null || messages.Length == 0 || messages[0] == null)
                return "no_message";
            var lines = messages.Where(l => l != null)
                .Select(l => !string.IsNullOrEmpty(l.text) ? l.text : !string.IsNullOrEmpty(l.code) ? "msg_code " + l.code : !string.IsNullOrEmpty(l.level) ? "msg_level " + l.level : null)
                .Where(l => l != null).ToList();
            return lines.Count == 0 ? "empty_msg" : string.Join("\r\n", lines);
        }

        /// <summary>
        /// Un retour absent vaut succès (anciens services)
        /// </summary>
        public static bool WsOk(this WsTwsWSResponse resp)
        {
            var r = resp.retCode;
            return r == null || r.ok || "ok".Equals(r.retcode, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
