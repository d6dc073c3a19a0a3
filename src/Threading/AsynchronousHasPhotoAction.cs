/*
 * A background action that walks every artist in the database and logs each one whose Photos
 * folder under the music root holds no supported image, reporting progress as it goes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Graphic;
using Zalvozo.MusicPlayer.Properties;

namespace Zalvozo.MusicPlayer.Threading
{
    internal class AsynchronousHasPhotoAction : AsynchronousProgressAction
    {
        // Methods
        protected override void AsyncAction()
        {
            NotifyStart("ricerca artisti");
            NotifyProgress("Avvio della ricerca degli artisti senza foto", 0);
            string[] artists = Database.GetArtists();
            for (int i = 0; i < artists.Length; i++)
            {
                string artist = artists[i];
                // Once enabled is false, the loop stops before the next artist, and NotifyEnd
                // still runs.
                if (!enabled)
                {
                    break;
                }
                // Reports the percentage of artists already done: the third of 4 artists (i=2)
                // reports 50, so the last one reports less than 100.
                NotifyProgress("Ricerca sull'artista: " + artist, (int)((i * 100.0) / artists.Length));
                List<string> photos = ImageUtil.GetImagesFromDirectory(
                    Settings.Default.MusicFolder + 
                    Database.MUSIC_ROOT_DIR + artist + 
                    Path.DirectorySeparatorChar + "Photos"
                );
                // A missing folder (null) and an empty folder are both logged.
                if ((photos == null) || (photos.Count <= 0))
                {
                    Log("Nessuna foto per l'artista " + artist);
                }
            }
            NotifyEnd();
        }
    }
}
