-- Schema dell'archivio musicale, creato da Database alla prima apertura di un file nuovo.
-- Gli id sono assegnati dal programma (MAX + 1); Genres è riempita con i generi di TagLib.
CREATE TABLE Artists (CodArtist INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE Genres (CodGenre INTEGER PRIMARY KEY, Genre TEXT NOT NULL);
CREATE TABLE Songs (CodSong INTEGER PRIMARY KEY, Title TEXT NOT NULL, CodArtist INTEGER NOT NULL, CodGenre INTEGER, Filename TEXT NOT NULL, StoreDate TEXT, Comment TEXT, Videoclip TEXT, Preference INTEGER NOT NULL DEFAULT 3, ListenCount INTEGER NOT NULL DEFAULT 0);
CREATE TABLE Albums (CodAlbum INTEGER PRIMARY KEY, Title TEXT NOT NULL, Years INTEGER, CodArtist INTEGER);
CREATE TABLE TrackNumber (CodAlbum INTEGER NOT NULL, CodSong INTEGER NOT NULL, Ordinal INTEGER NOT NULL);
CREATE TABLE Playlists (CodPlaylist INTEGER PRIMARY KEY, Title TEXT NOT NULL);
CREATE TABLE PlayNumber (CodPlaylist INTEGER NOT NULL, CodSong INTEGER NOT NULL, Ordinal INTEGER NOT NULL);
-- L'artista 0 è quello degli album di più artisti: GetArtists elenca solo gli id maggiori di 0
INSERT INTO Artists (CodArtist, Name) VALUES (0, 'Various artists');
-- Il genere 255 è quello che AddSong dà a una canzone senza genere (TagLib non lo conosce)
INSERT INTO Genres (CodGenre, Genre) VALUES (255, '');
