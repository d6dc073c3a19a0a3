using System;
using System.Collections.Generic;
using System.Linq;
using Zalvozo.MusicPlayer.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml;
using System.Net;
using TagLib;

namespace Zalvozo.MusicPlayer.Core.DataBinders
{
    /// <summary>
    /// Song binder that looks up a song's track, release, genre and year on the MusicBrainz web
    /// service; only Load and StartLoad are supported, the other ISongBinder operations throw.
    /// </summary>
    class MusicBrainzBinder : ISongBinder
    {
        // The service's address is a setting, by default "http://musicbrainz.org/ws/1/".
        private static string SERVICE_URL { get { return Properties.Settings.Default.MusicBrainzUrl; } }
        
        //Non sarebbe necessario si potrebbero distruggere meglio certi parametri.
        private static MusicBrainzBinder mbBinder = null;

        /// <summary>
        /// Result offset passed to the track query; it grows by one after each successful lookup of
        /// the same song so a repeated Load asks for the next match, and resets when the song
        /// changes.
        /// </summary>
        private int offset = 0;//è l'offset della query da catturare..
        private string currentSong = "";

        protected AsynchronousQueuedWorker worker = AsynchronousQueuedWorker.Create();

        protected MusicBrainzBinder() { }

        /// <summary>
        /// Worker-thread entry point: any failure from Load is turned into a NotifyError on the
        /// song and clears currentSong, so the next attempt restarts from offset zero.
        /// </summary>
        private void AsyncLoad(Object oSong)
        {
            Song song = (Song)oSong;
            try
            {
                //Questa è una funzione piuttosto lunghetta..
                Load(song);
                //NotifyLoaded fa partire un evento censito...
                song.NotifyLoaded();
            }
            catch (Exception)
            {
                // currentSong still holds the name of the song that failed, since it is cleared
                // only after the message is built.
                song.NotifyError(new Exception("Impossibile recuperare i tag dal servizio musicbrainz per la canzone " + currentSong + "!"));
                currentSong = "";
            }
        }

        //Accederà a diversi servizi web anche se é progettata come singleton.
        public static ISongBinder Create()
        {
            // Lazy singleton without locking; two threads calling Create at the same time could
            // each build an instance.
            if (mbBinder == null)
                mbBinder = new MusicBrainzBinder();

            return mbBinder;
        }

        public void Delete(Song song)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Dovrebbe rendere possibile la distruzione dell'oggetto..
        /// </summary>
        public static void Destroy()
        {
            mbBinder = null;
        }

        public void Load(Song song)
        {

            // A different song (compared by its ToString text) restarts the search from the first
            // result; the same song keeps the advanced offset.
            if (currentSong != song.ToString())
            {
                currentSong = song.ToString();
                offset = 0;
            }

            //track-id, release-id
            String trackId, releaseId;

            //ReadTrack interagisce corretto su song..
            ReadTrack(song, out trackId, out releaseId);
            // Genre and release lookups return false on failure instead of throwing, so only a
            // ReadTrack failure reaches AsyncLoad's error path.
            ReadGenre(song, trackId);
            ReadRelease(song, releaseId);

        }

