CREATE TABLE IF NOT EXISTS crontab (
    no_crontab INTEGER PRIMARY KEY AUTOINCREMENT,
    no_profil INTEGER,
    no_rep_replicateur INTEGER,
    libelle TEXT,
    minutes TEXT,
    heures TEXT,
    jom TEXT,
    mois TEXT,
    annee TEXT,
    jos TEXT,
    operation TEXT,
    args TEXT,
    options INTEGER,
    send_report_to TEXT,
    lastexecution DATETIME,
    nextexecution DATETIME,
    lastexecution_we DATETIME
);
