using System;
using System.Collections.Generic;

namespace Zalvozo.MusicPlayer.Core.Extractors {
    /// <summary>
    /// Estrae a caso gli identificativi delle canzoni in archivio, per la playlist "Casuale".
    /// </summary>
    class RandomIdExtractor {
        private static RandomIdExtractor randomIdExtractor;
        private Random random;

        protected RandomIdExtractor() {
            random = new Random();
        }

        public static RandomIdExtractor Create() {
            if (randomIdExtractor == null)
                randomIdExtractor = new RandomIdExtractor();
            return randomIdExtractor;
        }

        /// <summary>
        /// Ritorna la lista sql "(id, id, ...)" di al più count canzoni distinte; senza canzoni
        /// la lista è vuota e non corrisponde a nulla.
        /// </summary>
        public string GetRandomIdsSqlList(int count) {
            List<int> ids = new List<int>(Database.GetSongIds());
            List<string> chosen = new List<string>();
            while (chosen.Count < count && ids.Count > 0) {
                int index = random.Next(ids.Count);
                chosen.Add(ids[index].ToString());
                ids.RemoveAt(index);
            }
            return "(" + string.Join(", ", chosen.ToArray()) + ")";
        }
    }
}
