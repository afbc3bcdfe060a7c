-- Stand-in of the host's tables profils and replicateurs, with profile 1 and service 1.
CREATE TABLE IF NOT EXISTS profils (no_profil INTEGER PRIMARY KEY);
CREATE TABLE IF NOT EXISTS replicateurs (no_replicateur INTEGER PRIMARY KEY);
INSERT OR IGNORE INTO profils (no_profil) VALUES (1);
INSERT OR IGNORE INTO replicateurs (no_replicateur) VALUES (1);
