// STAND-IN del gestore delle foto (photomng.exe), un programma esterno: crea la cartella -out
// e dice per quale artista (e album) è stato chiamato. Non scarica né modifica foto.
using System;
using System.IO;

namespace PhotoManager
{
    public static class PhotoManager
    {
        public static int Main(string[] args)
        {
            string artist = "", album = "", output = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "-artist") artist = args[i + 1];
                else if (args[i] == "-album") album = args[i + 1];
                else if (args[i] == "-out") output = args[i + 1];
            }
            if (output == null)
            {
                Console.Error.WriteLine("photomng: manca -out");
                return 1;
            }
            Directory.CreateDirectory(output);
            Console.WriteLine("photomng: foto di '" + artist + "'" + (album != "" ? ", album '" + album + "'" : "") + " in " + output);
            return 0;
        }
    }
}
