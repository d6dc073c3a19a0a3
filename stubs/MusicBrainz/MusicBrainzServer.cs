// SOSTITUTO LOCALE del servizio web MusicBrainz ws/1: un piccolo server HTTP su 127.0.0.1 che
// risponde alle tre richieste del programma (ricerca di un brano, tag di un brano, date di
// un'uscita) cercando davvero in un catalogo XML, con risposte nella forma che il programma legge.
// Avvio: mono musicbrainz-server.exe [http://127.0.0.1:7880/ws/1/] [catalogue.xml]. Vedi README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace MusicBrainz
{
    public class MusicBrainzServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly XElement catalogue;

        public MusicBrainzServer(string prefix, string cataloguePath)
        {
            catalogue = XElement.Load(cataloguePath);
            listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(MusicBrainzServer).Assembly.Location);
            MusicBrainzServer server = new MusicBrainzServer(args.Length > 0 ? args[0] : "http://127.0.0.1:7880/ws/1/",
                args.Length > 1 ? args[1] : Path.Combine(folder, "catalogue.xml"));
            server.Start();
            Console.WriteLine("MusicBrainz in ascolto; Invio per terminare.");
            Console.ReadLine();
            server.Stop();
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                try { Answer(context); }
                catch { context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        /// <summary>
        /// track/?query=... (ricerca, dall'offset), track/ID/?inc=tags, release/ID/?inc=release-events
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            string[] path = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string kind = path.Length >= 3 ? path[2] : "";
            string id = path.Length == 4 ? path[3] : null;
            XElement body = null;
            // Only track search, track lookup and release lookup are served. Other ws/1 resources,
            // such as artist and label, get 404 here.
            if (kind == "track" && id == null)
                body = Search(context.Request.QueryString["query"] ?? "", Convert.ToInt32(context.Request.QueryString["offset"] ?? "0"));
            else if (kind == "track")
                body = Tags(id);
            else if (kind == "release" && id != null)
                body = Events(id);

            byte[] bytes = Encoding.UTF8.GetBytes(body != null
                ? new XElement("metadata", body).ToString(SaveOptions.DisableFormatting)
                : "<error><text>Not Found</text></error>");
            context.Response.StatusCode = body != null ? 200 : 404;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// La query è "titolo [AND artist:"nome"] [AND type:"album"]"; i brani corrispondenti
        /// partono dall'offset, e se non ce n'è nessuno la risposta è 404. Come nel servizio, la
        /// durata sta fra titolo e artista e l'offset della traccia segue il titolo dell'uscita.
        /// </summary>
        private XElement Search(string query, int offset)
        {
            string[] parts = Regex.Split(query, @"\s+AND\s+");
            string title = parts[0].Trim();
            string artist = null, type = null;
            foreach (string part in parts.Skip(1))
            {
                Match field = Regex.Match(part, "^(\\w+):\"(.*)\"$");
                if (field.Groups[1].Value == "artist") artist = field.Groups[2].Value;
                if (field.Groups[1].Value == "type") type = field.Groups[2].Value;
            }
            // Only the artist and type fields are read, and values must match whole, ignoring
            // case. The real service runs a full-text search that also returns partial matches.
            List<XElement> found = catalogue.Elements("track").Where(t =>
                Same((string)t.Attribute("title"), title) &&
                (artist == null || Same((string)t.Attribute("artist"), artist)) &&
                (type == null || Same((string)Release((string)t.Attribute("release")).Attribute("type"), type))).Skip(offset).ToList();
            if (found.Count == 0)
                return null;
            return new XElement("track-list", new XAttribute("offset", offset), found.Select(t =>
            {
                XElement release = Release((string)t.Attribute("release"));
                return new XElement("track", new XAttribute("id", (string)t.Attribute("id")),
                    new XElement("title", (string)t.Attribute("title")),
                    new XElement("duration", (string)t.Attribute("duration")),
                    new XElement("artist", new XElement("name", (string)t.Attribute("artist"))),
                    new XElement("release-list",
                        new XElement("release", new XAttribute("id", (string)release.Attribute("id")),
                            new XElement("title", (string)release.Attribute("title")),
                            new XElement("track-list", new XAttribute("offset", (string)t.Attribute("offset"))))));
            }));
        }

        private XElement Tags(string id)
        {
            XElement track = catalogue.Elements("track").FirstOrDefault(t => (string)t.Attribute("id") == id);
            if (track == null)
                return null;
            return new XElement("track", new XAttribute("id", id),
                new XElement("title", (string)track.Attribute("title")),
                new XElement("tag-list", track.Elements("tag").Select(tag => new XElement("tag", new XAttribute("count", (string)tag.Attribute("count")), tag.Value))));
        }

        private XElement Events(string id)
        {
            XElement release = Release(id);
            if (release == null)
                return null;
            return new XElement("release", new XAttribute("id", id),
                new XElement("title", (string)release.Attribute("title")),
                new XElement("release-event-list", release.Elements("event").Select(e => new XElement("event", new XAttribute("date", (string)e.Attribute("date")), new XAttribute("country", (string)e.Attribute("country"))))));
        }

        private XElement Release(string id)
        {
            return catalogue.Elements("release").FirstOrDefault(r => (string)r.Attribute("id") == id);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
