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
            base.NotifyStart("ricerca artisti");
            base.NotifyProgress("Avvio della ricerca degli artisti senza foto", 0);
            string[] artists = Database.GetArtists();
            for (int i = 0; i < artists.Length; i++)
            {
                string each = artists[i];
                if (!base.enabled)
                {
                    break;
                }
                base.NotifyProgress("Ricerca sull'artista: " + each, (int)((i * 100.0) / artists.Length));
                List<string> photos = ImageUtil.GetImagesFromDirectory(
                    Settings.Default.MusicFolder + 
                    Database.MUSIC_ROOT_DIR + each + 
                    Path.DirectorySeparatorChar + "Photos"
                );
                if ((photos == null) || (photos.Count <= 0))
                {
                    base.Log("Nessuna foto per l'artista " + each);
                }
                photos = null;
            }
            base.NotifyEnd();
        }
    }
}
