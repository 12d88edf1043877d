// Stand-in for the remote services the app calls: the SOAP 1.1 part shared by every service. A service
// registers its operations by the name of the body's first element; the request's arg0 is read and the
// answer's return is written with XmlSerializer over the project's own contract classes (a service may
// write its answer in another style).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Server
{
    public abstract class SoapService
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly ConcurrentDictionary<(Type, string), XmlSerializer> Serializers = new ConcurrentDictionary<(Type, string), XmlSerializer>();

        readonly Dictionary<string, Delegate> _operations = new Dictionary<string, Delegate>();

        protected SoapService(ServerState state) { State = state; }

        protected ServerState State { get; }

        /// <summary>An operation: its handler takes the arg0 type (or nothing) and returns the return type</summary>
        protected void On(string operation, Delegate handler) => _operations[operation] = handler;

        /// <summary>Answers one SOAP request; null when the operation is unknown</summary>
        public string Handle(string body)
        {
            var op = XDocument.Parse(body).Descendants(XName.Get("Body", SoapNs)).Elements().First();
            if (!_operations.TryGetValue(op.Name.LocalName, out var handler))
                return null;
            var method = handler.Method;
            var arg0 = op.Elements().FirstOrDefault(e => e.Name.LocalName == "arg0");
            object request = arg0 == null ? null : Serializer(method.GetParameters()[0].ParameterType, "arg0").Deserialize(arg0.CreateReader());
            object response;
            lock (State)
                response = Specify(handler.DynamicInvoke(method.GetParameters().Length == 0 ? null : new[] { request }));

            var text = new StringBuilder();
            using (var w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("s", "Envelope", SoapNs);
                w.WriteStartElement("s", "Body", SoapNs);
                // la réponse reprend l'espace de noms de la demande
                w.WriteStartElement(op.Name.LocalName + "Response", op.Name.NamespaceName);
                if (response != null)
                    WriteResult(w, op.Name, method.ReturnType, response);
                w.WriteEndDocument();
            }
            return text.ToString();
        }

        /// <summary>Writes the answer inside opResponse: an unqualified "return" by XmlSerializer</summary>
        protected virtual void WriteResult(XmlWriter w, XName op, Type type, object response) =>
            Serializer(type, "return").Serialize(w, response);

        /// <summary>The answer, KO with one error message (each service's contracts have their own return code classes)</summary>
        protected static T Ko<T>(T rep, string code, string text)
        {
            Type retCode = rep.GetType().GetProperty("retCode").PropertyType, message = retCode.GetProperty("messages").PropertyType.GetElementType();
            dynamic ret = Activator.CreateInstance(retCode), msg = Activator.CreateInstance(message);
            (ret.ok, ret.retcode, msg.code, msg.level, msg.text) = (false, "KO", code, "ERROR", text);
            var messages = Array.CreateInstance(message, 1);
            messages.SetValue(msg, 0);
            ret.messages = (dynamic)messages;
            ((dynamic)rep).retCode = ret;
            return rep;
        }

        /// <summary>getSession: a session for the user and password, with the user's sites; prefix starts the error codes</summary>
        protected TResponse GetSession<TResponse, TSite>(string userId, string password, string prefix, Func<LANTATRA.WSCalls.Dock.ralrovik.OrgUnitRef, TSite> site)
            where TResponse : new()
        {
            var rep = new TResponse();
            var user = State.CheckPassword(userId, password);
            if (user == null)
                return Ko(rep, prefix + "_LOGIN", "Utilisateur ou mot de passe incorrect");
            dynamic session = rep;
            session.sessionId = State.OpenSession(user);
            session.userFullName = user.fullName;
            session.languageCode = user.language;
            session.orgUnits = State.sites.Where(s => user.sites.Contains(s.id)).Select(site).ToArray();
            return rep;
        }

        /// <summary>The caller by its session, or by its user and password; null with a KO when neither holds, or when it may not
        /// work on the site given</summary>
        protected User Caller<T>(T rep, string prefix, string sessionId, string userId, string password, string site = null)
        {
            var user = State.SessionUser(sessionId) ?? State.CheckPassword(userId, password);
            if (user == null)
                Ko(rep, prefix + "_SESSION", "Session expirée : reconnectez-vous");
            else if (site != null && !user.sites.Contains(site))
            {
                Ko(rep, prefix + "_SITE", "Site " + site + " non autorisé");
                user = null;
            }
            return user;
        }

        static XmlSerializer Serializer(Type type, string root) =>
            Serializers.GetOrAdd((type, root), k => new XmlSerializer(k.Item1, new XmlRootAttribute(k.Item2) { Namespace = "" }));

        /// <summary>Sets xxxSpecified on every value that is there, through the whole answer</summary>
        static object Specify(object o)
        {
            if (o is IEnumerable list && o is not string)
            {
                foreach (var item in list) Specify(item);
                return o;
            }
            if (o == null || o.GetType().IsValueType || o is string)
                return o;
            foreach (var p in o.GetType().GetProperties())
            {
                if (p.GetCustomAttribute<XmlElementAttribute>() == null && p.GetCustomAttribute<XmlArrayAttribute>() == null)
                    continue;
                var value = p.GetValue(o);
                var specified = o.GetType().GetProperty(p.Name + "Specified");
                if (specified != null && specified.CanWrite)
                    specified.SetValue(o, value != null && !value.Equals(p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null));
                Specify(value);
            }
            return o;
        }
    }
}