        /// <summary>
        /// Picks, among the track's tags that match a known genre (case-insensitive), the one with
        /// the highest count; only when none match is Song.Genre left unchanged.
        /// </summary>
        private bool ReadGenre(Song song, String trackId)
        {
            //verifica input..
            if (trackId.Length == 0)
                return false;

            try
            {
                //Ecco la prima query, quella dei generi..
                UriBuilder service = new UriBuilder(SERVICE_URL + "track/" + trackId + "/?type=xml&inc=tags");
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(service.Uri);

                //Leggiamo la risposta..
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //Controllo stato..
                if (response.StatusCode != HttpStatusCode.OK)
                    return false;

                //Leggiamo i vari generi se presenti..
                XmlReader reader = XmlReader.Create(response.GetResponseStream());

                //La parsa si fa da dentro fuori..
                reader.ReadToFollowing("metadata");
                reader = reader.ReadSubtree();
                reader.ReadToFollowing("tag-list");
                reader = reader.ReadSubtree();
                // Example: tags rock(5), foo(9), pop(7) with only rock and pop known give pop,
                // since foo is skipped without raising bestCount. A tag read or skipped leaves the
                // reader on whatever follows, which may already be the next tag.
                int bestGenre = -1;
                int bestCount = -1;
                List<string> canonGenres = new List<string>();
                for( int i = 0; i < Genres.Audio.Length; i++ )
                    canonGenres.Add(Genres.Audio[i].ToUpper());
                while (reader.IsStartElement("tag") || reader.ReadToFollowing("tag"))
                {
                    int count = Convert.ToInt32(reader["count"]);
                    // The count is compared before the name is read, so a higher-count tag that is
                    // not a genre never displaces a lower valid one.
                    if (count > bestCount)
                    {
                        int pos = canonGenres.IndexOf(reader.ReadElementContentAsString().ToUpper());
                        if (pos >= 0)
                        {
                            bestGenre = pos;
                            bestCount = count;
                        }
                    }
                    else
                        reader.Skip();
                }
                if (bestGenre >= 0)
                    song.Genre = Genres.Audio[bestGenre];

                reader.Close();
                response.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets Song.Year to the earliest year among the release's events; a date shorter than four
        /// characters throws and makes the whole lookup return false.
        /// </summary>
        private bool ReadRelease(Song song, String releaseId)
        {
            //verifica input..
            if (releaseId.Length == 0)
                return false;

            try
            {
                //Leggiamo la data della prima edizione..
                UriBuilder service = new UriBuilder(SERVICE_URL + "release/" + releaseId + "/?type=xml&inc=release-events");
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(service.Uri);

                //Leggiamo la risposta..
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //Controllo stato..
                if (response.StatusCode != HttpStatusCode.OK)
                    return false;

                XmlReader reader = XmlReader.Create(response.GetResponseStream());

                //La parsa si fa da dentro fuori..
                reader.ReadToFollowing("metadata");
                reader = reader.ReadSubtree();
                reader.ReadToFollowing("release-event-list");
                reader = reader.ReadSubtree();
                int firstDate = int.MaxValue;
                while (reader.ReadToFollowing("event"))
                {
                    // Only the first four characters are used, e.g. "1987-05-12" gives 1987.
                    int date = Convert.ToInt32(reader["date"].Substring(0, 4));
                    if (date < firstDate)
                        firstDate = date;
                }
                if (firstDate != int.MaxValue)
                    song.Year = firstDate.ToString();

                reader.Close();
                response.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Searches for the track by title, plus artist when present, restricted to album releases,
        /// and copies title, artist, album and track number from the first result. Throws when the
        /// title is empty or on any network or parse failure.
        /// </summary>
        private bool ReadTrack(Song song, out String trackId, out String releaseId)
        {
            trackId = "";
            releaseId = "";

            if (song.Title == null || song.Title.Length == 0)
                throw new ArgumentException("La ricerca sul servizio music brainz prevede almeno il titolo!");

            try
            {
                // Title and artist are escaped, so an "&", "#" or "+" in them stays part of the
                // query; UriBuilder escapes the rest when the Uri is built.
                String[] uri = {
					SERVICE_URL + "track/?type=xml&offset=",
					offset.ToString(),
					"&query= ",
                    Uri.EscapeDataString(song.Title),
					(song.Artist != null && song.Artist.Length > 0) ? (" AND artist:\"" + Uri.EscapeDataString(song.Artist) + "\"") : "",
					" AND type:\"album\""
					};

                UriBuilder service = new UriBuilder(String.Concat(uri));
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(service.Uri);

                //Leggiamo la risposta..
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //Check della risposta..
                if (response.StatusCode != HttpStatusCode.OK)
                    return false;

                //Gestione file xml..
                XmlReader reader = XmlReader.Create(response.GetResponseStream());

                //Cerco i vari campi..
                reader.ReadToFollowing("metadata");
                reader = reader.ReadSubtree();
                reader.ReadToFollowing("track-list");
                reader = reader.ReadSubtree();

                if (reader.ReadToFollowing("track"))
                {
                    trackId = reader["id"];

                    reader.ReadToFollowing("title");
                    //Utilizziamo questa sintassi per aggiustare carattere invece di convertire in maiscolo o minuscolo..
                    String title = reader.ReadElementContentAsString();
                    // Normalises case to first letter upper, rest lower, e.g. "HELLO world"
                    // becomes "Hello world"; an empty title would throw here.
                    song.Title = title.Substring(0, 1).ToUpper() + title.Substring(1).ToLower();

                    reader.ReadToFollowing("artist");
                    reader.ReadSubtree().ReadToFollowing("name");
                    song.Artist = reader.ReadElementContentAsString();

                    //Ad esempio in questa situazione passiamo a prendere il primo disco in cui esce questa canzone
                    reader.ReadToFollowing("release-list");
                    reader = reader.ReadSubtree();
                    if (reader.ReadToFollowing("release"))
                    {
                        releaseId = reader["id"];
                        XmlReader release = reader.ReadSubtree();

                        release.ReadToFollowing("title");
                        song.Album = release.ReadElementContentAsString();

                        // The track's place is the zero-based offset of the release's track list,
                        // which follows the title, so one is added to get the track number.
                        if (release.IsStartElement("track-list") || release.ReadToFollowing("track-list"))
                            song.Tracknumber = Convert.ToString(Convert.ToInt32(release["offset"]) + 1);
                    }
                }

                // Advanced only after a successful read, so a repeated Load on the same song asks
                // for the next search result.
                offset++;
                reader.Close();
                response.Close();
            }
            catch
            {
                //Ritorna al richiedente (questo dopo che dovrebbe andare in ripetizione..)
                throw new Exception();
            }

            return true;
        }

        /// <summary>
        /// Queues the lookup on the background worker; the result arrives through the song's
        /// NotifyLoaded or NotifyError.
        /// </summary>
        public void StartLoad(Song song)
        {

            worker.Enqueue(new AsynchronousQueuedAction(AsyncLoad, song));
        }

        public void StartUpdate(Song song)
        {
            throw new InvalidOperationException();
        }

        public void Update(Song song)
        {
            throw new InvalidOperationException();
        }
    }
}
