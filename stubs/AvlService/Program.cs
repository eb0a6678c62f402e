// Stand-in for the tracking company's web service (namespace http://lanvovan.com/webservices/).
// The real server can't be had, so this console program answers the SOAP 1.1 document/literal
// requests the program's client proxy (src/sasService/Service.cs) sends, from the data file
// data.xml, with replies written by the program's own AVL_Plus.sasService classes.
//
//   mono AvlService.exe [port] [datafile]      (defaults: 8080, data.xml beside the exe)
//
// It listens on http://127.0.0.1:PORT/ and logs one line per request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace AvlService
{
    public static class Program
    {
        public const string Ns = "http://lanvovan.com/webservices/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        const string XsdNs = "http://www.w3.org/2001/XMLSchema";

        static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        public static int Main(string[] args)
        {
            try { Console.OutputEncoding = new UTF8Encoding(false); } catch { }
            int port = 8080;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: AvlService.exe [port] [datafile]");
                return 2;
            }
            if (args.Length > 1)
                file = args[1];

            Data data;
            try
            {
                data = Data.Load(file);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Cannot read the data file " + file + ": " + (e.InnerException ?? e).Message);
                return 1;
            }
            var ops = new Operations(data);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                listener.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Cannot listen on port " + port + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("AvlService (stand-in for the tracking company's web service) on http://127.0.0.1:{0}/ "
                + "data {1}: {2} users, {3} fleets, {4} mobiles, {5} events",
                port, file, data.Users.Count, data.Fleets.Count, data.Mobiles.Count, data.Events.Count);

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Handle(ctx, ops);
                }
                catch (Exception e)
                {
                    Console.WriteLine("{0} error: {1}", Now(), e);
                    try { ctx.Response.Abort(); } catch { }
                }
            }
        }

        static void Handle(HttpListenerContext ctx, Operations ops)
        {
            HttpListenerRequest req = ctx.Request;
            string head = Now() + " " + req.HttpMethod + " " + req.Url.AbsolutePath;

            if (req.HttpMethod != "POST")
            {
                Console.WriteLine(head + " -> 200 (not a SOAP request)");
                Send(ctx, 200, "text/plain; charset=utf-8",
                    "Stand-in for the tracking company's web service: POST SOAP 1.1 requests to this URL.\n");
                return;
            }

            string body;
            using (var reader = new StreamReader(req.InputStream, req.ContentEncoding ?? Encoding.UTF8))
                body = reader.ReadToEnd();

            // the wrapped request element: <GET_X xmlns="http://lanvovan.com/webservices/"><User>..</User>...
            XmlElement call = null;
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(body);
                XmlElement soapBody = doc.DocumentElement != null && doc.DocumentElement.LocalName == "Envelope"
                    ? doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body")
                    : null;
                call = soapBody == null ? null : soapBody.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            }
            catch (XmlException)
            {
            }
            if (call == null)
            {
                Fault(ctx, head, "soap:Client", "La solicitud no es un mensaje SOAP válido");
                return;
            }

            string op = call.LocalName;
            string action = (req.Headers["SOAPAction"] ?? "").Trim().Trim('"');
            head += " " + op;
            if (call.NamespaceURI != Ns)
            {
                Fault(ctx, head, "soap:Client", "El elemento " + op + " no está en el espacio de nombres " + Ns);
                return;
            }
            if (action != "" && action != Ns + op)
            {
                Fault(ctx, head, "soap:Client", "SOAPAction \"" + action + "\" no corresponde a la operación " + op);
                return;
            }

            var args = new Dictionary<string, string>();
            foreach (XmlElement p in call.ChildNodes.OfType<XmlElement>())
                args[p.LocalName] = p.InnerText;
            head += " " + string.Join(" ", args.Where(a => a.Key != "Password").Select(a => a.Key + "=" + a.Value));

            object result = ops.Call(op, name => { string v; return args.TryGetValue(name, out v) ? v : ""; });
            if (result == null)
            {
                Fault(ctx, head, "soap:Client", "Operación no soportada: " + op);
                return;
            }

            Send(ctx, 200, "text/xml; charset=utf-8", Envelope(op, result));
            Console.WriteLine(head + " -> " + Summary(result));
        }

        /// <summary>soap:Envelope/soap:Body/GET_XResponse/GET_XResult, the result written by XmlSerializer.</summary>
        static string Envelope(string op, object result)
        {
            XmlSerializer ser;
            string key = op + "|" + result.GetType().FullName;
            if (!serializers.TryGetValue(key, out ser))
            {
                ser = new XmlSerializer(result.GetType(), new XmlRootAttribute(op + "Result") { Namespace = Ns });
                serializers[key] = ser;
            }
            var names = new XmlSerializerNamespaces();
            names.Add("", Ns);

            var sb = new StringBuilder();
            var settings = new XmlWriterSettings { OmitXmlDeclaration = false, Encoding = Encoding.UTF8 };
            using (XmlWriter w = XmlWriter.Create(new StringWriterUtf8(sb), settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, XsiNs);
                w.WriteAttributeString("xmlns", "xsd", null, XsdNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement(op + "Response", Ns);
                ser.Serialize(w, result, names);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return sb.ToString();
        }

        static void Fault(HttpListenerContext ctx, string head, string code, string message)
        {
            var sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(new StringWriterUtf8(sb)))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement("soap", "Fault", SoapNs);
                w.WriteElementString("faultcode", code);
                w.WriteElementString("faultstring", message);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            Send(ctx, 500, "text/xml; charset=utf-8", sb.ToString());
            Console.WriteLine(head + " -> SOAP fault: " + message);
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, string text)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        /// <summary>"OK (n filas)" or "ERROR: description", for the log.</summary>
        static string Summary(object result)
        {
            Type t = result.GetType();
            string status = (string)t.GetProperty("status").GetValue(result);
            string description = (string)t.GetProperty("description").GetValue(result);
            if (status != "OK")
                return status + ": " + description;
            var list = t.GetProperties().Where(p => p.PropertyType.IsArray).Select(p => (Array)p.GetValue(result)).FirstOrDefault();
            return list == null ? status : status + " (filas: " + list.Length + ")";
        }

        static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>A StringWriter that declares utf-8, the encoding the reply is sent in.</summary>
        class StringWriterUtf8 : StringWriter
        {
            public StringWriterUtf8(StringBuilder sb) : base(sb) { }
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }
    }
}
