-- Galromex_Sys: the product's system database (languages, form catalogue, user groups and their
-- form bans, database version) in MariaDB's dialect, for the SQL Server stand-in (stubs/SqlServer).
-- Loaded by stubs/SqlServer/start.sh into a fresh MariaDB (lower_case_table_names=1, sql_mode=MSSQL).
CREATE DATABASE IF NOT EXISTS Galromex_Sys CHARACTER SET utf8mb4;
USE Galromex_Sys;

CREATE TABLE Jezik (
    jezik_id INT NOT NULL PRIMARY KEY,
    naziv VARCHAR(50) NOT NULL,
    lcid SMALLINT NOT NULL,
    ID VARCHAR(20) NULL,                 -- culture name
    neaktivnost SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE Podsistem (
    pk_id INT NOT NULL PRIMARY KEY,
    naziv VARCHAR(100) NOT NULL,
    skr_naziv VARCHAR(30) NOT NULL
);

-- The form catalogue; the sp_* columns hold procedure names.
CREATE TABLE Forma (
    forma_id INT NOT NULL PRIMARY KEY,
    forma_naziv VARCHAR(100) NOT NULL,
    FormaNamespace VARCHAR(200) NULL,
    FormaHelpTopic VARCHAR(200) NULL,
    sp_insert VARCHAR(128) NULL,
    sp_update VARCHAR(128) NULL,
    sp_delete VARCHAR(128) NULL,
    sp_select VARCHAR(128) NULL,
    sp_global VARCHAR(128) NULL,
    sp_report VARCHAR(128) NULL,
    nazivglavnetabele VARCHAR(128) NULL,
    imebaze VARCHAR(128) NULL,
    nivoPristupaZaIzmenu SMALLINT NULL,
    rptmodel INT NULL
);

CREATE TABLE GrupaKorisnik (
    pk_id INT NOT NULL PRIMARY KEY,
    naziv VARCHAR(100) NOT NULL
);

-- Forms a user group may not open.
CREATE TABLE GrupaKorisnikForma (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_grupaKorisnik INT NOT NULL,
    fk_Forma INT NOT NULL
);

CREATE TABLE Verzija (
    PK_ID INT NOT NULL PRIMARY KEY,
    verzijaBaze VARCHAR(20) NOT NULL,
    Neaktivnost SMALLINT NOT NULL DEFAULT 0,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Seed
INSERT INTO Jezik (jezik_id, naziv, lcid, ID) VALUES (1, 'Srpski (latinica)', 9242, 'sr-Latn-RS'), (2, 'English', 1033, 'en-US');

INSERT INTO Podsistem (pk_id, naziv, skr_naziv) VALUES (1, 'Prodaja', 'PRD'), (2, 'Finansije', 'FIN');

INSERT INTO Forma (forma_id, forma_naziv, FormaNamespace, FormaHelpTopic, sp_insert, sp_update, sp_delete, sp_select,
                   sp_global, sp_report, nazivglavnetabele, imebaze, nivoPristupaZaIzmenu, rptmodel) VALUES
    (1, 'ZenlaRix_LogFilePreview', 'epKontroleNew', 'PregledLoga', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'Galromex', 1, 0),
    (2, 'ZenlaRix_DGV_Filter', 'epKontroleNew', 'FilterTabele', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'Galromex', 1, 0),
    (3, 'IzlaznaFaktura', 'Albeno', 'IzlaznaFaktura', 'sp_UpdateRtDokument2n', 'sp_UpdateRtDokument2n', 'sp_DeleteRt_Dokument_2',
        'sp_GetStavkeDokumentByDokumentID', 'sp_PageRT_Dokument', 'sp_RptNalogZaOtremuByDokumentID', 'rt_Dokument_2', 'Galromex', 2, 1),
    (4, 'OrganizacioneJedinice', 'Albeno', 'OrganizacioneJedinice', NULL, NULL, NULL, 'sp_PageOrgJedinica', 'sp_PageOrgJedinica',
        NULL, 'm_OrgJedinica', 'Galromex', 3, 0);

INSERT INTO GrupaKorisnik (pk_id, naziv) VALUES (1, 'Administratori'), (2, 'Prodavci');
-- Sales staff may not open the org-unit form.
INSERT INTO GrupaKorisnikForma (pk_id, fk_grupaKorisnik, fk_Forma) VALUES (1, 2, 4);

INSERT INTO Verzija (PK_ID, verzijaBaze, Neaktivnost) VALUES (1, '1.0.0', 1), (2, '1.0.1', 0);
