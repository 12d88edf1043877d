namespace LANTATRA.WSCalls.OBC.ralrovik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public enum WsReturnCode_Rc
    {
        OK,

        KO,
    }
}









namespace LANTATRA.WSCalls.OBC.ralrovik
{
    using System;
    using System.Collections.Generic;

    public static class WsExtension
    {
        public static string FindName(this List<ObjectRefNamed> list, long key)
        {
            string s = string.Empty;
            ObjectRefNamed o;
            o = list.Find(delegate (ObjectRefNamed p)
            {
                return p.key.HasValue && p.key.Value == key;
            });
            if (o != null)
            {
                s = o.name;
            }
            return s;
        }

        public static long? ObjKey(this ObjectRefNamed o)
        {
            if (o == null)
            {
                return null;
            }
            return o.key;
        }
        public static string ObjName(this ObjectRefNamed o)
        {
            if (o == null)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(o.name))
            {
                return o.name;
            }
            if (!string.IsNullOrEmpty(o.id))
            {
                return o.id;
            }
            return string.Empty;
        }
        public static string ObjId(this ObjectRefNamed o)
        {
            return o?.id ?? string.Empty;
        }
        public static WsReturnCode WsResult(this WsTmsWSResponse resp)
        {
            return resp.retCode;
        }
        public static string WsCode(this WsTmsWSResponse resp)
        {
            var r = WsResult(resp);
            return r?.messages?.Length > 0 ? r.messages[0]?.code : null;
        }
        public static string WsMessage(this WsTmsWSResponse resp)
        {
            var r = WsResult(resp);
            if (r != null && r.messages != null && r.messages.Length > 0 && r.messages[0] != null)
            {
                var m = r.messages[0];
                if (!string.IsNullOrEmpty(m.text))
                {
                    return m.text;
                }
                if (!string.IsNullOrEmpty(m.code))
                {
                    return "msg_code " + m.code;
                }
                if (!string.IsNullOrEmpty(m.level))
                {
                    return "msg_level " + m.level;
                }
                return "empty_msg";
            }
            else
            {
                return "no_message";
            }
        }
        public static bool WsOk(this WsTmsWSResponse resp)
        {
            var r = WsResult(resp);
            return r == null || r.ok || string.Equals("ok", r.retcode, StringComparison.InvariantCultureIgnoreCase);
        }
        public static string? NoObjId(this object? o)
        {
            if (o == null)
            {
                return string.Empty;
            }
            if (o is ObjectRefNamed x)
            {
                return x.ObjId();
            }
            throw new ArgumentException("Pas d'ID : " + o);
        }
        public static long? NoObjKey(this object? o)
        {
            if (o == null)
            {
                return null;
            }
            if (o is ObjectRefNamed x)
            {
                return x.ObjKey();
            }
            throw new ArgumentException("Pas de clef : " + o);
        }
 
    }
}
