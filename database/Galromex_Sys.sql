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
    (1, 'ZenlaRix_LogFilePreview', 'epKontroleNew', 'PregledLoga', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'Galromex', 1, 0);

INSERT INTO GrupaKorisnik (pk_id, naziv) VALUES (1, 'Administratori'), (2, 'Prodavci');
-- Sales staff may not open the activity log.
INSERT INTO GrupaKorisnikForma (pk_id, fk_grupaKorisnik, fk_Forma) VALUES (1, 2, 1);

INSERT INTO Verzija (PK_ID, verzijaBaze, Neaktivnost) VALUES (1, '1.0.0', 1), (2, '1.0.1', 0);

-- Texts by language: lexemes are captions (BazneFunkcije.bfMojCaption), messages are the texts of
-- dialogs (PorukaSO, BazneFunkcije.dajTextPoruke). Seeded with the ids the UI controls use.
CREATE TABLE Leksema (
    pk_id INT NOT NULL,
    fk_jezik INT NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    PRIMARY KEY (pk_id, fk_jezik)
);

CREATE TABLE Poruka (
    pk_id INT NOT NULL,
    fk_jezik INT NOT NULL,
    poruka VARCHAR(500) NOT NULL,
    PRIMARY KEY (pk_id, fk_jezik)
);

INSERT INTO Leksema (pk_id, fk_jezik, naziv) VALUES
    (1017, 1, 'Korisnik'), (1085, 1, 'Kopiranje'), (1488, 1, 'Forma'), (2066, 1, 'Izvoz podataka'),
    (16640, 1, 'Kopiraj'), (16641, 1, 'Izvoz u TXT'), (16642, 1, 'Izvoz u CSV'), (16643, 1, 'Izvoz u Excel'),
    (16644, 1, 'Izvoz u XML'), (16937, 1, 'Raspored kolona'), (17284, 1, 'Kopiraj celu tabelu'),
    (17285, 1, 'Kopiraj red'), (17286, 1, 'Kopiraj ćeliju'), (17541, 1, 'Kopiraj kolonu');

INSERT INTO Poruka (pk_id, fk_jezik, poruka) VALUES
    (4, 1, 'Poruka'), (14, 1, 'Obavezno polje nije uneto'), (79, 1, 'Nemate pravo izmene podataka na ovoj formi'),
    (138, 1, 'Tabela nema podataka za kopiranje'), (3483, 1, 'Opseg nije zadat'),
    (3788, 1, 'Tabela nema podataka za izvoz'), (4018, 1, 'Broj decimalnih mesta mora biti od 0 do 17'),
    (8589, 1, 'Početna vrednost opsega je veća od krajnje'), (8590, 1, 'Vrednosti opsega nisu ispravne');

DELIMITER //

CREATE PROCEDURE sp_VratiLeksemu(IN JezikID INT, IN LeksemaID INT)
BEGIN
    SELECT pk_id, naziv AS Naziv FROM Leksema WHERE pk_id = LeksemaID AND fk_jezik = JezikID;
END//

-- The company code is part of the signature; the texts are the same for every company.
CREATE PROCEDURE sp_VratiPoruka(IN SifraPreduzeca INT, IN JezikID INT, IN PorukaID INT)
BEGIN
    SELECT pk_id, poruka FROM Poruka WHERE pk_id = PorukaID AND fk_jezik = JezikID;
END//

DELIMITER ;

-- ==== AltaZo authorization dialog (EpAuthorization): names of the rights ====
CREATE TABLE IF NOT EXISTS PravaPristupa (
    pk_id INT NOT NULL PRIMARY KEY,
    NazivPrava VARCHAR(200) NOT NULL
);
INSERT IGNORE INTO PravaPristupa (pk_id, NazivPrava) VALUES (1101, 'Odobrenje prekoračenja kreditnog limita');

-- ==== captions and messages of the AltaZo data lookups (blocked org unit, lookup without a table) ====
USE Galromex_Sys;
INSERT IGNORE INTO Leksema (pk_id, fk_jezik, naziv) VALUES (142, 1, 'Organizaciona jedinica'), (2822, 1, 'blokirana za rad');
INSERT IGNORE INTO Poruka (pk_id, fk_jezik, poruka) VALUES (409, 1, 'Nije zadata tabela za pretragu po šifri');

-- ==== AltaZo price calculation: message and captions ====
INSERT IGNORE INTO Poruka (pk_id, fk_jezik, poruka) VALUES (4158, 1, 'Niste uneli obavezna polja');
INSERT IGNORE INTO Leksema (pk_id, fk_jezik, naziv) VALUES (9153, 1, 'Cenovnik'), (21, 1, 'Poništi'), (22, 1, 'Sačuvaj');

-- ==== 003 Misc (messages of the contract jobs and the campaign picker) ====
INSERT IGNORE INTO Poruka (pk_id, fk_jezik, poruka) VALUES
    (13001, 1, 'Usluga nije pronađena u šifarniku'), (65, 1, 'Traženi podatak ne postoji');

-- ==== task documents (ListViewDodatniTaskovi): asking before deleting ====
INSERT IGNORE INTO Poruka (pk_id, fk_jezik, poruka) VALUES
    (5713, 1, 'Obrisati dokument{0}taska{1}od{2}?'), (5714, 1, 'Obrisati sve dokumente{0}taska{1}od{2}?');
