-- Galromex: the product's main database in MariaDB's dialect, for the SQL Server stand-in
-- (stubs/SqlServer): what log-on and session start read (users, rights, companies, business years,
-- org units, workers, partners) with the procedures and "table functions" the code calls, and a seed.
-- Loaded by stubs/SqlServer/start.sh into a fresh MariaDB (lower_case_table_names=1, sql_mode=MSSQL).
-- MariaDB has no table-valued functions: fn_logon and fn_aspGetRights are procedures, and the stand-in
-- turns the code's "select * from fn_x(...)" into "CALL fn_x(...)".
CREATE DATABASE IF NOT EXISTS Galromex CHARACTER SET utf8mb4;
USE Galromex;

-- ---------- tables ----------

CREATE TABLE m_Opstina (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    naziv VARCHAR(100) NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE m_Mesto (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    ptt_Broj INT NULL,
    stari_pk_id INT NULL,
    fk_opstina INT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    K_Ins INT NOT NULL DEFAULT 1, K_Upd INT NOT NULL DEFAULT 1,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, D_Upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Names by language of the places (fk_ID = m_Mesto.pk_id).
CREATE TABLE m_Naziv_U (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_ID INT NOT NULL,
    jezik_id INT NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    Naziv_Skr VARCHAR(50) NULL,
    Stari_Pk_Id INT NULL
);

CREATE TABLE m_Partner (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    fk_st_8 INT NOT NULL,                -- kind of partner (static item)
    fk_mesto INT NULL,
    Ulica_i_Broj VARCHAR(200) NULL,
    Maticni_Broj VARCHAR(20) NULL,
    Poreski_Broj VARCHAR(20) NULL,
    Registarski_Broj VARCHAR(20) NULL,
    Sifra_Delatnosti VARCHAR(10) NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    K_Ins INT NOT NULL DEFAULT 1, K_Upd INT NOT NULL DEFAULT 1,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, D_Upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE m_Partner_u (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_Partner INT NOT NULL,
    jezik_id INT NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    naziv_skr VARCHAR(50) NULL,
    opis VARCHAR(500) NULL
);

-- Contact data: FK_ST_6 23 phone, 24 fax, 25 e-mail, 26 web page.
CREATE TABLE m_PartnerPodatak (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_partner INT NOT NULL,
    FK_ST_6 INT NOT NULL,
    podatak VARCHAR(200) NOT NULL
);

CREATE TABLE m_PartnerZiroRacun (
    pk_id INT NOT NULL PRIMARY KEY,
    Fk_Partner INT NOT NULL,
    ziro_racun VARCHAR(30) NOT NULL,
    alfaRacun VARCHAR(30) NULL,
    swiftCode VARCHAR(20) NULL,
    partija VARCHAR(30) NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- A partner's sales conditions in a company, valid from datum_od.
CREATE TABLE pcp_PartnerProdajaUslov (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_partner INT NOT NULL,
    fk_preduzece INT NOT NULL,
    datum_od DATETIME NOT NULL,
    DaniDodatneValutacije INT NOT NULL DEFAULT 0,
    DaniFiksneValutacije SMALLINT NOT NULL DEFAULT 0,
    ProcenatPopustaDokument DECIMAL(9,2) NOT NULL DEFAULT 0,
    zabranaProdaje SMALLINT NOT NULL DEFAULT 0,
    procenattolerancijeKL DECIMAL(9,2) NOT NULL DEFAULT 0,
    kreditnilimit DECIMAL(18,2) NOT NULL DEFAULT 0,
    DaLiProsecnaValutacija SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE s_Preduzece (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    ASP_Customer INT NOT NULL DEFAULT 0,
    ASP_Sifra_Customer INT NOT NULL DEFAULT 0,
    NazivAlbevikBaze VARCHAR(128) NULL,
    ZabranaInsUpdDel SMALLINT NOT NULL DEFAULT 0,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE s_PreduzeceParam (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    fk_Partner INT NULL,
    def_orgjed_za_cene INT NULL,         -- the company's org unit for prices
    datumKrajObracunPerioda DATETIME NULL,
    daliRetroaktivniUnosDokumenata SMALLINT NOT NULL DEFAULT 0
);

-- Business years; dates as yyyyMMdd text.
CREATE TABLE s_PreduzeceGodina (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    poslovna_Godina INT NOT NULL,
    datum_od CHAR(8) NOT NULL,
    datum_do CHAR(8) NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE m_OrgJedinica (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    fk_preduzece INT NOT NULL,
    fk_mesto INT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    K_Ins INT NOT NULL DEFAULT 1, K_Upd INT NOT NULL DEFAULT 1,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, D_Upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE m_OrgJedinica_u (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_orgJed INT NOT NULL,
    jezik_id INT NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    Naziv_Skr VARCHAR(50) NULL,
    Stari_Pk_Id INT NULL
);

CREATE TABLE m_Radnik (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    ime VARCHAR(50) NOT NULL,
    prezime VARCHAR(50) NOT NULL,
    srednjeIme VARCHAR(50) NULL,
    fk_preduzece INT NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- Where a worker works (the newest active row counts).
CREATE TABLE kad_RadnikRaspored (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_Radnik INT NOT NULL,
    fk_orgJedinica INT NOT NULL,
    S_NEAKTIVAN SMALLINT NOT NULL DEFAULT 0,
    d_upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Application users; User_pasw holds the password's bytes.
CREATE TABLE s_KorisnikApl (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    User_Name VARCHAR(50) NOT NULL,
    User_pasw VARBINARY(128) NULL,
    CertificateSerial VARCHAR(100) NULL,
    WindowsUser VARCHAR(100) NULL,
    Nivo SMALLINT NOT NULL DEFAULT 1,
    fk_radnik INT NULL,
    fk_jezik INT NOT NULL DEFAULT 1,     -- the user's default language
    ime VARCHAR(50) NULL,
    prezime VARCHAR(50) NULL,
    srednjeIme VARCHAR(50) NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    K_Ins INT NOT NULL DEFAULT 1, K_Upd INT NOT NULL DEFAULT 1,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, D_Upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- A user's groups (Galromex_Sys.GrupaKorisnik).
CREATE TABLE s_KorisnikGrupa (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_KorisnikApl INT NOT NULL,
    fk_grupaKorisnik INT NOT NULL
);

-- A user's rights.
CREATE TABLE s_KorisnikPravo (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_KorisnikApl INT NOT NULL,
    fk_pravo INT NOT NULL
);

-- The companies a user works in, with the default company, org unit and invoicing partner.
CREATE TABLE s_KorisnikPreduzece (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_KorisnikApl INT NOT NULL,
    fk_preduzece INT NOT NULL,
    def SMALLINT NOT NULL DEFAULT 0,
    fk_orgJed INT NULL,
    fk_partnerFakturisanje INT NULL
);

-- A user's subsystems (Galromex_Sys.Podsistem) per business year.
CREATE TABLE s_KorisnikPodsistem (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_KorisnikApl INT NOT NULL,
    fk_podsistem INT NOT NULL,
    fk_predGodina INT NOT NULL,
    def SMALLINT NOT NULL DEFAULT 0
);

-- ---------- procedures ----------
DELIMITER //

-- "Table function": the id of the active user with this name and password.
CREATE PROCEDURE fn_logon(IN KorisnickoIme VARCHAR(50), IN KorisnickaSifra VARCHAR(128))
BEGIN
    SELECT pk_id FROM s_KorisnikApl
    WHERE User_Name = KorisnickoIme AND User_pasw = CAST(KorisnickaSifra AS BINARY) AND s_neaktivan = 0;
END//

-- "Table function": the user's rights.
CREATE PROCEDURE fn_aspGetRights(IN KorisnikID INT)
BEGIN
    SELECT fk_pravo AS id FROM s_KorisnikPravo WHERE fk_KorisnikApl = KorisnikID ORDER BY fk_pravo;
END//

-- Everything a session starts from, in nine result sets: languages, business years, companies,
-- subsystems, menu, lexemes, company languages, rights, the companies' org-unit settings.
CREATE PROCEDURE sp_inicijalniPodaciLogon(IN KorisnickoIme VARCHAR(50), IN KorisnickaSifra VARCHAR(128))
BEGIN
    DECLARE k INT;
    DECLARE danas CHAR(8) DEFAULT DATE_FORMAT(CURDATE(), '%Y%m%d');
    SET k = (SELECT pk_id FROM s_KorisnikApl
             WHERE User_Name = KorisnickoIme AND User_pasw = CAST(KorisnickaSifra AS BINARY) AND s_neaktivan = 0 LIMIT 1);

    SELECT CASE WHEN j.jezik_id = ka.fk_jezik THEN 1 ELSE 0 END AS [default], j.jezik_id AS jezik_ID, j.lcid, j.ID
    FROM Galromex_Sys.Jezik j JOIN s_KorisnikApl ka ON ka.pk_id = k
    WHERE j.neaktivnost = 0;

    SELECT pg.fk_preduzece, pg.poslovna_Godina, pg.pk_id AS fk_predGodina,
           CASE WHEN danas BETWEEN pg.datum_od AND pg.datum_do THEN 1 ELSE 0 END AS [default],
           pg.pk_id, pg.datum_od, pg.datum_do
    FROM s_PreduzeceGodina pg JOIN s_KorisnikPreduzece kp ON kp.fk_preduzece = pg.fk_preduzece
    WHERE kp.fk_KorisnikApl = k AND pg.s_neaktivan = 0
    ORDER BY pg.fk_preduzece, pg.poslovna_Godina;

    SELECT p.pk_id, p.sifra, pu.naziv, pu.naziv_skr AS skraceniNaziv, pa.Ulica_i_Broj AS adresa,
           p.ASP_Customer, p.ASP_Sifra_Customer, p.NazivAlbevikBaze, pa.fk_mesto, p.ZabranaInsUpdDel, kp.def
    FROM s_Preduzece p
    JOIN s_KorisnikPreduzece kp ON kp.fk_preduzece = p.pk_id
    JOIN s_KorisnikApl ka ON ka.pk_id = kp.fk_KorisnikApl
    LEFT JOIN s_PreduzeceParam pp ON pp.fk_preduzece = p.pk_id
    LEFT JOIN m_Partner pa ON pa.pk_id = pp.fk_Partner
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = pa.pk_id AND pu.jezik_id = ka.fk_jezik
    WHERE kp.fk_KorisnikApl = k AND p.s_neaktivan = 0;

    SELECT ks.fk_podsistem AS podsistem_ID, ps.skr_naziv, ka.fk_jezik AS jezik_id,
           ks.fk_predGodina AS korprgod_pk_id, ks.def AS [default]
    FROM s_KorisnikPodsistem ks
    JOIN Galromex_Sys.Podsistem ps ON ps.pk_id = ks.fk_podsistem
    JOIN s_KorisnikApl ka ON ka.pk_id = ks.fk_KorisnikApl
    WHERE ks.fk_KorisnikApl = k;

    SELECT f.forma_id, f.forma_naziv, f.FormaNamespace
    FROM Galromex_Sys.Forma f WHERE k IS NOT NULL ORDER BY f.forma_id;

    SELECT CAST(NULL AS SIGNED) AS leksema_id, CAST(NULL AS CHAR(200)) AS naziv FROM DUAL WHERE 1 = 0;

    SELECT kp.fk_preduzece, j.jezik_id
    FROM s_KorisnikPreduzece kp CROSS JOIN Galromex_Sys.Jezik j
    WHERE kp.fk_KorisnikApl = k AND j.neaktivnost = 0;

    SELECT fk_pravo AS id FROM s_KorisnikPravo WHERE fk_KorisnikApl = k ORDER BY fk_pravo;

    SELECT pp.fk_preduzece, pp.def_orgjed_za_cene, pp.datumKrajObracunPerioda, pp.daliRetroaktivniUnosDokumenata
    FROM s_PreduzeceParam pp JOIN s_KorisnikPreduzece kp ON kp.fk_preduzece = pp.fk_preduzece
    WHERE kp.fk_KorisnikApl = k;
END//

-- The company (by its code) with its partner record.
CREATE PROCEDURE sp_GetPreduzeceParam(IN SifraPreduzeca INT, IN JezikID INT)
BEGIN
    SELECT pp.fk_Partner, pu.naziv AS nazivPreduzeca, pu.naziv_skr AS skraceniNaziv,
           p.pk_id AS id_preduzece, pa.Ulica_i_Broj AS adresa
    FROM s_Preduzece p
    JOIN s_PreduzeceParam pp ON pp.fk_preduzece = p.pk_id
    LEFT JOIN m_Partner pa ON pa.pk_id = pp.fk_Partner
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = pa.pk_id AND pu.jezik_id = JezikID
    WHERE p.sifra = SifraPreduzeca AND p.s_neaktivan = 0;
END//

-- A partner with its sales conditions in the company valid on the date, contacts and accounts,
-- in ten result sets (partner; goods-group and article conditions; phones; faxes; e-mails; web pages;
-- accounts; goods-group and article conditions on promotion). The date comes as the client's short date text.
CREATE PROCEDURE sp_GetPoslovniPartnerByID(IN PartnerID INT, IN SifraPreduzeca INT, IN JezikID INT, IN Datum VARCHAR(30))
BEGIN
    DECLARE d DATE DEFAULT COALESCE(STR_TO_DATE(Datum, '%c/%e/%Y'), STR_TO_DATE(Datum, '%e.%c.%Y'),
                                    STR_TO_DATE(Datum, '%Y-%m-%d'), CURDATE());
    DECLARE predId INT DEFAULT (SELECT pk_id FROM s_Preduzece WHERE sifra = SifraPreduzeca);

    SELECT pa.pk_id AS partnerID, pa.sifra AS sifraPartner, pu.naziv_skr AS nazivSkrPartner, pu.naziv AS nazivPartner,
           pu.opis AS opisPartner, pa.fk_st_8, pa.Ulica_i_Broj, m.sifra AS sifraMesta, mn.naziv AS nazivMesta,
           o.sifra AS sifraOpstina, o.naziv AS nazivOpstina, pa.Maticni_Broj, pa.Sifra_Delatnosti,
           pa.Registarski_Broj, pa.Poreski_Broj,
           u.ProcenatPopustaDokument AS ProcenatPopustaDokument_Partner, u.kreditnilimit AS kreditniLimit_Partner,
           u.procenattolerancijeKL AS procenatTolerancijeKL, u.zabranaProdaje,
           u.DaLiProsecnaValutacija AS DaLiProsecnaValutacija_Partner,
           u.DaniFiksneValutacije AS DaniFiksneValutacije_Partner, u.DaniDodatneValutacije AS DaniDodatneValutacijePartner
    FROM m_Partner pa
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = pa.pk_id AND pu.jezik_id = JezikID
    LEFT JOIN m_Mesto m ON m.pk_id = pa.fk_mesto
    LEFT JOIN m_Naziv_U mn ON mn.fk_ID = m.pk_id AND mn.jezik_id = JezikID
    LEFT JOIN m_Opstina o ON o.pk_id = m.fk_opstina
    LEFT JOIN pcp_PartnerProdajaUslov u ON u.pk_id =
        (SELECT x.pk_id FROM pcp_PartnerProdajaUslov x
         WHERE x.fk_partner = pa.pk_id AND x.fk_preduzece = predId AND x.datum_od <= d
         ORDER BY x.datum_od DESC LIMIT 1)
    WHERE pa.pk_id = PartnerID AND pa.s_neaktivan = 0;

    -- conditions by goods group and by article belong to the article tables (none here yet)
    SELECT CAST(NULL AS SIGNED) AS daniDodatneValutacije, CAST(NULL AS SIGNED) AS daniFiksneValutacije,
           CAST(NULL AS DATETIME) AS datumOD, CAST(NULL AS CHAR(200)) AS nazivRG, CAST(NULL AS SIGNED) AS fk_RobnaGrupa,
           CAST(NULL AS DECIMAL(9,2)) AS procenatPopusta
    FROM DUAL WHERE 1 = 0;
    SELECT CAST(NULL AS SIGNED) AS daniDodatneValutacije, CAST(NULL AS SIGNED) AS daniFiksneValutacije,
           CAST(NULL AS DATETIME) AS datumOD, CAST(NULL AS CHAR(200)) AS nazivRG, CAST(NULL AS SIGNED) AS fk_RobnaGrupa,
           CAST(NULL AS SIGNED) AS fk_Artikal, CAST(NULL AS SIGNED) AS sifraArt, CAST(NULL AS CHAR(50)) AS alfaSifraArt,
           CAST(NULL AS CHAR(200)) AS nazivArt, CAST(NULL AS DECIMAL(9,2)) AS procenatPopusta
    FROM DUAL WHERE 1 = 0;

    SELECT podatak AS telefon FROM m_PartnerPodatak WHERE fk_partner = PartnerID AND FK_ST_6 = 23;
    SELECT podatak AS brojFaxa FROM m_PartnerPodatak WHERE fk_partner = PartnerID AND FK_ST_6 = 24;
    SELECT podatak AS email FROM m_PartnerPodatak WHERE fk_partner = PartnerID AND FK_ST_6 = 25;
    SELECT podatak AS adresaStrane FROM m_PartnerPodatak WHERE fk_partner = PartnerID AND FK_ST_6 = 26;
    SELECT ziro_racun AS ziroRacun, alfaRacun, swiftCode, partija
    FROM m_PartnerZiroRacun WHERE Fk_Partner = PartnerID AND s_neaktivan = 0;

    SELECT CAST(NULL AS DATETIME) AS datumOD, CAST(NULL AS CHAR(200)) AS nazivRG, CAST(NULL AS SIGNED) AS fk_RobnaGrupa
    FROM DUAL WHERE 1 = 0;
    SELECT CAST(NULL AS DATETIME) AS datumOD, CAST(NULL AS SIGNED) AS fk_Artikal, CAST(NULL AS SIGNED) AS sifraArt,
           CAST(NULL AS CHAR(50)) AS alfaSifraArt, CAST(NULL AS CHAR(200)) AS nazivArt, CAST(NULL AS DECIMAL(9,2)) AS procenatPopusta
    FROM DUAL WHERE 1 = 0;
END//

-- A worker by id / by code, with the org unit where the worker works now.
CREATE PROCEDURE sp_GetRadnikByRadnikID(IN JezikID INT, IN RadnikID INT, IN SifraPreduzeca INT)
BEGIN
    SELECT r.pk_id, r.sifra, r.ime, r.prezime, r.srednjeIme, rr.fk_orgJedinica, oju.naziv AS nazivOrgJedinice
    FROM m_Radnik r
    LEFT JOIN kad_RadnikRaspored rr ON rr.pk_id =
        (SELECT x.pk_id FROM kad_RadnikRaspored x WHERE x.fk_Radnik = r.pk_id AND x.S_NEAKTIVAN = 0 ORDER BY x.d_upd DESC LIMIT 1)
    LEFT JOIN m_OrgJedinica_u oju ON oju.fk_orgJed = rr.fk_orgJedinica AND oju.jezik_id = JezikID
    WHERE r.pk_id = RadnikID AND r.s_neaktivan = 0;
END//

CREATE PROCEDURE sp_GetRadnikBySifra(IN JezikID INT, IN SifraRadnika INT, IN SifraPreduzeca INT)
BEGIN
    SELECT r.pk_id, r.sifra, r.ime, r.prezime, r.srednjeIme, rr.fk_orgJedinica, oju.naziv AS nazivOrgJedinice
    FROM m_Radnik r
    JOIN s_Preduzece p ON p.pk_id = r.fk_preduzece AND p.sifra = SifraPreduzeca
    LEFT JOIN kad_RadnikRaspored rr ON rr.pk_id =
        (SELECT x.pk_id FROM kad_RadnikRaspored x WHERE x.fk_Radnik = r.pk_id AND x.S_NEAKTIVAN = 0 ORDER BY x.d_upd DESC LIMIT 1)
    LEFT JOIN m_OrgJedinica_u oju ON oju.fk_orgJed = rr.fk_orgJedinica AND oju.jezik_id = JezikID
    WHERE r.sifra = SifraRadnika AND r.s_neaktivan = 0;
END//

-- The user's default org unit in the company.
CREATE PROCEDURE sp_GetKorisnikDefOrgJed(IN SifraPreduzeca INT, IN JezikID INT, IN KorisnikID INT)
BEGIN
    SELECT oj.pk_id AS fk_orgJed, oju.naziv AS nazivOJ, oj.sifra AS sifraOJ
    FROM s_KorisnikPreduzece kp
    JOIN s_Preduzece p ON p.pk_id = kp.fk_preduzece AND p.sifra = SifraPreduzeca
    JOIN m_OrgJedinica oj ON oj.pk_id = kp.fk_orgJed AND oj.s_neaktivan = 0
    LEFT JOIN m_OrgJedinica_u oju ON oju.fk_orgJed = oj.pk_id AND oju.jezik_id = JezikID
    WHERE kp.fk_KorisnikApl = KorisnikID;
END//

-- The user's default partner for invoicing in the company.
CREATE PROCEDURE sp_GetKorisnikDefPartnerFakturisanje(IN SifraPreduzeca INT, IN JezikID INT, IN KorisnikID INT)
BEGIN
    SELECT pa.pk_id AS fk_part, pu.naziv AS nazivPart, pa.sifra AS sifraPart
    FROM s_KorisnikPreduzece kp
    JOIN s_Preduzece p ON p.pk_id = kp.fk_preduzece AND p.sifra = SifraPreduzeca
    JOIN m_Partner pa ON pa.pk_id = kp.fk_partnerFakturisanje AND pa.s_neaktivan = 0
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = pa.pk_id AND pu.jezik_id = JezikID
    WHERE kp.fk_KorisnikApl = KorisnikID;
END//

-- The company's active org units (page of the org-unit list), as the org-unit choice reads them.
CREATE PROCEDURE sp_PageOrgJedinica(IN SifraPreduzeca INT, IN JezikID INT, IN StranaBroj INT, IN Filter VARCHAR(200),
    IN SamoAktivne CHAR(1), IN Parametar1 INT, IN Parametar2 INT, IN KorisnikID INT, IN Parametar3 INT)
BEGIN
    SELECT oj.pk_id AS id, oju.naziv AS Naziv, oj.sifra AS Sifra
    FROM m_OrgJedinica oj
    JOIN s_Preduzece p ON p.pk_id = oj.fk_preduzece AND p.sifra = SifraPreduzeca
    LEFT JOIN m_OrgJedinica_u oju ON oju.fk_orgJed = oj.pk_id AND oju.jezik_id = JezikID
    WHERE oj.s_neaktivan = 0
    ORDER BY oj.sifra;
END//

DELIMITER ;

-- ---------- seed: two companies with their partners, a customer, two org units, two workers, two users ----------

INSERT INTO m_Opstina (pk_id, sifra, naziv) VALUES (1, 11, 'Stari grad');
INSERT INTO m_Mesto (pk_id, sifra, ptt_Broj, stari_pk_id, fk_opstina) VALUES (1, 11000, 11000, NULL, 1);
INSERT INTO m_Naziv_U (pk_id, fk_ID, jezik_id, naziv) VALUES (1, 1, 1, 'Beograd');

INSERT INTO m_Partner (pk_id, sifra, fk_st_8, fk_mesto, Ulica_i_Broj, Maticni_Broj, Poreski_Broj, Registarski_Broj, Sifra_Delatnosti) VALUES
    (1, 1001, 653, 1, 'Knez Mihailova 1', '07654321', '101234567', 'BD12345', '4690'),
    (2, 2001, 15, 1, 'Bulevar kralja Aleksandra 73', '08765432', '102345678', 'BD23456', '4711'),
    (3, 1002, 653, 1, 'Terazije 5', '07654322', '101234568', 'BD12346', '4690');
INSERT INTO m_Partner_u (pk_id, fk_Partner, jezik_id, naziv, naziv_skr, opis) VALUES
    (1, 1, 1, 'Galromex d.o.o. Beograd', 'Galromex', 'Preduzeće'),
    (2, 2, 1, 'Kupac Prvi d.o.o.', 'Kupac Prvi', 'Domaći kupac'),
    (3, 3, 1, 'Galromex Export d.o.o. Beograd', 'Galromex Export', 'Preduzeće');
INSERT INTO m_PartnerPodatak (pk_id, fk_partner, FK_ST_6, podatak) VALUES
    (1, 1, 23, '011 123 4567'), (2, 1, 25, 'office@galromex.example'), (3, 2, 23, '011 765 4321');
INSERT INTO m_PartnerZiroRacun (pk_id, Fk_Partner, ziro_racun, alfaRacun, swiftCode, partija) VALUES
    (1, 1, '160-0000000012345-67', NULL, NULL, NULL);
INSERT INTO pcp_PartnerProdajaUslov (pk_id, fk_partner, fk_preduzece, datum_od, DaniDodatneValutacije, DaniFiksneValutacije,
                                     ProcenatPopustaDokument, zabranaProdaje, procenattolerancijeKL, kreditnilimit, DaLiProsecnaValutacija) VALUES
    (1, 2, 1, '2026-01-01', 0, 30, 2.00, 0, 10.00, 500000.00, 0);

INSERT INTO s_Preduzece (pk_id, sifra, ASP_Customer, ASP_Sifra_Customer, NazivAlbevikBaze, ZabranaInsUpdDel) VALUES
    (1, 1, 0, 0, 'Galromex', 0), (2, 2, 0, 0, 'Galromex', 0);
INSERT INTO s_PreduzeceParam (pk_id, fk_preduzece, fk_Partner, def_orgjed_za_cene, datumKrajObracunPerioda, daliRetroaktivniUnosDokumenata) VALUES
    (1, 1, 1, 1, '2025-12-31', 0), (2, 2, 3, 1, '2025-12-31', 0);
INSERT INTO s_PreduzeceGodina (pk_id, fk_preduzece, poslovna_Godina, datum_od, datum_do) VALUES
    (1, 1, 2026, '20260101', '20261231'), (2, 2, 2026, '20260101', '20261231'), (3, 1, 2025, '20250101', '20251231');

INSERT INTO m_OrgJedinica (pk_id, sifra, fk_preduzece, fk_mesto) VALUES (1, 100, 1, 1), (2, 200, 1, 1);
INSERT INTO m_OrgJedinica_u (pk_id, fk_orgJed, jezik_id, naziv, Naziv_Skr) VALUES
    (1, 1, 1, 'Centrala', 'CEN'), (2, 2, 1, 'Prodavnica 1', 'P1');

INSERT INTO m_Radnik (pk_id, sifra, ime, prezime, srednjeIme, fk_preduzece) VALUES
    (1, 1, 'Petar', 'Petrović', NULL, 1), (2, 2, 'Marko', 'Marković', NULL, 1);
INSERT INTO kad_RadnikRaspored (pk_id, fk_Radnik, fk_orgJedinica, d_upd) VALUES
    (1, 1, 1, '2026-01-01'), (2, 2, 2, '2026-01-01');

-- admin / admin (all rights, both companies), prodavac / prodavac (sales group: barred from the org-unit form)
INSERT INTO s_KorisnikApl (pk_id, sifra, User_Name, User_pasw, Nivo, fk_radnik, fk_jezik, ime, prezime) VALUES
    (1, 1, 'admin', CAST('admin' AS BINARY), 3, 1, 1, 'Petar', 'Petrović'),
    (2, 2, 'prodavac', CAST('prodavac' AS BINARY), 1, 2, 1, 'Marko', 'Marković');
INSERT INTO s_KorisnikGrupa (pk_id, fk_KorisnikApl, fk_grupaKorisnik) VALUES (1, 1, 1), (2, 2, 2);
INSERT INTO s_KorisnikPravo (pk_id, fk_KorisnikApl, fk_pravo) VALUES (1, 1, 1), (2, 1, 2), (3, 1, 3), (4, 2, 1);
INSERT INTO s_KorisnikPreduzece (pk_id, fk_KorisnikApl, fk_preduzece, def, fk_orgJed, fk_partnerFakturisanje) VALUES
    (1, 1, 1, 1, 1, 2), (2, 2, 1, 1, 2, 2), (3, 1, 2, 0, NULL, NULL);
INSERT INTO s_KorisnikPodsistem (pk_id, fk_KorisnikApl, fk_podsistem, fk_predGodina, def) VALUES
    (1, 1, 1, 1, 1), (2, 2, 1, 1, 1), (3, 1, 2, 1, 0);

-- ---------- static items and their configuration, document kinds ----------

-- Static items (code lists) of the static tables (fk_stat_tab).
CREATE TABLE s_StaticneStavke (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_stat_tab INT NOT NULL,
    Naziv_stavke VARCHAR(200) NOT NULL,
    Opis_stavke VARCHAR(500) NULL,
    Parametar_Stavke VARCHAR(200) NULL,
    Parametar_Stavke1 VARCHAR(200) NULL,
    Parametar_Stavke2 VARCHAR(200) NULL,
    Parametar_Stavke3 VARCHAR(200) NULL,
    Parametar_Stavke4 VARCHAR(200) NULL,
    ObavezanPodatak SMALLINT NOT NULL DEFAULT 0,
    Zabrana_Menjanja SMALLINT NOT NULL DEFAULT 0,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- The configured value of a configuration item (a static item).
CREATE TABLE s_StaticneStavkeKonfiguracija (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_staticneStavke INT NOT NULL,
    parametar1 VARCHAR(200) NULL,
    neaktivnost SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE s_VrstaDokument (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    sifra_alfa VARCHAR(20) NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    fk_preduzece INT NOT NULL,
    kontrolaZaliha SMALLINT NOT NULL DEFAULT 0,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- A document kind's configuration values (VCL items are static items).
CREATE TABLE s_VrstaDokumentKonfiguracija (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_VrstaDokument INT NOT NULL,
    fk_KonfiguracijaVCL INT NOT NULL,
    vrednost VARCHAR(200) NULL
);

DELIMITER //

-- The value of a configuration item as the asked type: 1 text, 2 integer, 3 decimal, 4 date.
CREATE PROCEDURE sp_GetStaticneStavkeKonfiguracija(IN StaticnaStavkaID INT, IN TipVrednosti INT)
BEGIN
    IF TipVrednosti = 2 THEN
        SELECT CAST(parametar1 AS SIGNED) AS vrednost FROM s_StaticneStavkeKonfiguracija
        WHERE fk_staticneStavke = StaticnaStavkaID AND neaktivnost = 0;
    ELSEIF TipVrednosti = 3 THEN
        SELECT CAST(parametar1 AS DECIMAL(18,4)) AS vrednost FROM s_StaticneStavkeKonfiguracija
        WHERE fk_staticneStavke = StaticnaStavkaID AND neaktivnost = 0;
    ELSEIF TipVrednosti = 4 THEN
        SELECT CAST(parametar1 AS DATETIME) AS vrednost FROM s_StaticneStavkeKonfiguracija
        WHERE fk_staticneStavke = StaticnaStavkaID AND neaktivnost = 0;
    ELSE
        SELECT parametar1 AS vrednost FROM s_StaticneStavkeKonfiguracija
        WHERE fk_staticneStavke = StaticnaStavkaID AND neaktivnost = 0;
    END IF;
END//

-- A document kind of the company by its alpha code.
CREATE PROCEDURE sp_GetKonfiguracijuVrsteDokumentaPoAlfaSifri(IN SifraPreduzeca INT, IN AlfaSifra VARCHAR(20))
BEGIN
    SELECT vd.pk_id, vd.sifra, vd.sifra_alfa, vd.naziv, vd.kontrolaZaliha
    FROM s_VrstaDokument vd JOIN s_Preduzece p ON p.pk_id = vd.fk_preduzece AND p.sifra = SifraPreduzeca
    WHERE vd.sifra_alfa = AlfaSifra AND vd.s_neaktivan = 0;
END//

-- A document kind's configuration values.
CREATE PROCEDURE sp_GetKonfiguracijuVrsteDokumenta(IN VrstaDokumentaID INT)
BEGIN
    SELECT k.fk_KonfiguracijaVCL, ss.Naziv_stavke AS naziv, k.vrednost
    FROM s_VrstaDokumentKonfiguracija k LEFT JOIN s_StaticneStavke ss ON ss.pk_id = k.fk_KonfiguracijaVCL
    WHERE k.fk_VrstaDokument = VrstaDokumentaID ORDER BY k.pk_id;
END//

DELIMITER ;

-- Configuration items: 772 domestic customers' account, 823 scale EAN expression, 864 kind of master-data
-- search, 923 default wholesale document, 1125 default ShowRoom document, 1175 credit-limit check,
-- 1230 reversal document kind of a document kind.
INSERT INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (772, 50, 'KontoDomacegKupca', 'Konto domaćih kupaca'),
    (823, 50, 'IzrazZaEanVage', 'Izraz za EAN kod sa vage'),
    (864, 50, 'PretragaMaticnihPodataka', 'Vrsta pretrage matičnih podataka'),
    (923, 50, 'PodrazumevajuciDokumentVP', 'Podrazumevajući dokument VP'),
    (1125, 50, 'PodrazumevajuciDokumentShowRoom', 'Podrazumevajući dokument ShowRoom'),
    (1175, 50, 'ProveraBonitetaKupca', 'Provera boniteta kupca'),
    (1230, 51, 'StornoDokumentVrsteDokumenta', 'Vrsta dokumenta za storno');
INSERT INTO s_StaticneStavkeKonfiguracija (pk_id, fk_staticneStavke, parametar1) VALUES
    (1, 772, '2020'), (2, 823, '^27(\\d{5})(\\d{5})\\d$'), (3, 864, '1'), (4, 923, 'VP'), (5, 1125, 'SR'), (6, 1175, '1');

INSERT INTO s_VrstaDokument (pk_id, sifra, sifra_alfa, naziv, fk_preduzece, kontrolaZaliha) VALUES
    (1, 215, 'VP', 'Otpremnica - račun kupcu', 1, 1),
    (2, 216, 'SR', 'ShowRoom porudžbenica', 1, 0),
    (3, 217, 'VPS', 'Storno otpremnice', 1, 0);
INSERT INTO s_VrstaDokumentKonfiguracija (pk_id, fk_VrstaDokument, fk_KonfiguracijaVCL, vrednost) VALUES
    (1, 1, 1230, 'VPS');

-- ---------- approvals of protected rights, document-kind configuration as a value ----------

-- Who approved a protected right for which user, from which computer.
CREATE TABLE s_KorisnikOdobravanje (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_KorisnikOdobrio INT NOT NULL,
    fk_pravo INT NOT NULL,
    NazivRacunara VARCHAR(100) NULL,
    fk_KorisnikApl INT NOT NULL,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //

-- Logs an approval; returns the new row's id.
CREATE PROCEDURE sp_InsertKorisnikOdoboravanje(IN KorisnikOdobrioID INT, IN PravoID INT, IN NazivRacunara VARCHAR(100),
                                               IN KorisnikID INT)
BEGIN
    INSERT INTO s_KorisnikOdobravanje (fk_KorisnikOdobrio, fk_pravo, NazivRacunara, fk_KorisnikApl)
    VALUES (KorisnikOdobrioID, PravoID, NazivRacunara, KorisnikID);
    SELECT LAST_INSERT_ID() AS pk_id;
END//

-- A document kind's configuration value as a number (NULL when not configured).
CREATE FUNCTION fn_GetKonfiguracijaDokumentaInt(KonfiguracijaVCL INT, VrstaDokumentaID INT) RETURNS INT
    READS SQL DATA
BEGIN
    RETURN (SELECT CAST(vrednost AS SIGNED) FROM s_VrstaDokumentKonfiguracija
            WHERE fk_KonfiguracijaVCL = KonfiguracijaVCL AND fk_VrstaDokument = VrstaDokumentaID
            ORDER BY pk_id DESC LIMIT 1);
END//

DELIMITER ;

-- 2572: credit-rating check of a document kind.
INSERT INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (2572, 51, 'BonitetnaKontrola', 'Provera boniteta kupca za vrstu dokumenta');
INSERT INTO s_VrstaDokumentKonfiguracija (pk_id, fk_VrstaDokument, fk_KonfiguracijaVCL, vrednost) VALUES
    (2, 1, 2572, '1');

-- Activity log: what users did on which form, shown by the log viewer (sp_PrikazLogAktivnosti).
CREATE TABLE s_LogAktivnosti (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Datum DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Korisnik VARCHAR(50) NOT NULL,
    Forma VARCHAR(100) NOT NULL,
    Aktivnost VARCHAR(200) NOT NULL,
    NazivRacunara VARCHAR(100) NULL
);

DELIMITER //

-- The log of a period, of one form or (empty name) of all forms.
CREATE PROCEDURE sp_PrikazLogAktivnosti(IN DatumOd DATETIME, IN DatumDo DATETIME, IN NazivForme VARCHAR(100))
BEGIN
    SELECT pk_id, Datum, Korisnik, Forma, Aktivnost, NazivRacunara
    FROM s_LogAktivnosti
    WHERE Datum >= DatumOd AND Datum < DatumDo AND (IFNULL(NazivForme, '') = '' OR Forma = NazivForme)
    ORDER BY Datum DESC;
END//

DELIMITER ;

INSERT INTO s_LogAktivnosti (Korisnik, Forma, Aktivnost, NazivRacunara) VALUES
    ('admin', 'IzlaznaFaktura', 'Unos dokumenta VP-1', 'KASA1'),
    ('prodavac', 'IzlaznaFaktura', 'Storno stavke dokumenta VP-1', 'KASA2');

-- ---------- outside web services (stubs/Services) ----------
-- Reloadable on its own: CREATE OR REPLACE, REPLACE INTO.
USE Galromex;

-- 1327: address (host:port) of the albeno.wpos.server web service that checks partners' credit.
REPLACE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (1327, 50, 'PutanjaDoWebBoniteta', 'Adresa web servisa boniteta partnera');
REPLACE INTO s_StaticneStavkeKonfiguracija (pk_id, fk_staticneStavke, parametar1) VALUES (1327, 1327, '127.0.0.1:11480');

-- The partners' open items in a company: what was invoiced to them (duguje) and what they paid (potrazuje).
CREATE OR REPLACE TABLE pb_PartnerOtvoreneStavke (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    fk_partner INT NOT NULL,
    datum DATETIME NOT NULL,
    duguje DECIMAL(18,2) NOT NULL DEFAULT 0,
    potrazuje DECIMAL(18,2) NOT NULL DEFAULT 0
);

-- Amounts held against a partner's credit for documents not yet finished (the wpos server's Hold / Reset).
CREATE OR REPLACE TABLE pb_RezervacijaSredstava (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    fk_orgJed INT NOT NULL,
    fk_partner INT NOT NULL,
    fk_dokument BIGINT NOT NULL,
    broj_dokumenta BIGINT NOT NULL,
    datum_dokumenta DATETIME NOT NULL,
    fk_vrstaDokument INT NOT NULL,
    iznos DECIMAL(18,2) NOT NULL,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Goods movements of the org units (what the web-select stock query of a remote unit sums).
CREATE OR REPLACE TABLE wms_PrometArtikla (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    fk_orgJed INT NOT NULL,
    fk_poslovnaGodina INT NOT NULL,
    fk_artikal INT NOT NULL,
    datum DATETIME NOT NULL,
    ulaz DECIMAL(18,3) NOT NULL DEFAULT 0,
    izlaz DECIMAL(18,3) NOT NULL DEFAULT 0
);

DELIMITER //

-- A partner's credit in the company (by its code), for the wpos server's Ticket: the limit of the newest
-- valid sales conditions, the debt of the open items, what is held, the credit left, and the block
-- (1 sales barred, 2 limit exceeded) with its description and three "caption##value" lines.
CREATE OR REPLACE PROCEDURE sp_VratiBonitetPartnera(IN Sifra_preduzeca INT, IN Fk_Partner INT)
BEGIN
    DECLARE v_preduzece INT;
    SELECT p.pk_id INTO v_preduzece FROM s_Preduzece p WHERE p.sifra = Sifra_preduzeca;
    SELECT x.Datum, x.TipBlokade > 0 AS Blokada, x.Kredit, x.Dug, x.`Limit`,
           CASE WHEN x.`Limit` = 0 THEN 0 ELSE ROUND((x.Dug + x.Rezervisano) * 100 / x.`Limit`, 2) END AS Procenat,
           x.TipBlokade,
           CASE x.TipBlokade WHEN 1 THEN 'Partner je blokiran: zabrana prodaje'
                             WHEN 2 THEN 'Partner je prekoračio kreditni limit' ELSE '' END AS OpisBlokade,
           CONCAT('Kreditni limit##', FORMAT(x.`Limit`, 2)) AS DodatniPodatak1,
           CONCAT('Dug##', FORMAT(x.Dug, 2)) AS DodatniPodatak2,
           CONCAT('Rezervisano##', FORMAT(x.Rezervisano, 2)) AS DodatniPodatak3
    FROM (SELECT NOW() AS Datum, u.kreditnilimit AS `Limit`, d.Dug, r.Rezervisano,
                 u.kreditnilimit - d.Dug - r.Rezervisano AS Kredit,
                 CASE WHEN u.zabranaProdaje <> 0 THEN 1 WHEN u.kreditnilimit - d.Dug - r.Rezervisano < 0 THEN 2 ELSE 0 END AS TipBlokade
          FROM (SELECT c.kreditnilimit, c.zabranaProdaje FROM pcp_PartnerProdajaUslov c
                WHERE c.fk_partner = Fk_Partner AND c.fk_preduzece = v_preduzece AND c.datum_od <= NOW()
                ORDER BY c.datum_od DESC, c.pk_id DESC LIMIT 1) u,
               (SELECT IFNULL(SUM(o.duguje - o.potrazuje), 0) AS Dug FROM pb_PartnerOtvoreneStavke o
                WHERE o.fk_partner = Fk_Partner AND o.fk_preduzece = v_preduzece) d,
               (SELECT IFNULL(SUM(h.iznos), 0) AS Rezervisano FROM pb_RezervacijaSredstava h
                WHERE h.fk_partner = Fk_Partner AND h.fk_preduzece = v_preduzece) r) x;
END//

-- Holds an amount of a document against the partner's credit (replacing the document's earlier hold);
-- returns the hold's id.
CREATE OR REPLACE PROCEDURE sp_RezervisiSredstvaPartnera(IN Sifra_preduzeca INT, IN Fk_OrgJed INT, IN Fk_Partner INT,
    IN Fk_Dokument BIGINT, IN Broj_Dokumenta BIGINT, IN Datum_Dokumenta DATETIME, IN Fk_VrstaDokument INT, IN Iznos DECIMAL(18,2))
BEGIN
    DECLARE v_preduzece INT;
    SELECT p.pk_id INTO v_preduzece FROM s_Preduzece p WHERE p.sifra = Sifra_preduzeca;
    IF v_preduzece IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Nepoznato preduzeće';
    END IF;
    DELETE h FROM pb_RezervacijaSredstava h
    WHERE h.fk_preduzece = v_preduzece AND h.fk_orgJed = Fk_OrgJed AND h.fk_partner = Fk_Partner AND h.fk_dokument = Fk_Dokument;
    INSERT INTO pb_RezervacijaSredstava (fk_preduzece, fk_orgJed, fk_partner, fk_dokument, broj_dokumenta, datum_dokumenta,
                                         fk_vrstaDokument, iznos)
    VALUES (v_preduzece, Fk_OrgJed, Fk_Partner, Fk_Dokument, Broj_Dokumenta, Datum_Dokumenta, Fk_VrstaDokument, Iznos);
    SELECT LAST_INSERT_ID() AS pk_id;
END//

-- Releases what a document holds of the partner's credit; returns how many holds were released.
CREATE OR REPLACE PROCEDURE sp_OslobodiSredstvaPartnera(IN Sifra_preduzeca INT, IN Fk_OrgJed INT, IN Fk_Partner INT,
    IN Fk_Dokument BIGINT)
BEGIN
    DELETE r FROM pb_RezervacijaSredstava r JOIN s_Preduzece p ON p.pk_id = r.fk_preduzece AND p.sifra = Sifra_preduzeca
    WHERE r.fk_orgJed = Fk_OrgJed AND r.fk_partner = Fk_Partner AND r.fk_dokument = Fk_Dokument;
    SELECT ROW_COUNT() AS Oslobodjeno;
END//

-- Stock of an article at an org unit of the company in the business year on a day (ISO text), as a remote
-- unit answers it through the web-select service. The document kind (of a retail unit, else 0) is taken as
-- the caller sends it; the stock does not depend on it.
CREATE OR REPLACE PROCEDURE sp_GetStanjeArtikalProdajnaOperativa_WMS(IN Sifra_preduzeca INT, IN fk_OrgJed INT,
    IN Fk_PoslovnaGodina INT, IN Fk_Artikal INT, IN datumDanas VARCHAR(30), IN Fk_VrstaDokument INT)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM m_OrgJedinica o JOIN s_Preduzece p ON p.pk_id = o.fk_preduzece
                   WHERE o.pk_id = fk_OrgJed AND p.sifra = Sifra_preduzeca) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Nepoznata organizaciona jedinica';
    END IF;
    SELECT IFNULL(SUM(m.ulaz - m.izlaz), 0) AS Raspolozivo
    FROM wms_PrometArtikla m JOIN s_Preduzece p ON p.pk_id = m.fk_preduzece AND p.sifra = Sifra_preduzeca
    WHERE m.fk_orgJed = fk_OrgJed AND m.fk_poslovnaGodina = Fk_PoslovnaGodina AND m.fk_artikal = Fk_Artikal
      AND m.datum < DATE_ADD(CAST(datumDanas AS DATE), INTERVAL 1 DAY);
END//

DELIMITER ;

-- Kupac Prvi (partner 2) in company 1: 500,000 limit, 120,000 invoiced, 20,000 paid.
INSERT INTO pb_PartnerOtvoreneStavke (pk_id, fk_preduzece, fk_partner, datum, duguje, potrazuje) VALUES
    (1, 1, 2, '2026-01-10', 120000.00, 0), (2, 1, 2, '2026-01-20', 0, 20000.00);
-- Article 1 at Prodavnica 1 (org unit 2), year 2026: 50 in, 12.5 out on 5 February.
INSERT INTO wms_PrometArtikla (pk_id, fk_preduzece, fk_orgJed, fk_poslovnaGodina, fk_artikal, datum, ulaz, izlaz) VALUES
    (1, 1, 2, 1, 1, '2026-01-05', 50, 0), (2, 1, 2, 1, 1, '2026-02-05', 0, 12.5);

-- ========== 013 StampeDokumenata: goods documents for printing (sp_RPTDokument2, sp_wpos2RptDokument)
-- ========== and report templates kept in the database (ExternalReportsHelper) ==========
-- Reloadable on its own: USE Galromex; then this section.

-- Articles (Ambalaza = 1: returnable packaging; DaniValutacije: the article's own days to pay, 0 = none).
CREATE OR REPLACE TABLE m_Artikal (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    JME_skr VARCHAR(10) NOT NULL,
    Ean_Kod VARCHAR(20) NULL,
    StopaPDV DECIMAL(5,2) NOT NULL,
    Ambalaza SMALLINT NOT NULL DEFAULT 0,
    DaniValutacije INT NOT NULL DEFAULT 0
);

-- Goods documents (header) and their lines.
CREATE OR REPLACE TABLE rb_Dokument (
    pk_id BIGINT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    poslovna_Godina INT NOT NULL,
    fk_VrstaDokument INT NOT NULL,
    Broj_Dokumenta BIGINT NOT NULL,
    Datum_Dokumenta DATE NOT NULL,
    Datum_Valute DATE NULL,
    fk_Partner INT NULL,
    fk_orgJed INT NOT NULL,
    fk_KorisnikApl INT NOT NULL,
    broj_Dostavnice VARCHAR(30) NULL,
    Datum_dostavnice DATE NULL,
    fk_veza_dok1 BIGINT NULL,
    Komentar VARCHAR(500) NULL,
    urlFiskalizacije VARCHAR(500) NULL,
    DaliSviBarkodovi SMALLINT NOT NULL DEFAULT 0,
    Azuriran SMALLINT NOT NULL DEFAULT 0
);

CREATE OR REPLACE TABLE rb_DokumentStavka (
    pk_id BIGINT NOT NULL PRIMARY KEY,
    fk_dokument BIGINT NOT NULL,
    fk_artikal INT NOT NULL,
    kolicina DECIMAL(18,4) NOT NULL,
    cena DECIMAL(18,4) NOT NULL,
    ProcenatPopusta DECIMAL(5,2) NOT NULL DEFAULT 0
);

-- Files kept in the database (report templates): the folder under the program's folder, as the code names
-- it ("ExternalReports\"), the file's name with its extension, its last change and its content.
CREATE OR REPLACE TABLE s_EksterniFajl (
    pk_id INT NOT NULL PRIMARY KEY,
    Putanja VARCHAR(260) NOT NULL,
    NazivFajla VARCHAR(260) NOT NULL,
    DatumPoslednjeIzmeneFajla DATETIME NOT NULL,
    Fajl LONGBLOB NOT NULL
);

DELIMITER //

-- The document's lines with their values: 216 price, 366 value without VAT (after the discount),
-- 223 VAT, 288 value with VAT.
CREATE OR REPLACE PROCEDURE rb_RptStavke(IN Dokument BIGINT)
BEGIN
    SELECT s.fk_artikal, a.sifra AS sifra_artikal, a.naziv, s.kolicina AS kolicina_izlaz, s.cena AS `216`,
           ROUND(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100, 2) AS `366`,
           ROUND(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100 * a.StopaPDV / 100, 2) AS `223`,
           ROUND(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100 * (100 + a.StopaPDV) / 100, 2) AS `288`,
           a.Ean_Kod AS barcode, a.Ean_Kod, a.JME_skr, a.DaniValutacije AS brojDanaValutacije
    FROM rb_DokumentStavka s JOIN m_Artikal a ON a.pk_id = s.fk_artikal
    WHERE s.fk_dokument = Dokument ORDER BY s.pk_id;
END//

-- The document's header: kind, number, date, who entered it, the fiscal receipt's URL (its QR image is
-- filled in by the client into QR_fiskalizacije).
CREATE OR REPLACE PROCEDURE rb_RptZaglavlje1(IN Dokument BIGINT)
BEGIN
    SELECT d.pk_id AS PK_ID, d.pk_id AS id, d.poslovna_Godina AS p_godina, d.poslovna_Godina AS PoslovnaGodina,
           d.fk_VrstaDokument AS Fk_VrstaDokument, vd.sifra_alfa AS SifraAlfaDokumenta, vd.naziv AS nazivDokumenta,
           d.Datum_Dokumenta, d.Datum_Valute AS Vazi_Do_Datuma, 0 AS Da_Li_Dostavljena,
           CONCAT(k.ime, ' ', k.prezime) AS KorisnikUneo, d.urlFiskalizacije,
           CAST(NULL AS BINARY) AS QR_fiskalizacije, d.DaliSviBarkodovi
    FROM rb_Dokument d
    JOIN s_VrstaDokument vd ON vd.pk_id = d.fk_VrstaDokument
    LEFT JOIN s_KorisnikApl k ON k.pk_id = d.fk_KorisnikApl
    WHERE d.pk_id = Dokument;
END//

-- The document's partner, org unit, delivery note, linked document and the company's data.
CREATE OR REPLACE PROCEDURE rb_RptZaglavlje2(IN Dokument BIGINT, IN JezikID INT)
BEGIN
    SELECT d.pk_id AS PK_ID, d.pk_id AS FK_dokument, o.sifra AS SifraOj, ou.naziv AS NazivOj,
           d.Broj_Dokumenta, d.Azuriran, d.fk_veza_dok1,
           CASE WHEN v.pk_id IS NULL THEN NULL ELSE CONCAT(vv.sifra_alfa, '-', v.Broj_Dokumenta) END AS AlfaSifraIBroj_fk_veza_dok1,
           d.broj_Dostavnice, d.Datum_dostavnice, d.Datum_Valute, pu.naziv AS naziv_fk_st_28_1,
           d.fk_Partner AS fk_Id_fk_st_28_1, p.Ulica_i_Broj AS adresa, d.Komentar,
           m.ptt_Broj AS PTT_Partnera, mn.naziv AS Mesto_Partnera, p.Poreski_Broj AS PIB_Partnera,
           fp.Poreski_Broj AS PIB_Firme, fp.Maticni_Broj AS MaticniBroj_Firme,
           (SELECT z.ziro_racun FROM m_PartnerZiroRacun z WHERE z.Fk_Partner = fp.pk_id ORDER BY z.pk_id LIMIT 1) AS TekuciRacun_Firme
    FROM rb_Dokument d
    JOIN m_OrgJedinica o ON o.pk_id = d.fk_orgJed
    LEFT JOIN m_OrgJedinica_u ou ON ou.fk_orgJed = o.pk_id AND ou.jezik_id = JezikID
    LEFT JOIN rb_Dokument v ON v.pk_id = d.fk_veza_dok1
    LEFT JOIN s_VrstaDokument vv ON vv.pk_id = v.fk_VrstaDokument
    LEFT JOIN m_Partner p ON p.pk_id = d.fk_Partner
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = p.pk_id AND pu.jezik_id = JezikID
    LEFT JOIN m_Mesto m ON m.pk_id = p.fk_mesto
    LEFT JOIN m_Naziv_U mn ON mn.fk_ID = m.pk_id AND mn.jezik_id = JezikID
    LEFT JOIN s_PreduzeceParam pp ON pp.fk_preduzece = d.fk_preduzece
    LEFT JOIN m_Partner fp ON fp.pk_id = pp.fk_Partner
    WHERE d.pk_id = Dokument;
END//

-- VAT by rate.
CREATE OR REPLACE PROCEDURE rb_RptPorezi(IN Dokument BIGINT)
BEGIN
    SELECT a.StopaPDV AS StopaPor,
           ROUND(SUM(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100), 2) AS OsnovicaPDVProdaja,
           ROUND(SUM(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100 * a.StopaPDV / 100), 2) AS IznosPDVProdaja
    FROM rb_DokumentStavka s JOIN m_Artikal a ON a.pk_id = s.fk_artikal
    WHERE s.fk_dokument = Dokument GROUP BY a.StopaPDV ORDER BY a.StopaPDV;
END//

-- Values by the articles' own days to pay (articles without them are left out).
CREATE OR REPLACE PROCEDURE rb_RptValutacije(IN Dokument BIGINT)
BEGIN
    SELECT DATE_ADD(d.Datum_Dokumenta, INTERVAL a.DaniValutacije DAY) AS DatumaValute, a.DaniValutacije AS DaniValute,
           ROUND(SUM(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100), 2) AS `366`,
           ROUND(SUM(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100 * (100 + a.StopaPDV) / 100), 2) AS `288`
    FROM rb_DokumentStavka s JOIN m_Artikal a ON a.pk_id = s.fk_artikal JOIN rb_Dokument d ON d.pk_id = s.fk_dokument
    WHERE s.fk_dokument = Dokument AND a.DaniValutacije > 0
    GROUP BY a.DaniValutacije, d.Datum_Dokumenta ORDER BY a.DaniValutacije;
END//

-- Returnable packaging charged to the partner on the document.
CREATE OR REPLACE PROCEDURE rb_RptAmbalaza(IN Dokument BIGINT)
BEGIN
    SELECT s.fk_artikal AS fk_Artikal, a.sifra AS sifraArtikal, CAST(a.sifra AS CHAR) AS sifraArtikalPrikaz,
           a.naziv AS nazivArtikla, s.kolicina AS zaduzenje, 0 AS razduzenje, s.cena AS Cena
    FROM rb_DokumentStavka s JOIN m_Artikal a ON a.pk_id = s.fk_artikal
    WHERE s.fk_dokument = Dokument AND a.Ambalaza = 1 ORDER BY s.pk_id;
END//

-- The documents linked to this one (the one it was made from, and those made from it).
CREATE OR REPLACE PROCEDURE rb_RptVezani(IN Dokument BIGINT, IN JezikID INT)
BEGIN
    SELECT v.pk_id AS FK_Dokument, vd.sifra_alfa AS SifraAlfa, vd.naziv AS NazivDokumenta,
           v.Broj_Dokumenta AS BrojDokumenta, o.sifra AS SifraOJ, ou.naziv AS NazivOJ
    FROM rb_Dokument d
    JOIN rb_Dokument v ON v.pk_id = d.fk_veza_dok1 OR v.fk_veza_dok1 = d.pk_id
    JOIN s_VrstaDokument vd ON vd.pk_id = v.fk_VrstaDokument
    JOIN m_OrgJedinica o ON o.pk_id = v.fk_orgJed
    LEFT JOIN m_OrgJedinica_u ou ON ou.fk_orgJed = o.pk_id AND ou.jezik_id = JezikID
    WHERE d.pk_id = Dokument ORDER BY v.pk_id;
END//

-- A goods document for its print model, in the result sets RobnaDokumenta maps by position: Dokument01,
-- Dokument02, Dokument03, Dokument06, Reports, TabelaPoreza, Dokument07, ValutacijeArtikala_Tabela,
-- AmbalazaZR, xTabelaVrednostiAmbalaze_Kumulativ, KnjiznoOdobrenje, VezaniDokumenti, VezaniDokumenti1.
CREATE OR REPLACE PROCEDURE sp_RPTDokument2(IN sifra_preduzeca INT, IN jezik_id INT, IN FK_dokument BIGINT, IN kor_id INT,
                                            IN Sort INT, IN Naziv_Reporta VARCHAR(100), IN fk_VSLStampa INT)
BEGIN
    DECLARE dok BIGINT;
    SET dok = (SELECT d.pk_id FROM rb_Dokument d JOIN s_Preduzece p ON p.pk_id = d.fk_preduzece
               WHERE d.pk_id = FK_dokument AND p.sifra = sifra_preduzeca);
    CALL rb_RptZaglavlje1(dok);
    CALL rb_RptZaglavlje2(dok, jezik_id);
    SELECT s.pk_id AS PK_ID, s.fk_artikal AS Fk_Artikal, a.naziv, d.Datum_Dokumenta AS Datum_TransakcijeDokumenta,
           s.fk_dokument AS Fk_Dokument, s.kolicina AS Kolicina_Izlaz, a.sifra AS sifra_Artikal
    FROM rb_DokumentStavka s JOIN m_Artikal a ON a.pk_id = s.fk_artikal JOIN rb_Dokument d ON d.pk_id = s.fk_dokument
    WHERE s.fk_dokument = dok ORDER BY s.pk_id;
    CALL rb_RptStavke(dok);
    SELECT fk_VSLStampa AS id, Naziv_Reporta AS NazivReporta, 1 AS Aktivnost, 1 AS BrojKopija, 1 AS KojaKopija
    FROM DUAL WHERE dok IS NOT NULL;
    CALL rb_RptPorezi(dok);
    SELECT CONCAT(s.ProcenatPopusta, '%') AS Opis, s.ProcenatPopusta AS Popust,
           ROUND(SUM(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100), 2) AS BezPDV_366,
           ROUND(SUM(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100 * a.StopaPDV / 100), 2) AS PDV_223,
           ROUND(SUM(s.kolicina * s.cena * (100 - s.ProcenatPopusta) / 100 * (100 + a.StopaPDV) / 100), 2) AS UkupnoSaPDV_288
    FROM rb_DokumentStavka s JOIN m_Artikal a ON a.pk_id = s.fk_artikal
    WHERE s.fk_dokument = dok AND s.ProcenatPopusta > 0 GROUP BY s.ProcenatPopusta ORDER BY s.ProcenatPopusta;
    CALL rb_RptValutacije(dok);
    CALL rb_RptAmbalaza(dok);
    SELECT ROUND(SUM(s.kolicina * s.cena), 2) AS VrednostAmbalaze
    FROM rb_DokumentStavka s JOIN m_Artikal a ON a.pk_id = s.fk_artikal
    WHERE s.fk_dokument = dok AND a.Ambalaza = 1 HAVING COUNT(*) > 0;
    SELECT CAST(NULL AS SIGNED) AS Kal, CAST(NULL AS CHAR(200)) AS Naziv, CAST(NULL AS SIGNED) AS Broj_Fakture,
           CAST(NULL AS DATETIME) AS Datum_Fakture FROM DUAL WHERE 1 = 0;
    CALL rb_RptVezani(dok, jezik_id);
    SELECT v.fk_VrstaDokument AS Fk_VrstaDOkument, vd.sifra_alfa AS SIfra_Alfa, vd.naziv AS Naziv_DOkument,
           o.sifra AS Sifra_OJ, ou.naziv AS Naziv_OJ, v.Broj_Dokumenta AS BrojDOkumenta, v.Datum_Dokumenta, v.Azuriran
    FROM rb_Dokument d
    JOIN rb_Dokument v ON v.pk_id = d.fk_veza_dok1 OR v.fk_veza_dok1 = d.pk_id
    JOIN s_VrstaDokument vd ON vd.pk_id = v.fk_VrstaDokument
    JOIN m_OrgJedinica o ON o.pk_id = v.fk_orgJed
    LEFT JOIN m_OrgJedinica_u ou ON ou.fk_orgJed = o.pk_id AND ou.jezik_id = jezik_id
    WHERE d.pk_id = dok ORDER BY v.pk_id;
END//

-- An invoice for its print model, in the result sets RobnaDokumenta maps by position: zaglavljePorudzbenice1,
-- zaglavljePorudzbenice2, stavkePorudzbenice, TabelaPoreza, ValutacijeArtikala_Tabela, AmbalazaZR,
-- RekapitulacijaPopusta, VezaniDokumenti.
CREATE OR REPLACE PROCEDURE sp_wpos2RptDokument(IN sifra_preduzeca INT, IN jezik_id INT, IN FK_dokument BIGINT, IN kor_id INT,
                                                IN Sort INT, IN Naziv_Reporta VARCHAR(100), IN fk_VSLStampa INT)
BEGIN
    DECLARE dok BIGINT;
    SET dok = (SELECT d.pk_id FROM rb_Dokument d JOIN s_Preduzece p ON p.pk_id = d.fk_preduzece
               WHERE d.pk_id = FK_dokument AND p.sifra = sifra_preduzeca);
    CALL rb_RptZaglavlje1(dok);
    CALL rb_RptZaglavlje2(dok, jezik_id);
    CALL rb_RptStavke(dok);
    CALL rb_RptPorezi(dok);
    CALL rb_RptValutacije(dok);
    CALL rb_RptAmbalaza(dok);
    SELECT s.ProcenatPopusta AS PtcPopusta, ROUND(SUM(s.kolicina * s.cena), 2) AS Iznos_219,
           ROUND(SUM(s.kolicina * s.cena * s.ProcenatPopusta / 100), 2) AS IznosPupusta,
           CONCAT(s.ProcenatPopusta, '%') AS Opis
    FROM rb_DokumentStavka s
    WHERE s.fk_dokument = dok AND s.ProcenatPopusta > 0 GROUP BY s.ProcenatPopusta ORDER BY s.ProcenatPopusta;
    CALL rb_RptVezani(dok, jezik_id);
END//

-- A file kept in the database by its folder and name: its id and last change.
CREATE OR REPLACE PROCEDURE sp_VratiPodatkeEksternogFajla(IN putanja VARCHAR(260), IN nazivFajla VARCHAR(260))
BEGIN
    SELECT f.pk_id AS id, f.DatumPoslednjeIzmeneFajla
    FROM s_EksterniFajl f WHERE f.Putanja = putanja AND f.NazivFajla = nazivFajla;
END//

-- A file kept in the database: folder, name, last change and content, in that order.
CREATE OR REPLACE PROCEDURE sp_VratiEksterniFajl(IN id INT)
BEGIN
    SELECT f.Putanja, f.NazivFajla, f.DatumPoslednjeIzmeneFajla, f.Fajl FROM s_EksterniFajl f WHERE f.pk_id = id;
END//

-- The files kept in the database for a folder.
CREATE OR REPLACE PROCEDURE sp_VratiPodatkeFajlovaSaPutanje(IN putanja VARCHAR(260))
BEGIN
    SELECT f.NazivFajla, f.Putanja FROM s_EksterniFajl f WHERE f.Putanja = putanja ORDER BY f.NazivFajla;
END//

DELIMITER ;

INSERT INTO m_Artikal (pk_id, sifra, naziv, JME_skr, Ean_Kod, StopaPDV, Ambalaza, DaniValutacije) VALUES
    (1, 1001, 'Mleko 1l', 'kom', '8600000000011', 10.00, 0, 0),
    (2, 1002, 'Hleb 500g', 'kom', '8600000000028', 10.00, 0, 0),
    (3, 9001, 'Gajba plastična', 'kom', NULL, 20.00, 1, 0);
-- An order (SR 7) and the delivery note - invoice made from it (VP 15), fiscalized.
INSERT INTO rb_Dokument (pk_id, fk_preduzece, poslovna_Godina, fk_VrstaDokument, Broj_Dokumenta, Datum_Dokumenta, Datum_Valute,
                         fk_Partner, fk_orgJed, fk_KorisnikApl, broj_Dostavnice, Datum_dostavnice, fk_veza_dok1, Komentar,
                         urlFiskalizacije, DaliSviBarkodovi, Azuriran) VALUES
    (1, 1, 2026, 2, 7, '2026-03-01', NULL, 2, 1, 2, NULL, NULL, NULL, NULL, NULL, 0, 1),
    (2, 1, 2026, 1, 15, '2026-03-02', '2026-04-01', 2, 1, 1, 'D-15', '2026-03-02', 1, 'Isporuka do 10h',
     'https://suf.example/v/?vl=A0FCQ0QxMjM0', 0, 1);
INSERT INTO rb_DokumentStavka (pk_id, fk_dokument, fk_artikal, kolicina, cena, ProcenatPopusta) VALUES
    (1, 1, 1, 10, 120.00, 0), (2, 1, 2, 5, 80.00, 5),
    (3, 2, 1, 10, 120.00, 0), (4, 2, 2, 5, 80.00, 5), (5, 2, 3, 2, 150.00, 0);
-- A delivery-note template (an OLE file's signature, then text), last changed 2026-01-15 10:00.
INSERT INTO s_EksterniFajl (pk_id, Putanja, NazivFajla, DatumPoslednjeIzmeneFajla, Fajl) VALUES
    (1, 'ExternalReports\\', 'rOtpremnica.rpt', '2026-01-15 10:00:00', CONCAT(X'D0CF11E0A1B11AE1', 'rOtpremnica'));

-- =====================================================================================================
-- ERP business data: articles, prices, stock, outgoing documents and their lines, ShowRoom
-- status and print locations, customer balance, lookups, line calculation.
-- =====================================================================================================

-- ---------- articles, prices, packages, print locations ----------

CREATE TABLE IF NOT EXISTS m_RobnaGrupaArtikal (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    Nadredjen INT NOT NULL DEFAULT 0,
    DaLi_Nivo_Artikla SMALLINT NOT NULL DEFAULT 1,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- Discount and payment-term groups of the goods groups (RobnaGrupaArtikalBroker).
CREATE TABLE IF NOT EXISTS pcv_grupaPopusta (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    sifra_alfa VARCHAR(30) NULL,
    procenatPopusta DECIMAL(5,2) NOT NULL DEFAULT 0,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS pcv_PopustArtikal (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_artikal INT NOT NULL,
    fk_grupaPopusta INT NOT NULL,
    datumOD DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS pcv_popustRobnaGrupa (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_robnaGrupa INT NOT NULL,
    fk_grupaPopusta INT NOT NULL,
    datumOD DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS pcv_GrupaValutacije (
    pk_id INT NOT NULL PRIMARY KEY,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    sifra INT NOT NULL,
    p_tab INT NULL,
    sifra_alfa VARCHAR(30) NULL,
    daniValutacije SMALLINT NOT NULL DEFAULT 0,
    k_ins INT NULL,
    k_upd INT NULL,
    d_ins DATETIME NULL,
    d_upd DATETIME NULL
);

CREATE TABLE IF NOT EXISTS pcv_ValutacijaArtikal (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_Artikal INT NOT NULL,
    fk_grupaValutacije INT NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    datum_od DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS pcv_ValutacijaRobnaGrupa (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_robnaGrupa INT NOT NULL,
    fk_grupaValutacije INT NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    datum_od DATETIME NOT NULL
);

-- Print locations (where a ShowRoom order's goods are prepared) and their printers.
CREATE TABLE IF NOT EXISTS s_LokacijaStampe (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra VARCHAR(20) NOT NULL,
    opis VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS s_Stampac (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_LokacijeStampe INT NOT NULL,
    sifra VARCHAR(200) NOT NULL,          -- the printer's path
    naziv VARCHAR(100) NOT NULL,
    prioritet SMALLINT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS s_JedinicaMere (
    pk_id INT NOT NULL PRIMARY KEY,
    naziv VARCHAR(50) NOT NULL
);

-- Goods (FK_St_22 = 104) with their group, print location, base unit and purchase price (the columns
-- are added when another part already made the table).
CREATE TABLE IF NOT EXISTS m_Artikal (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL
);
ALTER TABLE m_Artikal
    ADD COLUMN IF NOT EXISTS Sifra_Alfa VARCHAR(30) NULL,
    ADD COLUMN IF NOT EXISTS Stara_Sifra VARCHAR(30) NULL,
    ADD COLUMN IF NOT EXISTS Fk_RobnaGrupa INT NULL,
    ADD COLUMN IF NOT EXISTS FK_St_22 INT NOT NULL DEFAULT 104,
    ADD COLUMN IF NOT EXISTS fk_LokacijeStampe INT NULL,
    ADD COLUMN IF NOT EXISTS fk_S_JedinicaMerenja INT NULL,
    ADD COLUMN IF NOT EXISTS nabavna_cena DECIMAL(18,2) NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS s_neaktivan SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS K_Ins INT NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS K_Upd INT NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ADD COLUMN IF NOT EXISTS D_Upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;

CREATE TABLE IF NOT EXISTS m_Artikal_U (
    pk_id INT NOT NULL PRIMARY KEY,
    FK_Artikal INT NOT NULL,
    jezik_id INT NOT NULL,
    naziv VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS m_ArtikalEan (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_artikal INT NOT NULL,
    Ean_kod VARCHAR(50) NOT NULL,
    vazi_za_kolicinu DECIMAL(18,3) NOT NULL DEFAULT 1
);

-- Commercial packages (FK_ST_32 157 box, 158 pallet).
CREATE TABLE IF NOT EXISTS m_ArtikalPakovanje (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_artikal INT NOT NULL,
    FK_ST_32 INT NOT NULL,
    NazivPakovanje VARCHAR(50) NOT NULL,
    Kolicina_U_Pakovanju DECIMAL(18,3) NOT NULL
);

CREATE TABLE IF NOT EXISTS m_PoreskaStopa (
    pk_id INT NOT NULL PRIMARY KEY,
    FiskalnaSifra SMALLINT NOT NULL,
    poreska_stopa DECIMAL(9,2) NOT NULL,
    Datum_Vaznosti_OD DATETIME NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- A tax rate's percentage from a date (PoreskaStopaBroker).
CREATE TABLE IF NOT EXISTS m_PoreskaStopaDatum (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_poreskaStopa INT NOT NULL,
    poreska_stopa DECIMAL(9,2) NOT NULL,
    datum_vaznosti_od DATETIME NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- Selling prices of a company from a date: wholesale without tax, retail, excise, customer discount.
CREATE TABLE IF NOT EXISTS p_ArtikalProdajnaCena (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_artikal INT NOT NULL,
    fk_preduzece INT NOT NULL,
    datum_cenavazi_od DATETIME NOT NULL,
    prodajna_cena_BP DECIMAL(18,2) NOT NULL,
    mp_cena DECIMAL(18,2) NOT NULL DEFAULT 0,
    akciza_procenat DECIMAL(9,2) NOT NULL DEFAULT 0,
    rabat_procenat DECIMAL(9,2) NOT NULL DEFAULT 0,
    vazi_za_kolicinu DECIMAL(18,3) NOT NULL DEFAULT 1,
    fk_poreskaStopa INT NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- Scale flags of an article (sold by weight, measured).
CREATE TABLE IF NOT EXISTS m_ArtikalVaga (
    fk_artikal INT NOT NULL PRIMARY KEY,
    DaLiZaVagu SMALLINT NOT NULL DEFAULT 0,
    DaLiSeMeri SMALLINT NOT NULL DEFAULT 0
);

-- ---------- documents ----------

-- Document headers. fk_preduzece holds the company code, fk_Partner the partner's id, fk_radnik1..3
-- the workers' codes; azuriran = 1 once the document is locked (invoiced); fk_StornoDokument is the
-- reversing document.
CREATE TABLE IF NOT EXISTS rt_Dokument_2 (
    pk_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    fk_poslovnaGodina INT NOT NULL,
    tip_dokumenta INT NOT NULL,
    fk_VrstaDokumenta INT NOT NULL,
    Broj_dokumenta BIGINT NOT NULL,
    Datum_dokumenta DATETIME NOT NULL,
    fk_orgJed INT NOT NULL,
    fk_Partner INT NULL,
    fk_radnik1 INT NULL, fk_radnik2 INT NULL, fk_radnik3 INT NULL,
    azuriran SMALLINT NOT NULL DEFAULT 0,
    iskontiran SMALLINT NOT NULL DEFAULT 0,
    forsiranaValutacija SMALLINT NOT NULL DEFAULT 0,
    BrojDanaValutacije INT NOT NULL DEFAULT 0,
    ProcenatPopusta DECIMAL(9,2) NOT NULL DEFAULT 0,
    Napomena VARCHAR(1000) NULL,
    fk_InternaKartica BIGINT NULL,
    fk_StornoDokument BIGINT NULL,
    K_Ins INT NOT NULL DEFAULT 1, K_Upd INT NOT NULL DEFAULT 1,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, D_Upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Document lines. A line written before its header is saved has no fk_dokument yet and waits under
-- the header's key (company, year, kind, org unit, number); saving the header takes it over.
-- fk_StornoStavka is the line a reversing line reverses; StatusShowRoom the ShowRoom role that marked it.
CREATE TABLE IF NOT EXISTS rt_ZalihaStavkaDok (
    pk_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_dokument BIGINT NULL,
    fk_preduzece INT NOT NULL,
    fk_poslovnagodina INT NOT NULL,
    fk_VrstaDokumenta INT NOT NULL,
    fk_orgJed INT NOT NULL,
    broj_dokumenta BIGINT NOT NULL,
    fk_artikal INT NOT NULL,
    fk_st_28 INT NOT NULL DEFAULT 104,
    fk_pk_id_nosioca INT NULL,
    kolicina_ulaz DECIMAL(18,3) NOT NULL DEFAULT 0,
    kolicina_izlaz DECIMAL(18,3) NOT NULL DEFAULT 0,
    kol_rezervisana DECIMAL(18,3) NOT NULL DEFAULT 0,
    cena DECIMAL(18,4) NOT NULL DEFAULT 0,
    ean VARCHAR(50) NULL,
    valutacija INT NOT NULL DEFAULT 0,
    KalElementi VARCHAR(2000) NULL,
    ShowRoomUloga INT NULL,
    fk_JedinicaMerePoruceno INT NULL,
    fk_StornoStavka BIGINT NULL,
    StatusShowRoom INT NULL,
    datum DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    K_Ins INT NOT NULL DEFAULT 1,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Who marked which line in the ShowRoom, in which role.
CREATE TABLE IF NOT EXISTS rt_StatusStavkeShowRoom (
    pk_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_stavka BIGINT NOT NULL,
    uloga INT NULL,
    fk_korisnik INT NOT NULL,
    fk_orgJed INT NOT NULL,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The calculation elements (static items of table 43) a document kind shows on its lines.
CREATE TABLE IF NOT EXISTS r_VrstaDokumentKalElement (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_VrstaDokument INT NOT NULL,
    fk_st_43 INT NOT NULL,
    Da_Li_Se_Prikazuje SMALLINT NOT NULL DEFAULT 1
);

-- Internal (loyalty) cards of partners' contact persons.
CREATE TABLE IF NOT EXISTS m_InternaKartica (
    pk_id INT NOT NULL PRIMARY KEY,
    broj_kartice VARCHAR(30) NOT NULL,
    fk_partner INT NOT NULL,
    fk_kontaktOsoba INT NULL,
    prezimeIIme VARCHAR(100) NOT NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

-- Accounts and their analytics (vrstaAnalitike 42 partner, 43 org unit, 44 worker).
CREATE TABLE IF NOT EXISTS fin_Konto (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    broj_konta VARCHAR(20) NOT NULL,
    naziv VARCHAR(200) NOT NULL,
    vrstaAnalitike INT NOT NULL DEFAULT -1,
    vrstaSubAnalitike INT NOT NULL DEFAULT 0
);

-- Attendance cards of workers, valid for a period.
CREATE TABLE IF NOT EXISTS kad_KarticaEvidencije (
    pk_id INT NOT NULL PRIMARY KEY,
    regBroj VARCHAR(30) NOT NULL,
    fk_radnik INT NOT NULL,
    datum_od DATETIME NOT NULL,
    datum_do DATETIME NULL
);

DELIMITER //

-- The highest number of a document kind in the company, year and org unit, 0 before the first (the
-- code adds 1).
CREATE OR REPLACE FUNCTION fn_VratiBrojRobnogDokumenta(SifraPreduzeca INT, GodinaID INT, TipDokumenta INT,
    VrstaDokumentaID INT, NazivTabele VARCHAR(50), OrgJedID INT) RETURNS BIGINT
    READS SQL DATA
BEGIN
    RETURN (SELECT IFNULL(MAX(Broj_dokumenta), 0) FROM rt_Dokument_2
            WHERE fk_preduzece = SifraPreduzeca AND fk_poslovnaGodina = GodinaID AND tip_dokumenta = TipDokumenta
              AND fk_VrstaDokumenta = VrstaDokumentaID AND fk_orgJed = OrgJedID);
END//

-- A date as the client sends it (its short date text, yyyy-MM-dd or yyyy-M-dd).
CREATE OR REPLACE FUNCTION fn_DatumIzTeksta(Datum VARCHAR(30)) RETURNS DATE
    DETERMINISTIC
BEGIN
    RETURN COALESCE(STR_TO_DATE(Datum, '%Y-%c-%e'), STR_TO_DATE(Datum, '%c/%e/%Y'), STR_TO_DATE(Datum, '%e.%c.%Y'), CURDATE());
END//

-- The price of an article on a date with excise and tax (what a line is sold at).
CREATE OR REPLACE FUNCTION fn_CenaArtiklaSaPorezom(ArtikalID INT, SifraPreduzeca INT, Datum DATE) RETURNS DECIMAL(18,4)
    READS SQL DATA
BEGIN
    RETURN (SELECT c.prodajna_cena_BP * (1 + c.akciza_procenat / 100) * (1 + ps.poreska_stopa / 100)
            FROM p_ArtikalProdajnaCena c
            JOIN s_Preduzece p ON p.pk_id = c.fk_preduzece AND p.sifra = SifraPreduzeca
            JOIN m_PoreskaStopa ps ON ps.pk_id = c.fk_poreskaStopa
            WHERE c.fk_artikal = ArtikalID AND c.datum_cenavazi_od <= Datum
            ORDER BY c.datum_cenavazi_od DESC LIMIT 1);
END//

-- Value of a document (its lines at their prices).
CREATE OR REPLACE FUNCTION fn_VrednostDokumenta(DokumentID BIGINT) RETURNS DECIMAL(18,2)
    READS SQL DATA
BEGIN
    RETURN (SELECT IFNULL(SUM((kolicina_izlaz - kolicina_ulaz) * cena), 0) FROM rt_ZalihaStavkaDok WHERE fk_dokument = DokumentID);
END//

-- Whether id is in a list made by ParamHelper ("1~#2~#").
CREATE OR REPLACE FUNCTION fn_UListi(Id BIGINT, Lista VARCHAR(4000)) RETURNS SMALLINT
    DETERMINISTIC
BEGIN
    RETURN FIND_IN_SET(CAST(Id AS CHAR), REPLACE(IFNULL(Lista, ''), '~#', ',')) > 0;
END//

-- An article with its group, price, tax, print location, unit and EAN (table 0), its packages (1) and
-- additional units (2), as sp_GetArtikalByID / sp_GetArtikalByStaraSifra give it.
CREATE OR REPLACE PROCEDURE sp_ArtikalPodaci(IN ArtikalID INT, IN SifraPreduzeca INT, IN JezikID INT, IN Datum DATE)
BEGIN
    SELECT a.sifra AS sifra_artikla, a.pk_id AS artikalID, c.vazi_za_kolicinu AS kolicina,
           0 AS daliSeMeri, 0 AS daliZaVagu, CAST(NULL AS SIGNED) AS regalnaSifra, CAST(NULL AS SIGNED) AS fk_regalnaAdresa,
           au.naziv AS naziv_artikla, a.Sifra_Alfa AS alfaSifra, a.Stara_Sifra,
           CAST(NULL AS SIGNED) AS valutacijaID_Art, CAST(NULL AS SIGNED) AS daniValutacije_Art,
           CAST(NULL AS DATETIME) AS valutacijaDatumOD_Art, CAST(NULL AS DECIMAL(9,2)) AS procenatPopusta_Art,
           rg.pk_id AS idRobneGrupe, rg.naziv AS nazivRobneGrupe, rg.sifra AS sifra_RG, rg.Nadredjen AS jeNadredjen_RG,
           rg.DaLi_Nivo_Artikla AS dali_nivoArtikla_RG, CAST(NULL AS SIGNED) AS valutacijaID_RG,
           CAST(NULL AS SIGNED) AS daniValutacije_RG, CAST(NULL AS DATETIME) AS valutacijaDatumOD_RG,
           CAST(NULL AS DECIMAL(9,2)) AS procenatPopusta_RG,
           c.akciza_procenat AS pc_akcizaProcenat, c.prodajna_cena_BP AS vpCena, c.mp_cena AS mpCena,
           ps.poreska_stopa AS poreskaStopa, ps.FiskalnaSifra AS fiskalnaSifra, ps.Datum_Vaznosti_OD AS datum_od_poreska_stopa,
           ls.pk_id AS fk_LokacijeStampe, ls.sifra AS sifraLokacijeStampe, ls.opis AS opisLokacijeStampe,
           jm.pk_id AS fk_S_JedinicaMerenja, jm.naziv AS naziv_JediniceMerenja,
           CAST(NULL AS SIGNED) AS fk_id_fk_st_23, CAST(NULL AS SIGNED) AS fk_id_fk_st_192, CAST(NULL AS SIGNED) AS fk_id_fk_st_197,
           CAST(NULL AS SIGNED) AS sifraProizvodjaca, CAST(NULL AS CHAR(200)) AS nazivProizvodjaca,
           CAST(NULL AS CHAR(30)) AS staraSifraProizvodjaca, CAST(NULL AS SIGNED) AS fk_proizvodjac,
           (SELECT e.Ean_kod FROM m_ArtikalEan e WHERE e.fk_artikal = a.pk_id ORDER BY e.pk_id LIMIT 1) AS ean
    FROM m_Artikal a
    LEFT JOIN m_Artikal_U au ON au.FK_Artikal = a.pk_id AND au.jezik_id = JezikID
    LEFT JOIN m_RobnaGrupaArtikal rg ON rg.pk_id = a.Fk_RobnaGrupa
    LEFT JOIN p_ArtikalProdajnaCena c ON c.pk_id =
        (SELECT x.pk_id FROM p_ArtikalProdajnaCena x JOIN s_Preduzece p ON p.pk_id = x.fk_preduzece AND p.sifra = SifraPreduzeca
         WHERE x.fk_artikal = a.pk_id AND x.datum_cenavazi_od <= Datum ORDER BY x.datum_cenavazi_od DESC LIMIT 1)
    LEFT JOIN m_PoreskaStopa ps ON ps.pk_id = c.fk_poreskaStopa
    LEFT JOIN s_LokacijaStampe ls ON ls.pk_id = a.fk_LokacijeStampe
    LEFT JOIN s_JedinicaMere jm ON jm.pk_id = a.fk_S_JedinicaMerenja
    WHERE a.pk_id = ArtikalID AND a.s_neaktivan = 0;

    SELECT Kolicina_U_Pakovanju, FK_ST_32 AS fk_st_32, NazivPakovanje FROM m_ArtikalPakovanje WHERE fk_artikal = ArtikalID;

    SELECT CAST(NULL AS SIGNED) AS FK_S_JedinicaMerenja, CAST(NULL AS CHAR(50)) AS naziv,
           CAST(NULL AS DECIMAL(18,4)) AS IznosKonverzije FROM DUAL WHERE 1 = 0;
END//

CREATE OR REPLACE PROCEDURE sp_GetArtikalByID(IN SifraPreduzeca INT, IN ArtikalID INT, IN JezikID INT, IN OrgJedID INT, IN Datum VARCHAR(30))
BEGIN
    CALL sp_ArtikalPodaci(ArtikalID, SifraPreduzeca, JezikID, fn_DatumIzTeksta(Datum));
END//

CREATE OR REPLACE PROCEDURE sp_GetArtikalByStaraSifra(IN SifraPreduzeca INT, IN StaraSifra VARCHAR(30), IN JezikID INT, IN OrgJedID INT, IN Datum VARCHAR(30))
BEGIN
    CALL sp_ArtikalPodaci(IFNULL((SELECT pk_id FROM m_Artikal WHERE Stara_Sifra = StaraSifra AND s_neaktivan = 0 LIMIT 1), -1),
                          SifraPreduzeca, JezikID, fn_DatumIzTeksta(Datum));
END//

-- The article an EAN (or a scale code's article part) stands for.
CREATE OR REPLACE PROCEDURE sp_GetArtikalEan(IN SifraPreduzeca INT, IN JezikID INT, IN Ean VARCHAR(50))
BEGIN
    SELECT a.FK_St_22, a.pk_id, e.vazi_za_kolicinu
    FROM m_ArtikalEan e JOIN m_Artikal a ON a.pk_id = e.fk_artikal AND a.s_neaktivan = 0
    WHERE e.Ean_kod = Ean;
END//

-- Stock of an article in an org unit (by its code) up to a date, from the stored document lines.
CREATE OR REPLACE PROCEDURE sp_RptStanjeArtikla(IN SifraPreduzeca INT, IN JezikID INT, IN GodinaID INT, IN Datum DATETIME,
    IN KategorijaOrgJed INT, IN SifraOrgJed INT, IN VrstaArtikla INT, IN SifraArtikla INT)
BEGIN
    SELECT IFNULL(SUM(s.kolicina_izlaz), 0) AS izlaz, IFNULL(SUM(s.kolicina_ulaz), 0) AS ulaz,
           CAST(0 AS DECIMAL(18,3)) AS max_zal, CAST(0 AS DECIMAL(18,3)) AS min_zal, CAST(0 AS DECIMAL(18,3)) AS opt_zal,
           CAST(0 AS DECIMAL(18,3)) AS kolicina_rezervacija
    FROM rt_ZalihaStavkaDok s
    JOIN m_Artikal a ON a.pk_id = s.fk_artikal AND a.sifra = SifraArtikla
    JOIN m_OrgJedinica oj ON oj.pk_id = s.fk_orgJed AND oj.sifra = SifraOrgJed
    WHERE s.fk_preduzece = SifraPreduzeca AND s.fk_poslovnagodina = GodinaID AND s.datum <= Datum;
END//

-- The calculation elements of a document kind with their values for an article on a date:
-- 216 invoice price, 217 customer discount %, 218 net invoice price, 219 wholesale price without excise
-- and tax, 223 net price with tax, 274 purchase price, 281 sales tax rate.
CREATE OR REPLACE PROCEDURE sp_VratiVrstaDokumentKalElementSet1(IN SifraPreduzeca INT, IN JezikID INT, IN VrstaDokumentaID INT,
    IN StavkaID BIGINT, IN GodinaID INT, IN TipDokumenta INT, IN KategorijaOrgJed INT, IN OrgJedID INT, IN SifraArtikla INT,
    IN Datum DATETIME, IN VrstaArtikla INT)
BEGIN
    DECLARE vp, rabat, stopa, nabavna DECIMAL(18,4) DEFAULT 0;
    SELECT c.prodajna_cena_BP, c.rabat_procenat, ps.poreska_stopa, a.nabavna_cena INTO vp, rabat, stopa, nabavna
    FROM m_Artikal a
    JOIN p_ArtikalProdajnaCena c ON c.pk_id =
        (SELECT x.pk_id FROM p_ArtikalProdajnaCena x JOIN s_Preduzece p ON p.pk_id = x.fk_preduzece AND p.sifra = SifraPreduzeca
         WHERE x.fk_artikal = a.pk_id AND x.datum_cenavazi_od <= Datum ORDER BY x.datum_cenavazi_od DESC LIMIT 1)
    JOIN m_PoreskaStopa ps ON ps.pk_id = c.fk_poreskaStopa
    WHERE a.sifra = SifraArtikla
    LIMIT 1;

    SELECT k.fk_st_43, ss.Naziv_stavke AS naziv, k.Da_Li_Se_Prikazuje,
           CAST(CASE k.fk_st_43
                WHEN 216 THEN vp
                WHEN 217 THEN rabat
                WHEN 218 THEN vp * (1 - rabat / 100)
                WHEN 219 THEN vp
                WHEN 223 THEN vp * (1 - rabat / 100) * (1 + stopa / 100)
                WHEN 274 THEN nabavna
                WHEN 281 THEN stopa
                ELSE 0 END AS DECIMAL(18,4)) AS vrednost
    FROM r_VrstaDokumentKalElement k LEFT JOIN s_StaticneStavke ss ON ss.pk_id = k.fk_st_43
    WHERE k.fk_VrstaDokument = VrstaDokumentaID
    ORDER BY k.pk_id;
END//

-- A document kind by its id.
CREATE OR REPLACE PROCEDURE sp_GetKonfiguracijuVrsteDokumentaPoID(IN VrstaDokumentaID INT)
BEGIN
    SELECT pk_id, sifra, sifra_alfa, naziv, kontrolaZaliha FROM s_VrstaDokument WHERE pk_id = VrstaDokumentaID;
END//

-- Saves a document header: a new one (DokumentID -1) is inserted and takes over the lines the user
-- wrote today before it under its number; an existing one is updated unless it is locked. Returns the
-- header's id.
CREATE OR REPLACE PROCEDURE sp_UpdateRtDokument2n(IN SifraPreduzeca INT, IN KorisnikID INT, IN GodinaID INT, IN TipDokumenta INT,
    IN VrstaDokumentaID INT, IN DatumDokumenta VARCHAR(30), IN KategorijaOrgJed INT, IN SifraOrgJed INT, IN BrojDokumenta BIGINT,
    IN KategorijaPartnera INT, IN SifraPartnera INT, IN SifraRadnika1 INT, IN SifraRadnika2 INT, IN SifraRadnika3 INT,
    IN Parametar15 VARCHAR(50), IN Zakljucan SMALLINT, IN Parametar17 INT, IN Parametar18 INT, IN Parametar19 INT,
    IN Iskontiran SMALLINT, IN ForsiranaValutacija SMALLINT, IN Parametar22 VARCHAR(50), IN Parametar23 VARCHAR(50),
    IN Napomena VARCHAR(1000), IN Parametar25 VARCHAR(50), IN Parametar26 VARCHAR(50), IN Parametar27 VARCHAR(50),
    IN Parametar28 VARCHAR(50), IN Parametar29 VARCHAR(50), IN Parametar30 VARCHAR(50), IN DatumValute VARCHAR(30),
    IN Parametar32 VARCHAR(50), IN DatumIsporuke VARCHAR(30), IN Parametar34 INT, IN Parametar35 INT, IN Parametar36 INT,
    IN Parametar37 INT, IN DokumentID BIGINT, IN InternaKarticaID BIGINT, IN ProcenatPopusta DECIMAL(9,2),
    IN BrojDanaValutacije INT)
BEGIN
    DECLARE ojId, partnerId INT;
    DECLARE id BIGINT;
    DECLARE tekst VARCHAR(1000) DEFAULT CASE WHEN LOCATE('~^', IFNULL(Napomena, '')) > 0
                                             THEN SUBSTRING(Napomena, LOCATE('~^', Napomena) + 2) ELSE Napomena END;
    SET ojId = (SELECT oj.pk_id FROM m_OrgJedinica oj JOIN s_Preduzece p ON p.pk_id = oj.fk_preduzece AND p.sifra = SifraPreduzeca
                WHERE oj.sifra = SifraOrgJed);
    SET partnerId = (SELECT pk_id FROM m_Partner WHERE sifra = SifraPartnera AND s_neaktivan = 0);
    IF ojId IS NULL THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Organizaciona jedinica dokumenta ne postoji'; END IF;

    IF IFNULL(DokumentID, -1) <= 0 THEN
        INSERT INTO rt_Dokument_2 (fk_preduzece, fk_poslovnaGodina, tip_dokumenta, fk_VrstaDokumenta, Broj_dokumenta, Datum_dokumenta,
            fk_orgJed, fk_Partner, fk_radnik1, fk_radnik2, fk_radnik3, iskontiran, forsiranaValutacija, BrojDanaValutacije,
            ProcenatPopusta, Napomena, fk_InternaKartica, K_Ins, K_Upd)
        VALUES (SifraPreduzeca, GodinaID, TipDokumenta, VrstaDokumentaID, BrojDokumenta, fn_DatumIzTeksta(DatumDokumenta),
            ojId, partnerId, SifraRadnika1, SifraRadnika2, SifraRadnika3, IFNULL(Iskontiran, 0), IFNULL(ForsiranaValutacija, 0),
            IFNULL(BrojDanaValutacije, 0), IFNULL(ProcenatPopusta, 0), tekst, InternaKarticaID, KorisnikID, KorisnikID);
        SET id = LAST_INSERT_ID();
        UPDATE rt_ZalihaStavkaDok SET fk_dokument = id
        WHERE fk_dokument IS NULL AND fk_preduzece = SifraPreduzeca AND fk_poslovnagodina = GodinaID
          AND fk_VrstaDokumenta = VrstaDokumentaID AND fk_orgJed = ojId AND broj_dokumenta = BrojDokumenta
          AND K_Ins = KorisnikID AND DATE(D_Ins) = CURDATE();
    ELSE
        IF (SELECT azuriran FROM rt_Dokument_2 WHERE pk_id = DokumentID) = 1 THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Dokument je zaključan i ne može se menjati';
        END IF;
        UPDATE rt_Dokument_2 SET Datum_dokumenta = fn_DatumIzTeksta(DatumDokumenta), fk_Partner = partnerId,
            iskontiran = IFNULL(Iskontiran, 0), forsiranaValutacija = IFNULL(ForsiranaValutacija, 0),
            BrojDanaValutacije = IFNULL(BrojDanaValutacije, 0), ProcenatPopusta = IFNULL(ProcenatPopusta, 0), Napomena = tekst,
            fk_InternaKartica = InternaKarticaID, K_Upd = KorisnikID, D_Upd = NOW()
        WHERE pk_id = DokumentID;
        SET id = DokumentID;
    END IF;
    SELECT CAST(id AS SIGNED) AS pk_id;
END//

-- Saves a document line: a new one (StavkaID -1) is inserted at the article's price of the date, under
-- its document or, before the header is saved, under the header's number; an existing one gets its
-- quantity, calculation and payment term. Returns the line's id.
CREATE OR REPLACE PROCEDURE sp_UpdateZalihaStavkaDokn(IN SifraPreduzeca INT, IN KorisnikID INT, IN GodinaID INT,
    IN KategorijaOrgJed INT, IN OrgJedID INT, IN SifraArtikla INT, IN VrstaArtikla INT, IN Datum VARCHAR(30),
    IN BrojDokumenta BIGINT, IN Parametar10 INT, IN Kolicina DECIMAL(18,3), IN Parametar12 INT, IN Parametar13 INT,
    IN KalElementi VARCHAR(2000), IN VrstaDokumentaID INT, IN TipDokumenta INT, IN DokumentID BIGINT, IN Ean VARCHAR(50),
    IN StavkaID BIGINT, IN DaniValutacije INT, IN ShowRoomUloga INT, IN JedinicaMerePorucenoID INT)
BEGIN
    DECLARE artId INT;
    DECLARE id BIGINT;
    DECLARE d DATE DEFAULT fn_DatumIzTeksta(Datum);
    SET artId = (SELECT pk_id FROM m_Artikal WHERE sifra = SifraArtikla AND s_neaktivan = 0);
    IF artId IS NULL THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Artikal ne postoji'; END IF;
    IF IFNULL(DokumentID, -1) > 0 AND (SELECT azuriran FROM rt_Dokument_2 WHERE pk_id = DokumentID) = 1 THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Dokument je zaključan i ne može se menjati';
    END IF;

    IF IFNULL(StavkaID, -1) > 0 AND EXISTS (SELECT 1 FROM rt_ZalihaStavkaDok WHERE pk_id = StavkaID) THEN
        UPDATE rt_ZalihaStavkaDok SET kolicina_izlaz = Kolicina, kol_rezervisana = Kolicina, KalElementi = KalElementi,
            valutacija = IFNULL(DaniValutacije, 0)
        WHERE pk_id = StavkaID;
        SET id = StavkaID;
    ELSE
        INSERT INTO rt_ZalihaStavkaDok (fk_dokument, fk_preduzece, fk_poslovnagodina, fk_VrstaDokumenta, fk_orgJed, broj_dokumenta,
            fk_artikal, kolicina_izlaz, kol_rezervisana, cena, ean, valutacija, KalElementi, ShowRoomUloga, fk_JedinicaMerePoruceno,
            datum, K_Ins)
        VALUES (CASE WHEN DokumentID > 0 THEN DokumentID END, SifraPreduzeca, GodinaID, VrstaDokumentaID, OrgJedID, BrojDokumenta,
            artId, Kolicina, Kolicina, IFNULL(fn_CenaArtiklaSaPorezom(artId, SifraPreduzeca, d), 0), Ean, IFNULL(DaniValutacije, 0),
            KalElementi, ShowRoomUloga, JedinicaMerePorucenoID, d, KorisnikID);
        SET id = LAST_INSERT_ID();
    END IF;
    SELECT CAST(id AS SIGNED) AS pk_id;
END//

-- The same payment term on every line of a document.
CREATE OR REPLACE PROCEDURE sp_UpdateZalihaStavkaDokValutacijaSve(IN DokumentID BIGINT, IN BrojDana INT)
BEGIN
    UPDATE rt_ZalihaStavkaDok SET valutacija = BrojDana WHERE fk_dokument = DokumentID;
    SELECT ROW_COUNT() AS broj;
END//

-- A line's payment term.
CREATE OR REPLACE PROCEDURE sp_UpdatetRtZalihaStavkaDokValutacijaByPkID(IN StavkaID BIGINT, IN BrojDana INT, IN KorisnikID INT)
BEGIN
    UPDATE rt_ZalihaStavkaDok SET valutacija = BrojDana WHERE pk_id = StavkaID;
END//

-- A document (header, table 0) with its lines (table 1).
CREATE OR REPLACE PROCEDURE sp_GetStavkeDokumentByDokumentID(IN SifraPreduzeca INT, IN JezikID INT, IN OrgJedID INT, IN DokumentID BIGINT)
BEGIN
    SELECT d.Broj_dokumenta AS brojDokumenta, d.Datum_dokumenta AS datumDokumenta, d.fk_VrstaDokumenta, d.fk_Partner,
           d.fk_radnik1 AS sifraRadnika1, d.fk_radnik2 AS sifraRadnika2, d.fk_radnik3 AS sifraRadnika3, d.azuriran, d.iskontiran,
           d.fk_orgJed, d.Napomena, d.ProcenatPopusta AS forsiraniProcenatPopusta, d.forsiranaValutacija,
           d.BrojDanaValutacije AS brojDanaValutacije
    FROM rt_Dokument_2 d
    WHERE d.pk_id = DokumentID AND d.fk_preduzece = SifraPreduzeca AND d.fk_orgJed = OrgJedID;

    SELECT s.fk_artikal AS fk_Artikal, a.sifra AS sifraArtikal, a.Stara_Sifra AS staraSifra, au.naziv AS nazivArtikal,
           IFNULL(NULLIF(s.ean, ''), (SELECT e.Ean_kod FROM m_ArtikalEan e WHERE e.fk_artikal = a.pk_id ORDER BY e.pk_id LIMIT 1)) AS eanArtikla,
           s.pk_id AS stavkaID, s.cena, s.valutacija AS valutacijaStavke,
           s.kolicina_izlaz - s.kolicina_ulaz AS kolicina, s.kol_rezervisana
    FROM rt_ZalihaStavkaDok s
    JOIN rt_Dokument_2 d ON d.pk_id = s.fk_dokument AND d.fk_preduzece = SifraPreduzeca AND d.fk_orgJed = OrgJedID
    JOIN m_Artikal a ON a.pk_id = s.fk_artikal
    LEFT JOIN m_Artikal_U au ON au.FK_Artikal = a.pk_id AND au.jezik_id = JezikID
    WHERE s.fk_dokument = DokumentID
    ORDER BY s.pk_id;
END//

-- Reverses one line: a new line with the opposite quantity that points at it. Returns the new line's id.
CREATE OR REPLACE PROCEDURE sp_InsertZalihaStavkaDokStorno(IN SifraPreduzeca INT, IN KorisnikID INT, IN StavkaID BIGINT)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM rt_ZalihaStavkaDok WHERE pk_id = StavkaID AND fk_preduzece = SifraPreduzeca) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Stavka za storniranje ne postoji';
    END IF;
    INSERT INTO rt_ZalihaStavkaDok (fk_dokument, fk_preduzece, fk_poslovnagodina, fk_VrstaDokumenta, fk_orgJed, broj_dokumenta,
        fk_artikal, kolicina_izlaz, kol_rezervisana, cena, ean, valutacija, KalElementi, fk_StornoStavka, datum, K_Ins)
    SELECT fk_dokument, fk_preduzece, fk_poslovnagodina, fk_VrstaDokumenta, fk_orgJed, broj_dokumenta,
        fk_artikal, -kolicina_izlaz, -kol_rezervisana, cena, ean, valutacija, KalElementi, pk_id, NOW(), KorisnikID
    FROM rt_ZalihaStavkaDok WHERE pk_id = StavkaID;
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS pk_id;
END//

-- Locks (ObradaDokumenta 0) or unlocks (1) a document; returns 1 when its state changed, else 0.
CREATE OR REPLACE PROCEDURE sp_ObradaDokumenata(IN SifraPreduzeca INT, IN KorisnikID INT, IN GodinaID INT, IN DokumentID BIGINT,
    IN ObradaDokumenta INT, IN VrstaObrade INT)
BEGIN
    UPDATE rt_Dokument_2 SET azuriran = CASE WHEN ObradaDokumenta = 0 THEN 1 ELSE 0 END, K_Upd = KorisnikID, D_Upd = NOW()
    WHERE pk_id = DokumentID AND fk_preduzece = SifraPreduzeca
      AND azuriran = CASE WHEN ObradaDokumenta = 0 THEN 0 ELSE 1 END;
    SELECT ROW_COUNT() AS obradjeno;
END//

-- Deletes a document that is not locked, with its lines.
CREATE OR REPLACE PROCEDURE sp_DeleteRt_Dokument_2(IN SifraPreduzeca INT, IN KorisnikID INT, IN DokumentID BIGINT)
BEGIN
    DELETE FROM rt_ZalihaStavkaDok WHERE fk_dokument = DokumentID;
    IF (SELECT azuriran FROM rt_Dokument_2 WHERE pk_id = DokumentID) = 1 THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Dokument je zaključan i ne može se obrisati';
    END IF;
    DELETE FROM rt_Dokument_2 WHERE pk_id = DokumentID AND fk_preduzece = SifraPreduzeca;
END//

-- Deletes one line.
CREATE OR REPLACE PROCEDURE sp_DeleteRT_ZalihaStavkaDok(IN SifraPreduzeca INT, IN KorisnikID INT, IN StavkaID BIGINT)
BEGIN
    DELETE FROM rt_ZalihaStavkaDok WHERE pk_id = StavkaID AND fk_preduzece = SifraPreduzeca;
END//

-- Reverses a document: a new, locked document of the reversal kind (alpha code) whose lines return the
-- listed quantities ("lineId~^articleId~^quantity~#..."); the reversed document points at it.
CREATE OR REPLACE PROCEDURE sp_InsertZalihaStavkaDokPovracaj(IN SifraPreduzeca INT, IN GodinaID INT, IN DokumentID BIGINT,
    IN KorisnikID INT, IN DatumKreiranja DATETIME, IN Stavke VARCHAR(8000), IN SifraNalogaZaUtovar BIGINT,
    IN JeSledecaGodina SMALLINT, IN AlfaSifraVrsteDokumenta VARCHAR(20))
BEGIN
    DECLARE vrstaId, ojId INT;
    DECLARE broj, stornoId, stavkaId BIGINT;
    DECLARE ostatak VARCHAR(8000) DEFAULT IFNULL(Stavke, '');
    DECLARE zapis VARCHAR(200);
    SET vrstaId = (SELECT vd.pk_id FROM s_VrstaDokument vd JOIN s_Preduzece p ON p.pk_id = vd.fk_preduzece AND p.sifra = SifraPreduzeca
                   WHERE vd.sifra_alfa = AlfaSifraVrsteDokumenta);
    IF vrstaId IS NULL THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Vrsta storno dokumenta ne postoji'; END IF;
    IF (SELECT fk_StornoDokument FROM rt_Dokument_2 WHERE pk_id = DokumentID) IS NOT NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Dokument je već storniran';
    END IF;
    SET ojId = (SELECT fk_orgJed FROM rt_Dokument_2 WHERE pk_id = DokumentID);
    SET broj = IFNULL(fn_VratiBrojRobnogDokumenta(SifraPreduzeca, GodinaID, 215, vrstaId, 'rt_dokument_2', ojId), 0) + 1;
    INSERT INTO rt_Dokument_2 (fk_preduzece, fk_poslovnaGodina, tip_dokumenta, fk_VrstaDokumenta, Broj_dokumenta, Datum_dokumenta,
        fk_orgJed, fk_Partner, fk_radnik1, azuriran, Napomena, K_Ins, K_Upd)
    SELECT SifraPreduzeca, GodinaID, tip_dokumenta, vrstaId, broj, IFNULL(DatumKreiranja, NOW()), fk_orgJed, fk_Partner, fk_radnik1, 1,
        CONCAT('Storno dokumenta ', Broj_dokumenta), KorisnikID, KorisnikID
    FROM rt_Dokument_2 WHERE pk_id = DokumentID;
    SET stornoId = LAST_INSERT_ID();
    WHILE LENGTH(ostatak) > 0 DO
        SET zapis = SUBSTRING_INDEX(ostatak, '~#', 1);
        SET ostatak = CASE WHEN LOCATE('~#', ostatak) > 0 THEN SUBSTRING(ostatak, LOCATE('~#', ostatak) + 2) ELSE '' END;
        SET stavkaId = CAST(SUBSTRING_INDEX(zapis, '~^', 1) AS SIGNED);
        INSERT INTO rt_ZalihaStavkaDok (fk_dokument, fk_preduzece, fk_poslovnagodina, fk_VrstaDokumenta, fk_orgJed, broj_dokumenta,
            fk_artikal, kolicina_izlaz, kol_rezervisana, cena, ean, fk_StornoStavka, datum, K_Ins)
        SELECT stornoId, SifraPreduzeca, GodinaID, vrstaId, s.fk_orgJed, broj, s.fk_artikal,
            -CAST(REPLACE(SUBSTRING_INDEX(zapis, '~^', -1), ',', '.') AS DECIMAL(18,3)),
            -CAST(REPLACE(SUBSTRING_INDEX(zapis, '~^', -1), ',', '.') AS DECIMAL(18,3)), s.cena, s.ean, s.pk_id, NOW(), KorisnikID
        FROM rt_ZalihaStavkaDok s WHERE s.pk_id = stavkaId AND s.fk_dokument = DokumentID;
    END WHILE;
    UPDATE rt_Dokument_2 SET fk_StornoDokument = stornoId WHERE pk_id = DokumentID;
END//

-- The reversing document of a document (no row when it is not reversed).
CREATE OR REPLACE PROCEDURE sp_GetIDStornoDokumentaByDokumentID(IN DokumentID BIGINT)
BEGIN
    SELECT fk_StornoDokument AS pk_id FROM rt_Dokument_2 WHERE pk_id = DokumentID AND fk_StornoDokument IS NOT NULL;
END//

-- Sums of a document's (DokumentID) or an article's (ArtikalID) lines as calculation elements:
-- 216 value of the lines, 219 quantity, 288 the value the partner's credit check takes.
CREATE OR REPLACE PROCEDURE sp_VratiKumulativneVrednosti(IN SifraPreduzeca INT, IN JezikID INT, IN DokumentID BIGINT, IN ArtikalID INT)
BEGIN
    SELECT e.fk_st_43, CASE e.fk_st_43 WHEN 219 THEN z.kolicina ELSE z.vrednost END AS vrednost
    FROM (SELECT CAST(IFNULL(SUM((kolicina_izlaz - kolicina_ulaz) * cena), 0) AS DECIMAL(18,4)) AS vrednost,
                 CAST(IFNULL(SUM(kolicina_izlaz - kolicina_ulaz), 0) AS DECIMAL(18,4)) AS kolicina
          FROM rt_ZalihaStavkaDok WHERE fk_preduzece = SifraPreduzeca AND (fk_dokument = DokumentID OR fk_artikal = ArtikalID)) z
    CROSS JOIN (SELECT 216 AS fk_st_43 UNION ALL SELECT 219 UNION ALL SELECT 288) e;
END//

-- A document's number and date (the partner's credit check).
CREATE OR REPLACE PROCEDURE sp_GetDokumentPodaci(IN sifra_preduzeca INT, IN Jezik_id INT, IN Fk_Dokument BIGINT)
BEGIN
    SELECT d.Broj_dokumenta AS BrojDOkumenta, d.Datum_dokumenta AS Datum_Dokumenta FROM rt_Dokument_2 d WHERE d.pk_id = Fk_Dokument;
END//

-- The value of the documents linked to a document (Fk_Veza_Dok1), already in the partner's debt.
CREATE OR REPLACE PROCEDURE sp_VratiVrednostZavisnihDokumenata(IN DokumentID BIGINT)
BEGIN
    SELECT IFNULL(SUM(fn_VrednostDokumenta(d.pk_id)), 0) AS Vrednost FROM rt_Dokument_2 d WHERE d.Fk_Veza_Dok1 = DokumentID;
END//

-- A page of documents of a kind in the year and org unit (newest first; page size 0 = all).
CREATE OR REPLACE PROCEDURE sp_PageRT_Dokument(IN SifraPreduzeca INT, IN JezikID INT, IN NivoPretrage INT, IN MestoPretrage VARCHAR(50),
    IN TipPretrage VARCHAR(5), IN BrojSlogova INT, IN TipDokumenta INT, IN VrstaDokumentaID INT, IN GodinaID INT, IN OrgJedID INT)
BEGIN
    SELECT d.pk_id AS id, d.Broj_dokumenta AS broj_dokumenta, d.Datum_dokumenta AS Datum_Dokumenta,
           pu.naziv AS Naziv_fk_id_fk_st_28_2, CONCAT(r.ime, ' ', r.prezime) AS naziv_fk_radnik1, d.D_Ins
    FROM rt_Dokument_2 d
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = d.fk_Partner AND pu.jezik_id = JezikID
    LEFT JOIN m_Radnik r ON r.sifra = d.fk_radnik1
    WHERE d.fk_preduzece = SifraPreduzeca AND d.tip_dokumenta = TipDokumenta AND d.fk_VrstaDokumenta = VrstaDokumentaID
      AND d.fk_poslovnaGodina = GodinaID AND d.fk_orgJed = OrgJedID
    ORDER BY d.pk_id DESC;
END//

-- The documents of a kind the user entered today in the year and org unit.
CREATE OR REPLACE PROCEDURE sp_PageRT_Dokument_ZaKorisnika(IN SifraPreduzeca INT, IN JezikID INT, IN NivoPretrage INT,
    IN MestoPretrage VARCHAR(50), IN TipPretrage VARCHAR(5), IN BrojSlogova INT, IN TipDokumenta INT, IN VrstaDokumentaID INT,
    IN GodinaID INT, IN OrgJedID INT, IN KorisnikID INT)
BEGIN
    SELECT d.pk_id AS id, d.Broj_dokumenta AS broj_dokumenta, d.Datum_dokumenta AS Datum_Dokumenta,
           pu.naziv AS Naziv_fk_id_fk_st_28_2, CONCAT(r.ime, ' ', r.prezime) AS naziv_fk_radnik1, d.D_Ins
    FROM rt_Dokument_2 d
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = d.fk_Partner AND pu.jezik_id = JezikID
    LEFT JOIN m_Radnik r ON r.sifra = d.fk_radnik1
    WHERE d.fk_preduzece = SifraPreduzeca AND d.tip_dokumenta = TipDokumenta AND d.fk_VrstaDokumenta = VrstaDokumentaID
      AND d.fk_poslovnaGodina = GodinaID AND d.fk_orgJed = OrgJedID AND d.K_Ins = KorisnikID AND DATE(d.D_Ins) = CURDATE()
    ORDER BY d.pk_id DESC;
END//

-- The lines of a document for the grid.
CREATE OR REPLACE PROCEDURE sp_PageZalihaStavkaDok1(IN SifraPreduzeca INT, IN JezikID INT, IN BrojDokumenta BIGINT,
    IN MestoPretrage VARCHAR(50), IN TipPretrage VARCHAR(5), IN BrojSlogova INT, IN GodinaID INT, IN VrstaDokumentaID INT,
    IN TipDokumenta INT, IN OrgJedID INT, IN DokumentID BIGINT)
BEGIN
    SELECT s.pk_id AS id, a.sifra AS Sifra_Artikal, au.naziv AS Naziv_FK_Artikal,
           s.kolicina_izlaz - s.kolicina_ulaz AS Kolicina_Izlaz, jm.naziv AS JME,
           IFNULL(NULLIF(s.ean, ''), (SELECT e.Ean_kod FROM m_ArtikalEan e WHERE e.fk_artikal = a.pk_id ORDER BY e.pk_id LIMIT 1)) AS Ean_Kod,
           s.D_Ins
    FROM rt_ZalihaStavkaDok s
    JOIN rt_Dokument_2 d ON d.pk_id = s.fk_dokument AND d.fk_preduzece = SifraPreduzeca AND d.fk_orgJed = OrgJedID
    JOIN m_Artikal a ON a.pk_id = s.fk_artikal
    LEFT JOIN m_Artikal_U au ON au.FK_Artikal = a.pk_id AND au.jezik_id = JezikID
    LEFT JOIN s_JedinicaMere jm ON jm.pk_id = a.fk_S_JedinicaMerenja
    WHERE s.fk_dokument = DokumentID
    ORDER BY s.pk_id;
END//

-- ---------- ShowRoom ----------

-- Marks every line of the listed documents ("id~#id~#") with the user's ShowRoom role.
CREATE OR REPLACE PROCEDURE sp_InsertStatusStavkeByDokumetnIDShowRoom(IN SifraPreduzeca INT, IN JezikID INT, IN KorisnikID INT,
    IN OrgJedID INT, IN Dokumenti VARCHAR(4000), IN ShowRoomUloga INT)
BEGIN
    INSERT INTO rt_StatusStavkeShowRoom (fk_stavka, uloga, fk_korisnik, fk_orgJed)
    SELECT s.pk_id, ShowRoomUloga, KorisnikID, OrgJedID FROM rt_ZalihaStavkaDok s
    WHERE fn_UListi(s.fk_dokument, Dokumenti) AND s.fk_preduzece = SifraPreduzeca;
    UPDATE rt_ZalihaStavkaDok SET StatusShowRoom = ShowRoomUloga
    WHERE fn_UListi(fk_dokument, Dokumenti) AND fk_preduzece = SifraPreduzeca;
END//

-- Marks the listed lines with the user's ShowRoom role.
CREATE OR REPLACE PROCEDURE sp_InsertStatusStavkeByStavkaIDShowRoom(IN SifraPreduzeca INT, IN JezikID INT, IN KorisnikID INT,
    IN OrgJedID INT, IN Stavke VARCHAR(4000), IN ShowRoomUloga INT)
BEGIN
    INSERT INTO rt_StatusStavkeShowRoom (fk_stavka, uloga, fk_korisnik, fk_orgJed)
    SELECT s.pk_id, ShowRoomUloga, KorisnikID, OrgJedID FROM rt_ZalihaStavkaDok s
    WHERE fn_UListi(s.pk_id, Stavke) AND s.fk_preduzece = SifraPreduzeca;
    UPDATE rt_ZalihaStavkaDok SET StatusShowRoom = ShowRoomUloga WHERE fn_UListi(pk_id, Stavke) AND fk_preduzece = SifraPreduzeca;
END//

-- The print locations of the articles on the listed documents (table 0) and their printers (table 1).
CREATE OR REPLACE PROCEDURE sp_GetLokacijeZaStampuByDokumentID(IN SifraPreduzeca INT, IN JezikID INT, IN OrgJedID INT,
    IN Dokumenti VARCHAR(4000))
BEGIN
    SELECT DISTINCT ls.pk_id AS fk_lokacijeStampe, ls.sifra, ls.opis
    FROM rt_ZalihaStavkaDok s JOIN m_Artikal a ON a.pk_id = s.fk_artikal JOIN s_LokacijaStampe ls ON ls.pk_id = a.fk_LokacijeStampe
    WHERE fn_UListi(s.fk_dokument, Dokumenti) AND s.fk_preduzece = SifraPreduzeca
    ORDER BY ls.pk_id;
    SELECT st.fk_LokacijeStampe, st.sifra, st.prioritet
    FROM s_Stampac st
    WHERE st.fk_LokacijeStampe IN (SELECT a.fk_LokacijeStampe FROM rt_ZalihaStavkaDok s JOIN m_Artikal a ON a.pk_id = s.fk_artikal
                                   WHERE fn_UListi(s.fk_dokument, Dokumenti) AND s.fk_preduzece = SifraPreduzeca)
    ORDER BY st.fk_LokacijeStampe, st.prioritet;
END//

-- The open (not locked) documents of a kind in the year and org unit that wait to be printed.
CREATE OR REPLACE PROCEDURE sp_GetDokumentaZaStampuShowRoom(IN SifraPreduzeca INT, IN JezikID INT, IN AlfaSifraVrste VARCHAR(20),
    IN GodinaID INT, IN OrgJedID INT)
BEGIN
    SELECT d.pk_id AS id, d.Broj_dokumenta AS broj_dokumenta, d.Datum_dokumenta AS datum_dokumenta, pu.naziv AS nazivPartnera,
           fn_VrednostDokumenta(d.pk_id) AS vrednost
    FROM rt_Dokument_2 d
    JOIN s_VrstaDokument vd ON vd.pk_id = d.fk_VrstaDokumenta AND vd.sifra_alfa = AlfaSifraVrste
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = d.fk_Partner AND pu.jezik_id = JezikID
    WHERE d.fk_preduzece = SifraPreduzeca AND d.fk_poslovnaGodina = GodinaID AND d.fk_orgJed = OrgJedID AND d.azuriran = 0
    ORDER BY d.pk_id;
END//

-- The loading order of the listed documents for one print location: their lines whose articles are
-- prepared there.
CREATE OR REPLACE PROCEDURE sp_RptNalogZaOtremuByDokumentID(IN SifraPreduzeca INT, IN JezikID INT, IN OrgJedID INT,
    IN Dokumenti VARCHAR(4000), IN LokacijaID INT)
BEGIN
    SELECT d.Broj_dokumenta AS broj_dokumenta, pu.naziv AS nazivPartnera, a.sifra AS sifraArtikla, au.naziv AS nazivArtikla,
           s.kolicina_izlaz AS kolicina, ls.opis AS lokacija
    FROM rt_ZalihaStavkaDok s
    JOIN rt_Dokument_2 d ON d.pk_id = s.fk_dokument
    JOIN m_Artikal a ON a.pk_id = s.fk_artikal AND a.fk_LokacijeStampe = LokacijaID
    JOIN s_LokacijaStampe ls ON ls.pk_id = a.fk_LokacijeStampe
    LEFT JOIN m_Artikal_U au ON au.FK_Artikal = a.pk_id AND au.jezik_id = JezikID
    LEFT JOIN m_Partner_u pu ON pu.fk_Partner = d.fk_Partner AND pu.jezik_id = JezikID
    WHERE fn_UListi(s.fk_dokument, Dokumenti) AND s.fk_preduzece = SifraPreduzeca
    ORDER BY d.Broj_dokumenta, s.pk_id;
END//

-- ---------- customer balance ----------

-- The analytic card of an account for a partner (by code) in a period: the partner's locked documents
-- of the year, invoices on the debit side and reversals on the credit side.
CREATE OR REPLACE PROCEDURE sp_RptAnalitickaKartica(IN SifraPreduzeca INT, IN JezikID INT, IN GodinaID INT, IN BrojKonta VARCHAR(20),
    IN SifraAnalitike VARCHAR(30), IN Parametar6 INT, IN DatumOd VARCHAR(30), IN DatumDo VARCHAR(30), IN Parametar9 INT,
    IN Parametar10 VARCHAR(50), IN Parametar11 INT, IN Parametar12 INT, IN Parametar13 INT, IN Parametar14 INT)
BEGIN
    SELECT pa.sifra AS fk_sifraAnalitike, d.Broj_dokumenta AS broj_dokumenta, d.Datum_dokumenta AS datum_dokumenta,
           CAST(GREATEST(fn_VrednostDokumenta(d.pk_id), 0) AS DECIMAL(18,2)) AS duguje_GVal,
           CAST(GREATEST(-fn_VrednostDokumenta(d.pk_id), 0) AS DECIMAL(18,2)) AS potrazuje_GVal,
           CAST(0 AS DECIMAL(18,2)) AS duguje_SVal, CAST(0 AS DECIMAL(18,2)) AS potrazuje_SVal
    FROM rt_Dokument_2 d JOIN m_Partner pa ON pa.pk_id = d.fk_Partner
    WHERE d.fk_preduzece = SifraPreduzeca AND d.fk_poslovnaGodina = GodinaID AND d.azuriran = 1
      AND CAST(pa.sifra AS CHAR) = SifraAnalitike
      AND d.Datum_dokumenta >= fn_DatumIzTeksta(DatumOd) AND d.Datum_dokumenta < fn_DatumIzTeksta(DatumDo) + INTERVAL 1 DAY
    ORDER BY d.Datum_dokumenta, d.pk_id;
END//

-- Value of a partner's (by id) open ShowRoom documents (the kind of configuration item 1125) in a period.
CREATE OR REPLACE FUNCTION fn_GetVrednostNeobradjenogDokumentaShowRoomByPartnerID(SifraPreduzeca INT, DatumOd VARCHAR(30),
    DatumDo VARCHAR(30), PartnerID INT) RETURNS DECIMAL(18,2)
    READS SQL DATA
BEGIN
    RETURN (SELECT IFNULL(SUM(fn_VrednostDokumenta(d.pk_id)), 0)
            FROM rt_Dokument_2 d
            JOIN s_VrstaDokument vd ON vd.pk_id = d.fk_VrstaDokumenta
            JOIN s_StaticneStavkeKonfiguracija k ON k.fk_staticneStavke = 1125 AND k.neaktivnost = 0 AND k.parametar1 = vd.sifra_alfa
            WHERE d.fk_preduzece = SifraPreduzeca AND d.fk_Partner = PartnerID AND d.azuriran = 0
              AND d.Datum_dokumenta >= fn_DatumIzTeksta(DatumOd) AND d.Datum_dokumenta < fn_DatumIzTeksta(DatumDo) + INTERVAL 1 DAY);
END//

-- ---------- lookups ----------

CREATE OR REPLACE PROCEDURE sp_GetPoslovniPartnerBySifra(IN SifraPartnera VARCHAR(30), IN SifraPreduzeca INT, IN JezikID INT, IN Datum VARCHAR(30))
BEGIN
    CALL sp_GetPoslovniPartnerByID(IFNULL((SELECT pk_id FROM m_Partner WHERE CAST(sifra AS CHAR) = SifraPartnera AND s_neaktivan = 0 LIMIT 1), -1),
                                   SifraPreduzeca, JezikID, Datum);
END//

CREATE OR REPLACE PROCEDURE sp_GetPoslovniPartnerByPIB(IN PIB VARCHAR(30), IN SifraPreduzeca INT, IN JezikID INT, IN Datum VARCHAR(30))
BEGIN
    CALL sp_GetPoslovniPartnerByID(IFNULL((SELECT pk_id FROM m_Partner WHERE Poreski_Broj = PIB AND s_neaktivan = 0 LIMIT 1), -1),
                                   SifraPreduzeca, JezikID, Datum);
END//

-- The first partner whose name or short name starts with the text.
CREATE OR REPLACE PROCEDURE sp_GetPoslovniPartnerByNaziv(IN Naziv VARCHAR(200), IN SifraPreduzeca INT, IN JezikID INT, IN Datum VARCHAR(30))
BEGIN
    CALL sp_GetPoslovniPartnerByID(IFNULL((SELECT pa.pk_id FROM m_Partner pa JOIN m_Partner_u pu ON pu.fk_Partner = pa.pk_id AND pu.jezik_id = JezikID
                                           WHERE pa.s_neaktivan = 0 AND (pu.naziv LIKE CONCAT(Naziv, '%') OR pu.naziv_skr LIKE CONCAT(Naziv, '%'))
                                           ORDER BY pa.sifra LIMIT 1), -1),
                                   SifraPreduzeca, JezikID, Datum);
END//

-- The holder of an internal card; RETURN_VALUE 0, or 15 (the code's PRAZNA_TABELA) for no such card.
CREATE OR REPLACE PROCEDURE sp_GetNosiocKarticePoBrojuKartice(IN SifraPreduzeca INT, IN JezikID INT, IN BrojKartice VARCHAR(30),
    OUT RETURN_VALUE INT)
BEGIN
    SELECT fk_partner, prezimeIIme, fk_kontaktOsoba AS fk_id, pk_id FROM m_InternaKartica
    WHERE broj_kartice = BrojKartice AND s_neaktivan = 0;
    SET RETURN_VALUE = CASE WHEN FOUND_ROWS() = 0 THEN 15 ELSE 0 END;
END//

-- Card holders by surname and name.
CREATE OR REPLACE PROCEDURE sp_GetNosiocKarticePoPrezimenu(IN SifraPreduzeca INT, IN JezikID INT, IN PrezimeIIme VARCHAR(100))
BEGIN
    SELECT k.fk_partner, k.prezimeIIme, k.broj_kartice, pu.naziv AS nazivPartnera, k.pk_id
    FROM m_InternaKartica k LEFT JOIN m_Partner_u pu ON pu.fk_Partner = k.fk_partner AND pu.jezik_id = JezikID
    WHERE k.prezimeIIme LIKE CONCAT(PrezimeIIme, '%') AND k.s_neaktivan = 0;
END//

-- An account of the company with its analytics.
CREATE OR REPLACE PROCEDURE sp_VratiKonto1(IN SifraPreduzeca INT, IN JezikID INT, IN NivoPretrage INT, IN BrojKonta VARCHAR(20),
    IN TipPretrage VARCHAR(5), IN BrojSlogova INT, IN GodinaID INT)
BEGIN
    SELECT k.broj_konta, k.naziv, k.vrstaAnalitike, IFNULL(ss.Naziv_stavke, '') AS Naziv_VrstaAnalitike,
           '' AS parametar_Analitike1, '' AS parametar_Analitike2, '' AS parametar_Analitike3, '' AS parametar_Analitike4,
           0 AS VrstaAnalitike1, '' AS Parametar_subAnalitike1, '' AS Parametar_subAnalitike2, '' AS Parametar_subAnalitike3,
           '' AS Parametar_subAnalitike4, k.vrstaSubAnalitike AS VrstaSubAnalitike1
    FROM fin_Konto k JOIN s_Preduzece p ON p.pk_id = k.fk_preduzece AND p.sifra = SifraPreduzeca
    LEFT JOIN s_StaticneStavke ss ON ss.pk_id = k.vrstaAnalitike
    WHERE k.broj_konta = BrojKonta;
END//

-- A worker's attendance card valid on a date, by its registration number / by the worker's code.
CREATE OR REPLACE PROCEDURE sp_VratiKarticuEvidencijePrisustvaByRegBroj(IN SifraPreduzeca INT, IN JezikID INT, IN RegBroj VARCHAR(30),
    IN Datum DATETIME)
BEGIN
    SELECT k.pk_id, k.regBroj, k.fk_radnik, CAST(r.sifra AS CHAR) AS sifraRadnika, CONCAT(r.ime, ' ', r.prezime) AS imeIPrezime
    FROM kad_KarticaEvidencije k JOIN m_Radnik r ON r.pk_id = k.fk_radnik
    WHERE k.regBroj = RegBroj AND k.datum_od <= Datum AND (k.datum_do IS NULL OR k.datum_do >= Datum);
END//

CREATE OR REPLACE PROCEDURE sp_VratiKarticuEvidencijePrisustvaBySifraRadnika(IN SifraPreduzeca INT, IN JezikID INT, IN SifraRadnika INT,
    IN Datum DATETIME)
BEGIN
    SELECT k.pk_id, k.regBroj, k.fk_radnik, CAST(r.sifra AS CHAR) AS sifraRadnika, CONCAT(r.ime, ' ', r.prezime) AS imeIPrezime
    FROM kad_KarticaEvidencije k JOIN m_Radnik r ON r.pk_id = k.fk_radnik
    WHERE r.sifra = SifraRadnika AND k.datum_od <= Datum AND (k.datum_do IS NULL OR k.datum_do >= Datum);
END//

-- sp_VratiStaticneStavkeJezik (the items of a static table) stands with the AltaZo data lookups below.

-- Every printer with its print location.
CREATE OR REPLACE PROCEDURE sp_GetSveLokacijeStampe()
BEGIN
    SELECT st.sifra AS sifraStampaca, st.naziv AS nazivStampaca, ls.sifra AS sifraLokacije, ls.opis AS opisLokacija
    FROM s_Stampac st JOIN s_LokacijaStampe ls ON ls.pk_id = st.fk_LokacijeStampe
    ORDER BY ls.pk_id, st.prioritet;
END//

DELIMITER ;

-- ---------- seed ----------

INSERT IGNORE INTO m_RobnaGrupaArtikal (pk_id, sifra, naziv) VALUES (1, 10, 'Slatkiši'), (2, 20, 'Pića');
-- Sweets: 30 days to pay and a 5 % group discount from 2026.
INSERT IGNORE INTO pcv_GrupaValutacije (pk_id, sifra, sifra_alfa, daniValutacije, d_ins, d_upd) VALUES (1, 30, 'V30', 30, '2026-01-01', '2026-01-01');
INSERT IGNORE INTO pcv_ValutacijaRobnaGrupa (pk_id, fk_robnaGrupa, fk_grupaValutacije, datum_od) VALUES (1, 1, 1, '2026-01-01');
INSERT IGNORE INTO pcv_grupaPopusta (pk_id, sifra, sifra_alfa, procenatPopusta) VALUES (1, 5, 'P5', 5.00);
INSERT IGNORE INTO pcv_popustRobnaGrupa (pk_id, fk_robnaGrupa, fk_grupaPopusta, datumOD) VALUES (1, 1, 1, '2026-01-01');
INSERT IGNORE INTO s_LokacijaStampe (pk_id, sifra, opis) VALUES (1, 'MAG1', 'Magacin 1'), (2, 'HLAD', 'Hladnjača');
INSERT IGNORE INTO s_Stampac (pk_id, fk_LokacijeStampe, sifra, naziv, prioritet) VALUES
    (1, 1, '\\\\srv\\mag1-laser', 'Laser magacin 1', 1), (2, 1, '\\\\srv\\mag1-matricni', 'Matrični magacin 1', 2),
    (3, 2, '\\\\srv\\hlad-laser', 'Laser hladnjača', 1);
INSERT IGNORE INTO s_JedinicaMere (pk_id, naziv) VALUES (1, 'kom'), (2, 'lit');
INSERT IGNORE INTO m_PoreskaStopa (pk_id, FiskalnaSifra, poreska_stopa, Datum_Vaznosti_OD) VALUES (1, 2, 20.00, '2020-01-01');
INSERT IGNORE INTO m_PoreskaStopaDatum (pk_id, fk_poreskaStopa, poreska_stopa, datum_vaznosti_od) VALUES (1, 1, 20.00, '2020-01-01');

-- Two goods: chocolate in boxes of 6 (EAN 8600000000017, old code CK-100) and juice (EAN 8600000000024).
INSERT IGNORE INTO m_Artikal (pk_id, sifra, Sifra_Alfa, Stara_Sifra, Fk_RobnaGrupa, FK_St_22, fk_LokacijeStampe, fk_S_JedinicaMerenja, nabavna_cena) VALUES
    (101, 101, 'COK', 'CK-100', 1, 104, 1, 1, 70.00), (102, 102, 'SOK', 'SK-200', 2, 104, 2, 2, 40.00);
INSERT IGNORE INTO m_Artikal_U (pk_id, FK_Artikal, jezik_id, naziv) VALUES (1, 101, 1, 'Čokolada 100g'), (2, 102, 1, 'Sok od jabuke 1l');
INSERT IGNORE INTO m_ArtikalEan (pk_id, fk_artikal, Ean_kod, vazi_za_kolicinu) VALUES (1, 101, '8600000000017', 1), (2, 102, '8600000000024', 1);
INSERT IGNORE INTO m_ArtikalPakovanje (pk_id, fk_artikal, FK_ST_32, NazivPakovanje, Kolicina_U_Pakovanju) VALUES (1, 101, 157, 'Kutija', 6);
INSERT IGNORE INTO p_ArtikalProdajnaCena (pk_id, fk_artikal, fk_preduzece, datum_cenavazi_od, prodajna_cena_BP, mp_cena, akciza_procenat, rabat_procenat, vazi_za_kolicinu, fk_poreskaStopa) VALUES
    (1, 101, 1, '2026-01-01', 100.00, 150.00, 0, 5.00, 1, 1), (2, 102, 1, '2026-01-01', 50.00, 80.00, 0, 0, 1, 1);

-- Calculation elements on the lines of the wholesale (VP) and ShowRoom (SR) kinds.
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (216, 43, 'FakturnaCena', 'Fakturna cena'), (217, 43, 'RabatKupca', 'Procenat rabata kupca'),
    (218, 43, 'NetoFakturnaCena', 'Neto fakturna cena'), (219, 43, 'VPCena', 'VP cena bez akcize i poreza'),
    (223, 43, 'NetoFakturnaSaPorezom', 'Neto fakturna cena sa porezom'), (274, 43, 'NabavnaCena', 'Nabavna cena'),
    (281, 43, 'TarifniBrojProdaje', 'Poreska stopa prodaje'), (42, 44, 'Partner', 'Analitika po partnerima'),
    (104, 22, 'GotovProizvod', 'Gotov proizvod'), (157, 32, 'Kutija', 'Komercijalno pakovanje');
INSERT IGNORE INTO r_VrstaDokumentKalElement (pk_id, fk_VrstaDokument, fk_st_43, Da_Li_Se_Prikazuje) VALUES
    (1, 1, 216, 1), (2, 1, 217, 1), (3, 1, 218, 1), (4, 1, 219, 1), (5, 1, 223, 1), (6, 1, 274, 0), (7, 1, 281, 1),
    (8, 2, 216, 1), (9, 2, 217, 1), (10, 2, 219, 1), (11, 2, 281, 1);

-- Initial stock (kind PS) of both goods in both org units; a second customer with a small limit.
INSERT IGNORE INTO s_VrstaDokument (pk_id, sifra, sifra_alfa, naziv, fk_preduzece, kontrolaZaliha) VALUES (10, 101, 'PS', 'Početno stanje', 1, 0);
INSERT IGNORE INTO m_Partner (pk_id, sifra, fk_st_8, fk_mesto, Ulica_i_Broj, Maticni_Broj, Poreski_Broj, Registarski_Broj, Sifra_Delatnosti) VALUES
    (20, 2002, 15, 1, 'Nemanjina 4', '08765433', '102345679', 'BD23457', '4711');
INSERT IGNORE INTO m_Partner_u (pk_id, fk_Partner, jezik_id, naziv, naziv_skr, opis) VALUES (20, 20, 1, 'Kupac Drugi d.o.o.', 'Kupac Drugi', 'Domaći kupac');
INSERT IGNORE INTO pcp_PartnerProdajaUslov (pk_id, fk_partner, fk_preduzece, datum_od, DaniDodatneValutacije, DaniFiksneValutacije,
                                     ProcenatPopustaDokument, zabranaProdaje, procenattolerancijeKL, kreditnilimit, DaLiProsecnaValutacija) VALUES
    (20, 20, 1, '2026-01-01', 0, 15, 0, 0, 10.00, 1000.00, 0);
INSERT IGNORE INTO m_InternaKartica (pk_id, broj_kartice, fk_partner, fk_kontaktOsoba, prezimeIIme) VALUES (1, '1001', 2, 1, 'Jovanović Jovan');
INSERT IGNORE INTO fin_Konto (pk_id, fk_preduzece, broj_konta, naziv, vrstaAnalitike) VALUES (1, 1, '2020', 'Kupci u zemlji', 42);
INSERT IGNORE INTO kad_KarticaEvidencije (pk_id, regBroj, fk_radnik, datum_od, datum_do) VALUES (1, 'K-0002', 2, '2026-01-01', NULL);

-- Documents: 1 initial stock of the centre, 2 of the shop; 3 a locked invoice of 1500 to the second
-- customer (over its limit of 1000 + 10%); 4 an open ShowRoom order of the first customer in the shop.
INSERT IGNORE INTO rt_Dokument_2 (pk_id, fk_preduzece, fk_poslovnaGodina, tip_dokumenta, fk_VrstaDokumenta, Broj_dokumenta, Datum_dokumenta,
                           fk_orgJed, fk_Partner, fk_radnik1, azuriran) VALUES
    (1, 1, 1, 215, 10, 1, '2026-01-01', 1, NULL, 1, 1), (2, 1, 1, 215, 10, 1, '2026-01-01', 2, NULL, 1, 1),
    (3, 1, 1, 215, 1, 1, '2026-01-10', 2, 20, 2, 1), (4, 1, 1, 215, 2, 1, '2026-01-15', 2, 2, 2, 0);
INSERT IGNORE INTO rt_ZalihaStavkaDok (pk_id, fk_dokument, fk_preduzece, fk_poslovnagodina, fk_VrstaDokumenta, fk_orgJed, broj_dokumenta,
                                fk_artikal, kolicina_ulaz, kolicina_izlaz, kol_rezervisana, cena, datum) VALUES
    (1, 1, 1, 1, 10, 1, 1, 101, 100000, 0, 0, 0, '2026-01-01'), (2, 1, 1, 1, 10, 1, 1, 102, 100000, 0, 0, 0, '2026-01-01'),
    (3, 2, 1, 1, 10, 2, 1, 101, 100000, 0, 0, 0, '2026-01-01'), (4, 2, 1, 1, 10, 2, 1, 102, 100000, 0, 0, 0, '2026-01-01'),
    (5, 3, 1, 1, 1, 2, 1, 101, 0, 12.5, 12.5, 120.00, '2026-01-10'),
    (6, 4, 1, 1, 2, 2, 1, 101, 0, 6, 6, 120.00, '2026-01-15'), (7, 4, 1, 1, 2, 2, 1, 102, 0, 2, 2, 60.00, '2026-01-15');
ALTER TABLE rt_Dokument_2 AUTO_INCREMENT = 100;
ALTER TABLE rt_ZalihaStavkaDok AUTO_INCREMENT = 100;

DELIMITER //

-- Logs an approval when the approver holds the right; returns the new row's id, else 0.
CREATE OR REPLACE PROCEDURE sp_InsertKorisnikOdoboravanje(IN KorisnikOdobrioID INT, IN PravoID INT, IN NazivRacunara VARCHAR(100),
                                               IN KorisnikID INT)
BEGIN
    IF EXISTS (SELECT 1 FROM s_KorisnikPravo WHERE fk_KorisnikApl = KorisnikOdobrioID AND fk_pravo = PravoID) THEN
        INSERT INTO s_KorisnikOdobravanje (fk_KorisnikOdobrio, fk_pravo, NazivRacunara, fk_KorisnikApl)
        VALUES (KorisnikOdobrioID, PravoID, NazivRacunara, KorisnikID);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS pk_id;
    ELSE
        SELECT CAST(0 AS SIGNED) AS pk_id;
    END IF;
END//

DELIMITER ;

-- ==== AltaZo authorization dialog (EpAuthorization) ====
-- Right 1101 (Galromex_Sys.PravaPristupa): approving a sale over the partner's credit limit; prodavac holds it.
INSERT IGNORE INTO s_KorisnikPravo (pk_id, fk_KorisnikApl, fk_pravo) VALUES (1101, 2, 1101);

DELIMITER //

-- The approver: an active user of the company with this login, password and right; no row when any fails.
CREATE OR REPLACE PROCEDURE sp_getAutentifikacijaBonitet(IN sifra_Preduzeca INT, IN jezik_id INT, IN `user` VARCHAR(50),
                                               IN passw VARCHAR(128), IN fk_Pravo INT)
BEGIN
    SELECT k.pk_id AS ID_USER, k.fk_radnik AS FK_RADNIK, k.User_Name AS KORISNIK,
           COALESCE(r.ime, k.ime) AS IME, COALESCE(r.prezime, k.prezime) AS PREZIME
    FROM s_KorisnikApl k
    JOIN s_KorisnikPreduzece kp ON kp.fk_KorisnikApl = k.pk_id
    JOIN s_Preduzece p ON p.pk_id = kp.fk_preduzece AND p.sifra = sifra_Preduzeca
    JOIN s_KorisnikPravo kpr ON kpr.fk_KorisnikApl = k.pk_id AND kpr.fk_pravo = fk_Pravo
    LEFT JOIN m_Radnik r ON r.pk_id = k.fk_radnik
    WHERE k.User_Name = `user` AND k.User_pasw = CAST(passw AS BINARY) AND k.s_neaktivan = 0
    LIMIT 1;
END//

DELIMITER ;

-- ==== AltaZo data lookups (org-unit block, product-group tree; linked units; static items;
-- ==== users' rights for the credit check; lookups by code) ====
USE Galromex;

-- Periods in which an org unit is blocked, for goods (DaliRobno 1) or other (0) documents.
CREATE TABLE IF NOT EXISTS m_OrgJedinicaBlokada (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_orgJed INT NOT NULL,
    datum_od DATETIME NOT NULL,
    datum_do DATETIME NULL,
    DaliRobno SMALLINT NOT NULL DEFAULT 1
);
-- Retail (maloprodajni) units and warehouses, for fn_DaLiMpVpMagacin.
ALTER TABLE m_OrgJedinica ADD COLUMN IF NOT EXISTS DaLiMaloprodaja SMALLINT NOT NULL DEFAULT 0;

DELIMITER //

-- 1 when the org unit of the company is blocked on the day for the kind of documents, else 0.
CREATE OR REPLACE FUNCTION fn_GetOrganizacionaJedinicaBlokirana(Sifra_preduzeca INT, Fk_OrgJed INT, Datum DATETIME,
    DaliRobno SMALLINT) RETURNS SMALLINT
    RETURN EXISTS (SELECT 1 FROM m_OrgJedinicaBlokada b JOIN m_OrgJedinica o ON o.pk_id = b.fk_orgJed
                   JOIN s_Preduzece p ON p.pk_id = o.fk_preduzece AND p.sifra = Sifra_preduzeca
                   WHERE b.fk_orgJed = Fk_OrgJed AND b.DaliRobno = DaliRobno AND b.datum_od <= Datum
                     AND (b.datum_do IS NULL OR b.datum_do >= Datum))//

-- The id of the company's org unit with the code.
CREATE OR REPLACE FUNCTION fn_GetIdSifraOrgJedinica(Sifra_preduzeca INT, Sifra INT) RETURNS INT
    RETURN (SELECT o.pk_id FROM m_OrgJedinica o JOIN s_Preduzece p ON p.pk_id = o.fk_preduzece
            WHERE p.sifra = Sifra_preduzeca AND o.sifra = Sifra)//

-- 1 when the org unit is a retail (MP) unit, 0 a wholesale (VP) warehouse.
CREATE OR REPLACE FUNCTION fn_DaLiMpVpMagacin(Sifra_preduzeca INT, Fk_OrgJed INT) RETURNS INT
    RETURN (SELECT o.DaLiMaloprodaja FROM m_OrgJedinica o JOIN s_Preduzece p ON p.pk_id = o.fk_preduzece
            WHERE p.sifra = Sifra_preduzeca AND o.pk_id = Fk_OrgJed)//

-- The product groups (tree rows: id, code, name, parent) holding goods of the article kind Fk_St_22 (all
-- groups for 0 or none), from @id on in the direction @smer ('D' down the codes), whose name holds @naziv.
CREATE OR REPLACE PROCEDURE sp_VratiRobneGrupeDrvo(IN sifra_preduzeca INT, IN jezik_id INT, IN id INT, IN naziv VARCHAR(200),
    IN smer VARCHAR(1), IN broj INT, IN Fk_St_22 INT, IN SviPodredjeni INT, IN kor_id INT)
BEGIN
    SELECT g.pk_id AS Pk_Id, g.sifra AS Sifra, g.naziv AS Naziv, g.Nadredjen, g.DaLi_Nivo_Artikla
    FROM m_RobnaGrupaArtikal g
    WHERE (IFNULL(Fk_St_22, 0) = 0 OR EXISTS (SELECT 1 FROM m_Artikal a WHERE a.Fk_RobnaGrupa = g.pk_id AND a.FK_St_22 = Fk_St_22))
      AND (IFNULL(naziv, '') = '' OR g.naziv LIKE CONCAT('%', naziv, '%'))
      AND (IFNULL(id, 0) = 0 OR (smer = 'D' AND g.sifra >= (SELECT x.sifra FROM m_RobnaGrupaArtikal x WHERE x.pk_id = id))
                             OR (smer <> 'D' AND g.sifra <= (SELECT x.sifra FROM m_RobnaGrupaArtikal x WHERE x.pk_id = id)))
    ORDER BY g.sifra;
END//

-- The items of a static table (0 = all) with the table's name, as EpStStCollection and the 008 lookup read them.
CREATE OR REPLACE PROCEDURE sp_VratiStaticneStavkeJezik(IN Sifra_Preduzeca INT, IN jezik_id INT, IN sifra INT)
BEGIN
    SELECT fk_stat_tab AS Fk_stat_tab, pk_id AS Fk_stat_Stavke, pk_id AS Pk_id, Naziv_stavke AS Naziv_Stavke,
           Opis_stavke AS Opis_Stavke, Parametar_Stavke, Parametar_Stavke1, Parametar_Stavke2, Parametar_Stavke3,
           Parametar_Stavke4, pk_id AS Sifra_stat_Stav, CAST(pk_id AS CHAR) AS Sifra_stat_Stav_alfa
    FROM s_StaticneStavke WHERE sifra = 0 OR fk_stat_tab = sifra ORDER BY pk_id;
    SELECT sifra AS fk_sifra_stat_tab, CONCAT('Statička tabela ', sifra) AS naziv_stat_tab FROM DUAL WHERE sifra <> 0;
END//

-- The application user of a worker (by id, or by code when the id is 0), else 0.
CREATE OR REPLACE FUNCTION fn_GetKorisnikAplikacijeOdRadnika(Sifra_Preduzeca INT, Fk_Radnik INT, Sifra_Radnik INT) RETURNS INT
    RETURN IFNULL((SELECT k.pk_id FROM s_KorisnikApl k JOIN m_Radnik r ON r.pk_id = k.fk_radnik
                   WHERE (r.pk_id = Fk_Radnik OR (Fk_Radnik = 0 AND r.sifra = Sifra_Radnik)) AND k.s_neaktivan = 0
                   ORDER BY k.pk_id LIMIT 1), 0)//

-- 1 when the user holds the access right (in a company he works in), else 0.
CREATE OR REPLACE FUNCTION fn_GetKorisnikImaPravo(sifra_preduzeca INT, fk_korisnik INT, fk_pravoPristupa INT) RETURNS INT
    RETURN EXISTS (SELECT 1 FROM s_KorisnikPravo kp JOIN s_KorisnikPreduzece kpr ON kpr.fk_KorisnikApl = kp.fk_KorisnikApl
                   JOIN s_Preduzece p ON p.pk_id = kpr.fk_preduzece AND p.sifra = sifra_preduzeca
                   WHERE kp.fk_KorisnikApl = fk_korisnik AND kp.fk_pravo = fk_pravoPristupa)//

-- A partner by its code (sifra_nvar) or its id: id, code, alpha code, name.
CREATE OR REPLACE PROCEDURE sp_VratiRSPartner_ID_SIFRA(IN Sifra_Preduzeca INT, IN jezik_id INT, IN sifra_nvar VARCHAR(30), IN Id INT)
BEGIN
    SELECT p.pk_id, p.sifra, CAST(p.sifra AS CHAR) AS sifra_alfa, u.naziv
    FROM m_Partner p JOIN m_Partner_u u ON u.fk_Partner = p.pk_id AND u.jezik_id = jezik_id
    WHERE (IFNULL(Id, 0) <> 0 AND p.pk_id = Id) OR (IFNULL(Id, 0) = 0 AND CAST(p.sifra AS CHAR) = TRIM(sifra_nvar));
END//

-- sp_VratiRSKips (a record of a table by its code) stands with the requisition and place-of-supply lookups below.

CREATE OR REPLACE PROCEDURE sp_VratiRS(IN Sifra_Preduzeca INT, IN jezik_id INT, IN Kor_Id INT, IN sifra_nvar VARCHAR(50),
    IN KojaTabela VARCHAR(100), IN FkStSt INT, IN Fk_St_195 INT)
BEGIN
    CALL sp_VratiRSKips(Sifra_Preduzeca, jezik_id, Kor_Id, sifra_nvar, KojaTabela, FkStSt, Fk_St_195);
END//

-- FOR XML and a stored PDF for epDataObjects' exports: a document's header as XML, and a file of s_EksterniFajl.
CREATE OR REPLACE PROCEDURE sp_VratiDokumentXml(IN Fk_Dokument BIGINT)
BEGIN
    SELECT CONCAT('<Dokument Id="', d.pk_id, '" Broj="', d.Broj_dokumenta, '" Datum="', DATE_FORMAT(d.Datum_dokumenta, '%Y-%m-%d'),
                  '"><OrgJed>', d.fk_orgJed, '</OrgJed></Dokument>') AS `XML_F52E2B61-18A1-11d1-B105-00805F49916B`
    FROM rt_Dokument_2 d WHERE d.pk_id = Fk_Dokument;
END//

-- The lines of a goods document with their count (output BrojStavki); RETURN_VALUE 0, or 15 (no lines).
CREATE OR REPLACE PROCEDURE sp_VratiStavkeDokumentaBroj(IN Fk_Dokument BIGINT, INOUT BrojStavki INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.pk_id, s.fk_artikal, s.kolicina_ulaz, s.kolicina_izlaz FROM rt_ZalihaStavkaDok s
    WHERE s.fk_dokument = Fk_Dokument ORDER BY s.pk_id;
    SET BrojStavki = (SELECT COUNT(*) FROM rt_ZalihaStavkaDok s WHERE s.fk_dokument = Fk_Dokument);
    SET RETURN_VALUE = CASE WHEN BrojStavki = 0 THEN 15 ELSE 0 END;
END//

CREATE OR REPLACE PROCEDURE sp_VratiPdfEksternogFajla(IN id INT)
BEGIN
    SELECT f.Fajl FROM s_EksterniFajl f WHERE f.pk_id = id;
END//

DELIMITER ;

-- Org unit 2 (Prodavnica 1) is a retail unit; its non-goods documents are blocked from 1 December 2026.
UPDATE m_OrgJedinica SET DaLiMaloprodaja = 1 WHERE pk_id = 2;
INSERT IGNORE INTO m_OrgJedinicaBlokada (pk_id, fk_orgJed, datum_od, datum_do, DaliRobno) VALUES (1100, 2, '2026-12-01', NULL, 0);
-- 8877: stock at linked remote units through the web-select service is on (2).
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (8877, 50, 'StanjeUdaljeneOJ', 'Stanje artikla u povezanoj udaljenoj org. jedinici (2 = ukljuceno)');
INSERT IGNORE INTO s_StaticneStavkeKonfiguracija (pk_id, fk_staticneStavke, parametar1) VALUES (8877, 8877, '2');
-- A stored PDF (a minimal one-page document).
INSERT IGNORE INTO s_EksterniFajl (pk_id, Putanja, NazivFajla, DatumPoslednjeIzmeneFajla, Fajl) VALUES
    (1100, 'Dokumenti\\', 'Racun.pdf', '2026-01-15 10:00:00', '%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[]/Count 0>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n');
-- Article 1 at the Centrala (org unit 1), year 2026: 20 in.
INSERT IGNORE INTO wms_PrometArtikla (pk_id, fk_preduzece, fk_orgJed, fk_poslovnaGodina, fk_artikal, datum, ulaz, izlaz) VALUES
    (1100, 1, 1, 1, 1, '2026-01-05', 20, 0);

-- ==== 003 Misc (work-hours plan, non-working days, quick menu) ====

-- Work types of the work-hours grid (EpVrsteRada); Boja is a packed ARGB colour.
CREATE TABLE IF NOT EXISTS hr_VrstaRada (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra INT NOT NULL,
    naziv VARCHAR(100) NOT NULL,
    boja INT NOT NULL
);

-- A worker's planned (Fk_St_204) or recorded work: one row per run of hours (hhmm) of one work type and shift.
CREATE TABLE IF NOT EXISTS hr_PlanRadaRaspored (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    fk_PlanRada INT NOT NULL,
    fk_Radnik INT NOT NULL,
    fk_St_60 INT NOT NULL,
    fk_VrstaRada INT NOT NULL,
    RadniDan DATE NOT NULL,
    DatumOd DATE NOT NULL,
    VremeOd SMALLINT NOT NULL,
    DatumDo DATE NOT NULL,
    VremeDo SMALLINT NOT NULL,
    fk_St_204 INT NOT NULL,
    kor_id INT NULL
);

-- The non-working-days calendar (Fk_St_147 = 617: a non-working day in the work record) and the day's kinds (St 203).
CREATE TABLE IF NOT EXISTS hr_KalendarNeradnihDana (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    Godina INT NOT NULL,
    Datum DATE NOT NULL,
    Fk_St_147 INT NOT NULL,
    Opis VARCHAR(200) NULL
);
CREATE TABLE IF NOT EXISTS hr_KalendarNeradnihDanaDetalji (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_KalendarNeradnihDana INT NOT NULL,
    Fk_St_203 INT NOT NULL,
    Opis VARCHAR(200) NULL
);

-- A user's quick menu: header and icons (columns in the order EpBrziMeniHandle bulk-copies them).
CREATE TABLE IF NOT EXISTS s_KorisnikAplBrziMeniDefault (
    Fk_KorisnikApl INT NOT NULL,
    DaLIDefault TINYINT(1) NOT NULL DEFAULT 0,
    DatumPoslednjePostavke DATETIME NULL
);
CREATE TABLE IF NOT EXISTS s_KorisnikAplBrziMeniStavka (
    Fk_KorisnikApl INT NOT NULL,
    ObjectName VARCHAR(100) NULL,
    Forma_ID INT NOT NULL,
    Forma_Namespace VARCHAR(200) NULL,
    Forma_Naziv VARCHAR(200) NULL,
    Icon_Text VARCHAR(100) NULL,
    Icon_location_X INT NOT NULL DEFAULT 0,
    Icon_location_Y INT NOT NULL DEFAULT 0,
    Icon_Image VARBINARY(8000) NULL
);

DELIMITER //

-- Shifts (static table 60): code, hours from/to, colour, name, id; in the order of the working day.
CREATE OR REPLACE PROCEDURE sp_VratiStStKonfiguracija_Tab60(IN JezikID INT)
BEGIN
    SELECT CAST(Parametar_Stavke3 AS INT) AS Sifra_Stat_Stav, CAST(Parametar_Stavke AS INT) AS Od,
           CAST(Parametar_Stavke1 AS INT) AS Do, CAST(Parametar_Stavke2 AS INT) AS Boja,
           Naziv_stavke AS naziv_stavke, pk_id AS Pk_Id
    FROM s_StaticneStavke WHERE fk_stat_tab = 60 ORDER BY CAST(Parametar_Stavke3 AS INT);
END//

CREATE OR REPLACE PROCEDURE sp_VratiVrsteRada(IN JezikID INT)
BEGIN
    SELECT pk_id AS Pk_Id, sifra AS Sifra, naziv AS Naziv, boja AS Boja FROM hr_VrstaRada ORDER BY sifra;
END//

-- The saved plan of one worker, with the shift's and the work type's code, name and colour.
CREATE OR REPLACE PROCEDURE sp_PagePlanRadaRasporedHR(IN SifraPreduzeca INT, IN JezikID INT, IN FkRadnik INT,
                                                     IN FkPlanRada INT, IN Fk_St_204 INT)
BEGIN
    SELECT p.fk_PlanRada AS FkPlanRada, p.fk_Radnik AS FkRadnik, p.fk_St_60 AS Fk_St_60,
           CAST(s.Parametar_Stavke3 AS INT) AS Sifra_Fk_St_60, s.Naziv_stavke AS Naziv_Fk_St_60,
           p.DatumOd, p.DatumDo, p.fk_VrstaRada AS Fk_VrstaRada, v.sifra AS Sifra_VrstaRada,
           v.naziv AS Naziv_VrstaRada, v.boja AS Color_VrstaRada, p.RadniDan, p.pk_id AS Id,
           p.fk_St_204 AS Fk_St_204, p.VremeOd AS RadniSatOd, p.VremeDo AS RadniSatDo
    FROM hr_PlanRadaRaspored p
    JOIN s_StaticneStavke s ON s.pk_id = p.fk_St_60
    JOIN hr_VrstaRada v ON v.pk_id = p.fk_VrstaRada
    WHERE p.fk_preduzece = SifraPreduzeca AND p.fk_Radnik = FkRadnik AND p.fk_PlanRada = FkPlanRada
      AND p.fk_St_204 = Fk_St_204
    ORDER BY p.RadniDan, p.DatumOd, p.VremeOd;
END//

-- Deletes a worker's plan; RETURN_VALUE 0.
CREATE OR REPLACE PROCEDURE sp_DeletePlanRadaRasporedHR(OUT RETURN_VALUE INT, IN Sifra_preduzeca INT, IN kor_id INT,
                                                       IN FK_PlanRada INT, IN FK_Radnik INT, IN Fk_ST_204 INT)
BEGIN
    DELETE FROM hr_PlanRadaRaspored WHERE fk_preduzece = Sifra_preduzeca AND fk_PlanRada = FK_PlanRada
        AND fk_Radnik = FK_Radnik AND fk_St_204 = Fk_ST_204;
    SET RETURN_VALUE = 0;
END//

-- Inserts one run of hours; RETURN_VALUE 0, or 1 when the shift or the work type does not exist or the run ends before it starts.
CREATE OR REPLACE PROCEDURE sp_InsertPlanRadaRasporedHR(OUT RETURN_VALUE INT, IN Sifra_preduzeca INT, IN kor_id INT,
        IN FK_PlanRada INT, IN FK_Radnik INT, IN Fk_St_60 INT, IN Fk_VrstaRada INT, IN RadniDan DATETIME,
        IN OdDatuma DATETIME, IN VremeOd SMALLINT, IN DoDatuma DATETIME, IN VremeDo SMALLINT, IN Fk_ST_204 INT)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM s_StaticneStavke WHERE pk_id = Fk_St_60 AND fk_stat_tab = 60)
       OR NOT EXISTS (SELECT 1 FROM hr_VrstaRada WHERE pk_id = Fk_VrstaRada)
       OR DATE(DoDatuma) * 10000 + VremeDo < DATE(OdDatuma) * 10000 + VremeOd THEN
        SET RETURN_VALUE = 1;
    ELSE
        INSERT INTO hr_PlanRadaRaspored (fk_preduzece, fk_PlanRada, fk_Radnik, fk_St_60, fk_VrstaRada, RadniDan, DatumOd,
                                         VremeOd, DatumDo, VremeDo, fk_St_204, kor_id)
        VALUES (Sifra_preduzeca, FK_PlanRada, FK_Radnik, Fk_St_60, Fk_VrstaRada, DATE(RadniDan), DATE(OdDatuma), VremeOd,
                DATE(DoDatuma), VremeDo, Fk_ST_204, kor_id);
        SET RETURN_VALUE = 0;
    END IF;
END//

-- The calendar's days between two dates.
CREATE OR REPLACE PROCEDURE sp_PageKalendarNeradnihDanaPeriod(IN SifraPreduzeca INT, IN JezikID INT, IN DatumOd DATETIME,
                                                             IN DatumDo DATETIME)
BEGIN
    SELECT pk_id AS Pk_Id, Godina, Datum, Fk_St_147 AS Fk_st_147, Opis FROM hr_KalendarNeradnihDana
    WHERE fk_preduzece = SifraPreduzeca AND Datum BETWEEN DATE(DatumOd) AND DATE(DatumDo) ORDER BY Datum;
END//

-- The kinds (St 203) of one calendar day, with their names and descriptions.
CREATE OR REPLACE PROCEDURE sp_PageKalendarNeradnihDanaDetalji(IN sifra_preduzeca INT, IN Jezik_id INT,
                                                              IN Fk_KalendarNeradnihDana INT)
BEGIN
    SELECT d.Fk_St_203, s.Naziv_stavke AS Naziv_Stavke, d.Opis, d.pk_id AS Pk_Id
    FROM hr_KalendarNeradnihDanaDetalji d JOIN s_StaticneStavke s ON s.pk_id = d.Fk_St_203
    WHERE d.fk_KalendarNeradnihDana = Fk_KalendarNeradnihDana ORDER BY d.pk_id;
END//

-- A user's quick menu: the header, then the icons.
CREATE OR REPLACE PROCEDURE sp_GetKorisnikAplBrziMeni(IN kor_id INT)
BEGIN
    SELECT DaLIDefault, DatumPoslednjePostavke, Fk_KorisnikApl FROM s_KorisnikAplBrziMeniDefault WHERE Fk_KorisnikApl = kor_id;
    SELECT ObjectName, Forma_ID, Forma_Namespace, Forma_Naziv, Icon_Text, Icon_location_X, Icon_location_Y, Icon_Image
    FROM s_KorisnikAplBrziMeniStavka WHERE Fk_KorisnikApl = kor_id;
END//

CREATE OR REPLACE PROCEDURE sp_DeleteKorAplBrziMeni(IN kor_id INT)
BEGIN
    DELETE FROM s_KorisnikAplBrziMeniStavka WHERE Fk_KorisnikApl = kor_id;
    DELETE FROM s_KorisnikAplBrziMeniDefault WHERE Fk_KorisnikApl = kor_id;
END//

DELIMITER ;

-- Shifts (static table 60: from hour, to hour, ARGB colour, code), the day kinds (St 203) and the work types.
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke, Parametar_Stavke, Parametar_Stavke1,
                                     Parametar_Stavke2, Parametar_Stavke3) VALUES
    (14001, 60, 'Prva smena', 'Prva smena', '6', '13', '-7278960', '1'),
    (14002, 60, 'Druga smena', 'Druga smena', '14', '21', '-2894893', '2'),
    (14003, 60, 'Treća smena', 'Treća smena', '22', '5', '-5192482', '3'),
    (14011, 203, 'Državni praznik', 'Državni praznik', NULL, NULL, NULL, NULL),
    (14012, 203, 'Verski praznik', 'Verski praznik', NULL, NULL, NULL, NULL);
INSERT IGNORE INTO hr_VrstaRada (pk_id, sifra, naziv, boja) VALUES
    (12133, 1, 'Redovan rad', -16744448), (12134, 2, 'Bolovanje', -65536), (12135, 3, 'Godišnji odmor', -16776961);
-- New Year's day 2026: a non-working day (617) of the state-holiday kind.
INSERT IGNORE INTO hr_KalendarNeradnihDana (pk_id, fk_preduzece, Godina, Datum, Fk_St_147, Opis) VALUES
    (14001, 1, 2026, '2026-01-01', 617, 'Nova godina');
INSERT IGNORE INTO hr_KalendarNeradnihDanaDetalji (pk_id, fk_KalendarNeradnihDana, Fk_St_203, Opis) VALUES
    (14001, 14001, 14011, 'Nova godina, prvi dan');
-- admin's quick menu: one icon (the activity-log viewer of the form catalogue).
INSERT INTO s_KorisnikAplBrziMeniDefault (Fk_KorisnikApl, DaLIDefault, DatumPoslednjePostavke)
SELECT 1, 0, '2026-01-02 08:00:00' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM s_KorisnikAplBrziMeniDefault WHERE Fk_KorisnikApl = 1);
INSERT INTO s_KorisnikAplBrziMeniStavka (Fk_KorisnikApl, ObjectName, Forma_ID, Forma_Namespace, Forma_Naziv, Icon_Text, Icon_location_X, Icon_location_Y, Icon_Image)
SELECT 1, 'bmiPregledLoga', 1, 'epKontroleNew', 'ZenlaRix_LogFilePreview', 'Pregled loga', 0, 0, NULL FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM s_KorisnikAplBrziMeniStavka WHERE Fk_KorisnikApl = 1);

-- ==== AltaZo price calculation (Kalkulacija): elements, tax-rate lookup, saved calculations ====
-- The calculation elements of a document kind: r_VrstaDokumentKalElement gets the entry rules and the
-- formula of each element (EpJava evaluates Formula / If_* as JScript over the elements' short names).
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Redni_Broj_KalEle SMALLINT NOT NULL DEFAULT 0;
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Duzina_Polja SMALLINT NOT NULL DEFAULT 15;
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Duzina_Decimala SMALLINT NOT NULL DEFAULT 2;
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Zaokruzenje_Na SMALLINT NOT NULL DEFAULT 2;
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Da_Li_Obavezno_Polje SMALLINT NOT NULL DEFAULT 0;
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Da_Li_Se_unosi SMALLINT NOT NULL DEFAULT 0;
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Default_Vrednost DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS If_Polje VARCHAR(50) NOT NULL DEFAULT '';
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS If_Operator VARCHAR(5) NOT NULL DEFAULT '';
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS If_Uslov VARCHAR(200) NOT NULL DEFAULT '';
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS If_Then VARCHAR(200) NOT NULL DEFAULT '';
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS If_Else VARCHAR(200) NOT NULL DEFAULT '';
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS Formula VARCHAR(500) NOT NULL DEFAULT '';
ALTER TABLE r_VrstaDokumentKalElement ADD COLUMN IF NOT EXISTS PROCENAT VARCHAR(1) NOT NULL DEFAULT '';

-- A saved calculation of an article (header) and the value of each element.
CREATE TABLE IF NOT EXISTS rt_Kalkulacija (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    sifra_preduzeca INT NOT NULL,
    fk_VrstaDokument INT NOT NULL,
    fk_artikal INT NOT NULL,
    datum DATETIME NOT NULL,
    kor_id INT NOT NULL
);
CREATE TABLE IF NOT EXISTS rt_KalkulacijaStavka (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk_Kalkulacija INT NOT NULL,
    Redni_Broj_KalEle SMALLINT NOT NULL,
    fk_st_43 INT NOT NULL,
    vrednost DECIMAL(18,4) NOT NULL
);

DELIMITER //
-- The elements of a document kind for one article, in the 28 columns UnosKalkulacije* read by position
-- (column 0 is not read). Vrednost is the article's last saved value, else the element's default; the
-- second table (the saved calculation and its date) comes only when there is one.
CREATE OR REPLACE PROCEDURE sp_VratiKalkulativneElemente(IN sifra_preduzeca INT, IN jezik_id INT, IN fk_VrstaDokument INT, IN fk_artikal INT)
BEGIN
    DECLARE kalk INT DEFAULT (SELECT MAX(pk_id) FROM rt_Kalkulacija k WHERE k.sifra_preduzeca = sifra_preduzeca
        AND k.fk_VrstaDokument = fk_VrstaDokument AND k.fk_artikal = fk_artikal);
    SELECT e.pk_id AS Red, e.pk_id AS Id, e.fk_VrstaDokument AS Fk_VrstaDokumentSet, e.Redni_Broj_KalEle, e.fk_st_43 AS Fk_St_43,
           IFNULL(ss.Opis_stavke, '') AS NazivFk_St_43, e.Da_Li_Se_Prikazuje, e.Duzina_Polja, e.Duzina_Decimala, e.Zaokruzenje_Na,
           e.Da_Li_Obavezno_Polje, e.Da_Li_Se_unosi, e.Default_Vrednost, '' AS Procedura_Def_Vred, '' AS Procedura_Vraca_Vrednost,
           '' AS Procedura_Browse, e.If_Polje, e.If_Operator, e.If_Uslov, e.If_Then, e.If_Else, e.Formula,
           IFNULL(ss.Naziv_stavke, '') AS SkrNazivFk_St_43,
           IFNULL((SELECT s.vrednost FROM rt_KalkulacijaStavka s WHERE s.fk_Kalkulacija = kalk AND s.Redni_Broj_KalEle = e.Redni_Broj_KalEle),
                  e.Default_Vrednost) AS Vrednost,
           e.PROCENAT, 0 AS DaliMozeNegativno, 0 AS OpsegOd, 0 AS OpsegDo
    FROM r_VrstaDokumentKalElement e LEFT JOIN s_StaticneStavke ss ON ss.pk_id = e.fk_st_43
    WHERE e.fk_VrstaDokument = fk_VrstaDokument
    ORDER BY e.Redni_Broj_KalEle;
    IF kalk IS NOT NULL THEN
        SELECT pk_id AS FkSlogaKalkulacije, datum AS DatumSlogaKalkulacije FROM rt_Kalkulacija WHERE pk_id = kalk;
    END IF;
END //

-- Saves a calculation's header; the elements follow through sp_SacuvajKalkulacijaStavka.
CREATE OR REPLACE PROCEDURE sp_SacuvajKalkulaciju(IN sifra_preduzeca INT, IN fk_VrstaDokument INT, IN fk_artikal INT,
    IN datum DATETIME, IN kor_id INT, OUT Pk_Id INT)
BEGIN
    INSERT INTO rt_Kalkulacija (sifra_preduzeca, fk_VrstaDokument, fk_artikal, datum, kor_id)
    VALUES (sifra_preduzeca, fk_VrstaDokument, fk_artikal, datum, kor_id);
    SET Pk_Id = LAST_INSERT_ID();
END //

CREATE OR REPLACE PROCEDURE sp_SacuvajKalkulacijaStavka(IN fk_Kalkulacija INT, IN Redni_Broj_KalEle SMALLINT, IN fk_st_43 INT, IN vrednost DECIMAL(18,4))
BEGIN
    INSERT INTO rt_KalkulacijaStavka (fk_Kalkulacija, Redni_Broj_KalEle, fk_st_43, vrednost)
    VALUES (fk_Kalkulacija, Redni_Broj_KalEle, fk_st_43, vrednost);
END //

-- Tax rate by code (PoljeKonsult): the rate valid on the date and the rate recalculated on a price with tax.
CREATE OR REPLACE PROCEDURE sp_VratiPoreskaStopa(IN sifra_preduzeca INT, IN jezik_id INT, IN sifra INT, IN fk_st_20 INT, IN datum DATETIME)
BEGIN
    SELECT ps.pk_id AS sifra, CONCAT('Stopa ', ps.poreska_stopa, '%') AS Naziv, ps.poreska_stopa,
           CAST(ROUND(ps.poreska_stopa * 100 / (100 + ps.poreska_stopa), 4) AS DECIMAL(18,4)) AS preracunata_stopa
    FROM m_PoreskaStopa ps WHERE ps.pk_id = sifra AND ps.Datum_Vaznosti_OD <= datum;
END //
DELIMITER ;

-- Seed: document kind 1200 with the elements of a retail calculation (ids from 1200 up; their names are static
-- items of a table of their own, 1200, so the shared table 43 keeps its seeded count).
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (1201, 1200, 'NC', 'Nabavna cena'), (1202, 1200, 'RUC', 'Razlika u ceni %'), (1203, 1200, 'VPC', 'VP cena'),
    (1204, 1200, 'TB', 'Tarifni broj'), (1205, 1200, 'PS', 'Poreska stopa'), (1206, 1200, 'PPS', 'Preracunata stopa'),
    (1207, 1200, 'MPC', 'MP cena'), (1208, 1200, 'KOR', 'Zaokruzenje MP cene');
INSERT IGNORE INTO r_VrstaDokumentKalElement (pk_id, fk_VrstaDokument, fk_st_43, Da_Li_Se_Prikazuje, Redni_Broj_KalEle,
    Da_Li_Obavezno_Polje, Da_Li_Se_unosi, Default_Vrednost, If_Polje, If_Operator, If_Uslov, If_Then, If_Else, Formula, PROCENAT) VALUES
    (1201, 1200, 1201, 1, 1, 1, 1, 0, '', '', '', '', '', '', ''),
    (1202, 1200, 1202, 1, 2, 0, 1, 0, '', '', '', '', '', '', '%'),
    (1203, 1200, 1203, 1, 3, 0, 0, 0, '', '', '', '', '', 'NC * (1 + RUC / 100)', ''),
    (1204, 1200, 1204, 1, 4, 1, 1, 1, '', '', '', '', '', '', 'T'),
    (1205, 1200, 1205, 1, 5, 0, 0, 20, '', '', '', '', '', '', '%'),
    (1206, 1200, 1206, 1, 6, 0, 0, 16.67, '', '', '', '', '', '', '%'),
    (1207, 1200, 1207, 1, 8, 0, 0, 0, '', '', '', '', '', 'VPC * (1 + PS / 100) + KOR', ''),
    (1208, 1200, 1208, 0, 7, 0, 0, 0, 'VPC', '>', '100', '0.5', '0', '', '');

-- ==== 003 Misc (default screen parameters, stock-take block, discount policy, print models, currency) ====
-- Saved default values of a form's screen per business year (sp_VratiFormaUserInterfaceDefaultParametri):
-- one row per form and year, a column per value the form's reader (DefaultUserInterface_<form>) takes.
CREATE TABLE IF NOT EXISTS s_FormaUserInterfaceDefaultParametri (
    FormaID INT NOT NULL,
    Godina INT NOT NULL,
    komisioniranjeDatumOd DATETIME NULL, komisioniranjeDatumDo DATETIME NULL,
    komisioniranjeDefOJ SMALLINT NULL, statusKomisioniranja INT NULL,
    pregledNalogaDatumOd DATETIME NULL, pregledNalogaDatumDo DATETIME NULL, pregledNalogaDefOJ SMALLINT NULL,
    modelStampeLaser VARCHAR(100) NULL, koristimServisZaStampuNaloga SMALLINT NULL, brojKopijaNalogaKomisioniranje INT NULL,
    fakturisanjeTrebovanjaDatumOd DATETIME NULL, fakturisanjeTrebovanjaDatumDo DATETIME NULL,
    fakturisanjeTrebovanjaStatusDokumenta INT NULL,
    fakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni VARCHAR(128) NULL,
    fakturisanjeTrebovanjaSpSetStatusFakturisanPONeaktivni VARCHAR(128) NULL,
    FrmStampaZavisnaDokumentaMms2_IzborPrintera SMALLINT NULL,
    PRIMARY KEY (FormaID, Godina)
);

-- Planned stock-takes of org units: documents of the kinds in configuration item 6348 may not be made
-- for the unit on the stock-take day.
CREATE TABLE IF NOT EXISTS m_OrgJedinicaPlanPopisa (
    Pk_Id INT NOT NULL PRIMARY KEY,
    Fk_OrgJedinica INT NOT NULL,
    DatumPopisa DATE NOT NULL,
    Neaktivnost SMALLINT NOT NULL DEFAULT 0
);

-- Print models of a form (RptmodelFormaFactory): the list name and the report template.
CREATE TABLE IF NOT EXISTS s_ModelStampeForma (
    Pk_Id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    NazivForme VARCHAR(100) NOT NULL,
    NazivLista VARCHAR(100) NOT NULL,
    NazivRpt VARCHAR(100) NOT NULL,
    Neaktivnost SMALLINT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS s_Valuta (
    pk_id INT NOT NULL PRIMARY KEY,
    SifraAlfa VARCHAR(3) NOT NULL,
    Naziv VARCHAR(50) NOT NULL
);

-- Exchange rates by currency and date.
CREATE TABLE IF NOT EXISTS s_KursnaLista (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    VrstaKursneListe INT NOT NULL DEFAULT 0,
    Fk_Valuta INT NOT NULL,
    Datum DATE NOT NULL,
    KupovniKurs DECIMAL(18,6) NOT NULL,
    SrednjiKurs DECIMAL(18,6) NOT NULL,
    ProdajniKurs DECIMAL(18,6) NOT NULL
);

ALTER TABLE s_PreduzeceParam ADD COLUMN IF NOT EXISTS Fk_DefValuta INT NULL;

DELIMITER //

CREATE OR REPLACE PROCEDURE sp_VratiFormaUserInterfaceDefaultParametri(IN kojaFormaID INT, IN AktivnaGodina INT)
BEGIN
    SELECT * FROM s_FormaUserInterfaceDefaultParametri WHERE FormaID = kojaFormaID AND Godina = AktivnaGodina;
END//

-- The document kinds of a configuration item (parametar1 = s_VrstaDokument.pk_id).
CREATE OR REPLACE PROCEDURE sp_VratiStaticneStavkeKonfiguracija_NazivDokumenta(IN sifra_preduzeca INT, IN fk_StaticnaStavka INT, IN jezik_id INT)
BEGIN
    SELECT k.pk_id AS id, k.parametar1 AS Parametar1, v.naziv AS Naziv_dokumenta
    FROM s_StaticneStavkeKonfiguracija k
    JOIN s_VrstaDokument v ON v.pk_id = CAST(k.parametar1 AS INT)
    JOIN s_Preduzece p ON p.pk_id = v.fk_preduzece AND p.sifra = sifra_preduzeca
    WHERE k.fk_staticneStavke = fk_StaticnaStavka AND k.neaktivnost = 0
    ORDER BY k.pk_id;
END//

-- Is a document of kind Fk_VrstaDokument for org unit fk_id_fk_st_28_2 on Datum blocked by a planned
-- stock-take? tipGreske 0: an error with the reason; 1: RETURN_VALUE 1 and the blocking plans as a table.
CREATE OR REPLACE PROCEDURE sp_VratiOrgJedinicaPlanPopisaProvera(OUT RETURN_VALUE INT, IN jezik_id INT, IN Fk_VrstaDokument INT,
    IN fk_id_fk_st_28_2 INT, IN Datum VARCHAR(30), IN tipGreske INT)
BEGIN
    DECLARE poruka VARCHAR(500) DEFAULT NULL;
    SET RETURN_VALUE = 0;
    IF EXISTS (SELECT 1 FROM s_StaticneStavkeKonfiguracija k WHERE k.fk_staticneStavke = 6348 AND k.neaktivnost = 0
               AND k.parametar1 = CAST(Fk_VrstaDokument AS CHAR)) THEN
        SELECT CONCAT('Za organizacionu jedinicu ', o.sifra, ' - ', IFNULL(u.naziv, ''), ' planiran je popis ',
                      DATE_FORMAT(pp.DatumPopisa, '%d.%m.%Y'), '. Dokument ', v.naziv, ' nije dozvoljen.')
          INTO poruka
          FROM m_OrgJedinicaPlanPopisa pp
          JOIN m_OrgJedinica o ON o.pk_id = pp.Fk_OrgJedinica
          LEFT JOIN m_OrgJedinica_u u ON u.fk_orgJed = o.pk_id AND u.jezik_id = jezik_id
          JOIN s_VrstaDokument v ON v.pk_id = Fk_VrstaDokument
         WHERE pp.Fk_OrgJedinica = fk_id_fk_st_28_2 AND pp.Neaktivnost = 0 AND pp.DatumPopisa = CAST(LEFT(Datum, 10) AS DATE)
         LIMIT 1;
    END IF;
    IF tipGreske = 0 THEN
        IF poruka IS NOT NULL THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = poruka;
        END IF;
    ELSE
        IF poruka IS NOT NULL THEN
            SET RETURN_VALUE = 1;
        END IF;
        SELECT pp.Pk_Id, pp.Fk_OrgJedinica, pp.DatumPopisa, poruka AS Poruka
          FROM m_OrgJedinicaPlanPopisa pp
         WHERE poruka IS NOT NULL AND pp.Fk_OrgJedinica = fk_id_fk_st_28_2 AND pp.Neaktivnost = 0
           AND pp.DatumPopisa = CAST(LEFT(Datum, 10) AS DATE);
    END IF;
END//

-- The rows of a configuration item that name records of a table (parametar1 = the record's pk_id):
-- for m_orgjedinica the units' id and code.
CREATE OR REPLACE PROCEDURE sp_VratiStaticnaStavkaKonfiguracijaPodatak(IN Sifra_Preduzeca INT, IN jezik_id INT, IN fk_st INT, IN tabela VARCHAR(128))
BEGIN
    IF LOWER(tabela) = 'm_orgjedinica' THEN
        SELECT o.pk_id AS id, o.sifra AS Sifra, u.naziv AS Naziv
          FROM s_StaticneStavkeKonfiguracija k
          JOIN m_OrgJedinica o ON o.pk_id = CAST(k.parametar1 AS INT)
          JOIN s_Preduzece p ON p.pk_id = o.fk_preduzece AND p.sifra = Sifra_Preduzeca
          LEFT JOIN m_OrgJedinica_u u ON u.fk_orgJed = o.pk_id AND u.jezik_id = jezik_id
         WHERE k.fk_staticneStavke = fk_st AND k.neaktivnost = 0;
    ELSE
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Nepoznata tabela konfiguracije';
    END IF;
END//

-- sort 1: by Pk_Id (else by the list name); order 1: ascending (else descending).
CREATE OR REPLACE PROCEDURE sp_VratiModeliStampeForma(IN sifra_preduzeca INT, IN jezik_id INT, IN NazivForme VARCHAR(100), IN sort INT, IN `order` INT)
BEGIN
    SELECT m.Pk_Id, m.NazivLista, m.NazivRpt
      FROM s_ModelStampeForma m
      JOIN s_Preduzece p ON p.pk_id = m.fk_preduzece AND p.sifra = sifra_preduzeca
     WHERE m.NazivForme = NazivForme AND m.Neaktivnost = 0
     ORDER BY CASE WHEN `order` = 1 THEN CASE WHEN sort = 1 THEN LPAD(m.Pk_Id, 10, '0') ELSE m.NazivLista END END ASC,
              CASE WHEN `order` <> 1 THEN CASE WHEN sort = 1 THEN LPAD(m.Pk_Id, 10, '0') ELSE m.NazivLista END END DESC;
END//

-- The company's parameters with its default currency (the paging arguments are not needed for one company).
CREATE OR REPLACE PROCEDURE sp_PagePreduzeceParam(IN sifra_preduzeca INT, IN jezik_id INT, IN id INT, IN naziv VARCHAR(200),
    IN smer VARCHAR(1), IN broj INT, IN Fk_Preduzece INT)
BEGIN
    SELECT pp.pk_id, pp.fk_preduzece, pp.Fk_DefValuta, v.SifraAlfa AS SifraAlfaValuta, v.Naziv AS NazivValuta
      FROM s_PreduzeceParam pp
      JOIN s_Preduzece p ON p.pk_id = pp.fk_preduzece AND p.sifra = sifra_preduzeca
      LEFT JOIN s_Valuta v ON v.pk_id = pp.Fk_DefValuta
     WHERE pp.fk_preduzece = Fk_Preduzece;
END//

-- The last rate of the currency (its code or id) up to Datum; KOJI_KURS K buying, P selling, else middle.
CREATE OR REPLACE PROCEDURE sp_VratiKursValute(IN sifra_preduzeca INT, IN VrstakursneListe INT, IN Fk_valuta VARCHAR(10),
    IN Datum VARCHAR(30), IN KOJI_KURS VARCHAR(10))
BEGIN
    SELECT CASE UPPER(LEFT(KOJI_KURS, 1)) WHEN 'K' THEN k.KupovniKurs WHEN 'P' THEN k.ProdajniKurs ELSE k.SrednjiKurs END AS Kurs,
           k.Datum
      FROM s_KursnaLista k
      JOIN s_Valuta v ON v.pk_id = k.Fk_Valuta
      JOIN s_Preduzece p ON p.pk_id = k.fk_preduzece AND p.sifra = sifra_preduzeca
     WHERE (v.SifraAlfa = Fk_valuta OR CAST(v.pk_id AS CHAR) = Fk_valuta) AND k.VrstaKursneListe = VrstakursneListe
       AND k.Datum <= CAST(LEFT(Datum, 10) AS DATE)
     ORDER BY k.Datum DESC
     LIMIT 1;
END//

DELIMITER ;

INSERT IGNORE INTO s_FormaUserInterfaceDefaultParametri (FormaID, Godina, komisioniranjeDatumOd, komisioniranjeDatumDo,
    komisioniranjeDefOJ, statusKomisioniranja) VALUES (1760, 2026, '2026-03-01', '2026-03-31', 1, 2433);
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (3140, 50, 'RabatnaPolitikaOrgJedinice', 'Org. jedinice sa rabatnom politikom trebovanja'),
    (5495, 50, 'KontrolaMestoIsporukeUnos', 'Kontrola unosa mesta isporuke'),
    (6348, 50, 'PlaniraniPopisVrsteDokumenta', 'Vrste dokumenata zabranjene na dan planiranog popisa');
INSERT IGNORE INTO s_StaticneStavkeKonfiguracija (pk_id, fk_staticneStavke, parametar1) VALUES
    (13001, 3140, '2'), (13002, 5495, '1'), (13003, 6348, '1');
INSERT IGNORE INTO m_OrgJedinicaPlanPopisa (Pk_Id, Fk_OrgJedinica, DatumPopisa) VALUES (13001, 2, '2026-06-30');
INSERT IGNORE INTO s_ModelStampeForma (Pk_Id, fk_preduzece, NazivForme, NazivLista, NazivRpt) VALUES
    (13001, 1, 'frmKomisioniranje', 'Otpremnica', 'rOtpremnica'), (13002, 1, 'frmKomisioniranje', 'Nalog za komisioniranje', 'rNalogKomisioniranje');
INSERT IGNORE INTO s_Valuta (pk_id, SifraAlfa, Naziv) VALUES (941, 'RSD', 'Srpski dinar'), (978, 'EUR', 'Evro');
UPDATE s_PreduzeceParam SET Fk_DefValuta = 941 WHERE fk_preduzece = 1 AND Fk_DefValuta IS NULL;
INSERT IGNORE INTO s_KursnaLista (pk_id, fk_preduzece, Fk_Valuta, Datum, KupovniKurs, SrednjiKurs, ProdajniKurs) VALUES
    (13001, 1, 978, '2026-01-01', 116.8, 117.15, 117.5), (13002, 1, 978, '2026-06-01', 116.9, 117.2, 117.55);

-- ==== 003 Misc (contracts: invoice to lease-contract link, invoiced services; POPDV analytic lines) ====
-- Invoices linked to a lease contract (UgovorEvidencija.InsertFakturaUgovorZakupacVeza).
CREATE TABLE IF NOT EXISTS fa_FakturaUgovorZakupacVeza (
    Pk_Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Fk_Faktura BIGINT NOT NULL,
    Fk_FakturaUgovorZakupac INT NOT NULL,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Service lines of an invoice (UgovorEvidencijaUsluge.InsertUsluga).
CREATE TABLE IF NOT EXISTS fa_FakturisanjeUsluge (
    Pk_Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Fk_Faktura BIGINT NOT NULL,
    Fk_Usluga INT NOT NULL,
    Kolicina DECIMAL(18,4) NOT NULL,
    CenaBezPDV DECIMAL(18,4) NOT NULL,
    StopaPDV DECIMAL(9,2) NOT NULL,
    PDV DECIMAL(18,4) NOT NULL,
    CenaSaPDV DECIMAL(18,4) NOT NULL,
    Opis VARCHAR(500) NULL,
    FkSt138 INT NOT NULL,
    CenaSaPDVCenovnik DECIMAL(18,4) NOT NULL,
    PravoOdbitkaPredhodnogPDV SMALLINT NOT NULL DEFAULT 0,
    fk_st_248 INT NOT NULL DEFAULT 0,
    K_Ins INT NOT NULL,
    D_Ins DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- POPDV analytic lines and the document each one comes from (FK_ST_645: its kind).
CREATE TABLE IF NOT EXISTS popdv_Analitika (
    Pk_Id BIGINT NOT NULL PRIMARY KEY,
    FK_ST_645 INT NOT NULL,
    Fk_st_28_1 INT NULL, Fk_Id_fk_st_28_1 INT NULL, FK_ST_42 INT NULL, Fk_VrstaDokument INT NULL, Broj_Dokumenta BIGINT NULL,
    Fk_St_217 INT NULL, BrojFakture BIGINT NULL,
    Fk_Dokument BIGINT NULL
);

DELIMITER //

CREATE OR REPLACE PROCEDURE sp_InsertFakturaUgovorZakupacVeza(IN Fk_Faktura BIGINT, IN Fk_FakturaUgovorZakupac INT)
BEGIN
    IF EXISTS (SELECT 1 FROM fa_FakturaUgovorZakupacVeza v WHERE v.Fk_Faktura = Fk_Faktura) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Faktura je već vezana za ugovor';
    END IF;
    INSERT INTO fa_FakturaUgovorZakupacVeza (Fk_Faktura, Fk_FakturaUgovorZakupac) VALUES (Fk_Faktura, Fk_FakturaUgovorZakupac);
END//

-- RETURN_VALUE 0: the line is written; otherwise the id of the message why not (13001: unknown service code).
CREATE OR REPLACE PROCEDURE sp_InsertFakturisanjeUsluge(OUT RETURN_VALUE INT, IN Sifra_Preduzeca INT, IN kor_id INT, IN jezik_id INT,
    IN Fk_Faktura BIGINT, IN Sifra_Usluga BIGINT, IN Kolicina DECIMAL(18,4), IN CenaBezPDV DECIMAL(18,4), IN StopaPDV DECIMAL(9,2),
    IN PDV DECIMAL(18,4), IN CenaSaPDV DECIMAL(18,4), IN Opis VARCHAR(500), IN FkSt138 INT, IN CenaSaPDVCenovnik DECIMAL(18,4),
    IN PravoOdbitkaPredhodnogPDV SMALLINT, IN fk_st_248 INT, IN params VARCHAR(4000))
BEGIN
    DECLARE usluga INT DEFAULT NULL;
    SELECT a.pk_id INTO usluga FROM m_Artikal a WHERE a.sifra = Sifra_Usluga LIMIT 1;
    IF usluga IS NULL THEN
        SET RETURN_VALUE = 13001;
    ELSE
        INSERT INTO fa_FakturisanjeUsluge (Fk_Faktura, Fk_Usluga, Kolicina, CenaBezPDV, StopaPDV, PDV, CenaSaPDV, Opis, FkSt138,
            CenaSaPDVCenovnik, PravoOdbitkaPredhodnogPDV, fk_st_248, K_Ins)
        VALUES (Fk_Faktura, usluga, Kolicina, CenaBezPDV, StopaPDV, PDV, CenaSaPDV, Opis, FkSt138,
            CenaSaPDVCenovnik, PravoOdbitkaPredhodnogPDV, fk_st_248, kor_id);
        SET RETURN_VALUE = 0;
    END IF;
END//

-- The source document of a POPDV analytic line: goods (6451, 6452) its five keys, invoicing (6453, 6454) the
-- invoice kind and number, otherwise the id of the document.
CREATE OR REPLACE PROCEDURE sp_VratiPOPDV_Analitika_parametar(IN FK_ID BIGINT, IN FK_ST_645 INT)
BEGIN
    IF FK_ST_645 IN (6451, 6452) THEN
        SELECT a.Fk_st_28_1, a.Fk_Id_fk_st_28_1, a.FK_ST_42, a.Fk_VrstaDokument, a.Broj_Dokumenta FROM popdv_Analitika a WHERE a.Pk_Id = FK_ID;
    ELSEIF FK_ST_645 IN (6453, 6454) THEN
        SELECT a.Fk_St_217, a.BrojFakture FROM popdv_Analitika a WHERE a.Pk_Id = FK_ID;
    ELSE
        SELECT a.Fk_Dokument FROM popdv_Analitika a WHERE a.Pk_Id = FK_ID;
    END IF;
END//

DELIMITER ;

-- ==== 003 Misc (promotional campaigns for the campaign picker EpAkcijskeAktivnostiKontrola) ====
CREATE TABLE IF NOT EXISTS m_AkcijskaAktivnost (
    pk_id INT NOT NULL PRIMARY KEY,
    fk_preduzece INT NOT NULL,
    fk_PoslovnaGodina INT NOT NULL,      -- s_PreduzeceGodina.pk_id
    Broj INT NOT NULL,
    Datum_od DATE NOT NULL,
    Datum_do DATE NOT NULL,
    Naziv VARCHAR(200) NULL,
    s_neaktivan SMALLINT NOT NULL DEFAULT 0
);

DELIMITER //

CREATE OR REPLACE PROCEDURE sp_VratiPoslovneGodineUSistemu(IN sifra_preduzeca INT)
BEGIN
    SELECT g.pk_id AS id, g.poslovna_Godina AS Godina
      FROM s_PreduzeceGodina g JOIN s_Preduzece p ON p.pk_id = g.fk_preduzece AND p.sifra = sifra_preduzeca
     ORDER BY g.poslovna_Godina;
END//

-- The year's campaigns that overlap the period (a missing bound does not limit).
CREATE OR REPLACE PROCEDURE sp_VratiAktivnostiUPeriodu(IN sifra_preduzeca INT, IN fk_PoslovnaGodina INT, IN datum_od DATETIME, IN datum_do DATETIME)
BEGIN
    SELECT a.pk_id AS id, a.Broj, a.Datum_od, a.Datum_do, a.Naziv
      FROM m_AkcijskaAktivnost a JOIN s_Preduzece p ON p.pk_id = a.fk_preduzece AND p.sifra = sifra_preduzeca
     WHERE a.fk_PoslovnaGodina = fk_PoslovnaGodina AND a.s_neaktivan = 0
       AND (datum_do IS NULL OR a.Datum_od <= datum_do) AND (datum_od IS NULL OR a.Datum_do >= datum_od)
     ORDER BY a.Broj;
END//

-- "Table function": the campaign by id; column 1 its number, column 2 its business year.
CREATE OR REPLACE PROCEDURE fn_GetAkcijskaAktivnostPodaci(IN sifra_preduzeca INT, IN fk_Aktivnost INT)
BEGIN
    SELECT a.pk_id AS id, a.Broj, g.poslovna_Godina AS Godina, a.fk_PoslovnaGodina
      FROM m_AkcijskaAktivnost a
      JOIN s_Preduzece p ON p.pk_id = a.fk_preduzece AND p.sifra = sifra_preduzeca
      JOIN s_PreduzeceGodina g ON g.pk_id = a.fk_PoslovnaGodina
     WHERE a.pk_id = fk_Aktivnost;
END//

DELIMITER ;

INSERT IGNORE INTO m_AkcijskaAktivnost (pk_id, fk_preduzece, fk_PoslovnaGodina, Broj, Datum_od, Datum_do, Naziv) VALUES
    (13001, 1, 1, 1, '2026-02-01', '2026-02-28', 'Zimska akcija'), (13002, 1, 1, 2, '2026-05-01', '2026-05-31', 'Prolećna akcija'),
    (13003, 1, 3, 1, '2025-11-01', '2025-11-30', 'Jesenja akcija 2025');

-- ==== kontrole: items of a static table for EpComboStSt (EpStStCollection / DajStaticneStavke) ====
-- Static table 195 (kinds of the filter's code lists, EpFilter's cboStSt195*).
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (1061, 195, 'Artikal', 'Šifra artikla'), (1062, 195, 'PoslovniPartner', 'Šifra poslovnog partnera'),
    (1063, 195, 'RobnaGrupa', 'Šifra robne grupe');

-- ==== 003 Misc (requisition checker's name; document-kind settings sp_PageVrstaDokument1; place of supply) ====
-- A document's second part (rt_Dokument_2 here is also the header other jobs use): the document it belongs to
-- (rt_Dokument), its stock holder (kind Fk_St_28_1, 139 = org unit, and id) and its linked document.
ALTER TABLE rt_Dokument_2 ADD COLUMN IF NOT EXISTS Fk_Dokument BIGINT NULL, ADD COLUMN IF NOT EXISTS Fk_St_28_1 INT NULL,
    ADD COLUMN IF NOT EXISTS Fk_Id_Fk_St_28_1 INT NULL, ADD COLUMN IF NOT EXISTS Fk_Veza_Dok1 BIGINT NULL;
CREATE TABLE IF NOT EXISTS rt_Dokument (
    Pk_Id BIGINT NOT NULL PRIMARY KEY,
    Fk_VrstaDokument INT NOT NULL,
    Datum_Dokumenta DATETIME NULL
);
-- The configuration items (Fk_St_176) of a set of document kinds.
CREATE TABLE IF NOT EXISTS r_VrstaDokumentSetKonfiguracija (
    Pk_Id INT NOT NULL PRIMARY KEY,
    Fk_VrstaDokumentSet INT NOT NULL,
    Fk_St_176 INT NOT NULL,
    Neaktivnost SMALLINT NOT NULL DEFAULT 0
);
-- A document's statuses (static table Fk_Stat_tab, item Fk_Stat_stavka), set by user K_Upd.
CREATE TABLE IF NOT EXISTS rt_DokumentStatTabelaLog (
    Pk_Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Fk_Dokument BIGINT NOT NULL,
    Fk_Stat_tab INT NOT NULL,
    Fk_Stat_stavka INT NOT NULL,
    Neaktivnost SMALLINT NOT NULL DEFAULT 0,
    K_Upd INT NOT NULL,
    D_Upd DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- Workers' names by language.
CREATE TABLE IF NOT EXISTS m_Radnik_u (
    Pk_Id INT NOT NULL PRIMARY KEY,
    Fk_Radnik INT NOT NULL,
    Jezik_Id INT NOT NULL,
    Ime VARCHAR(50) NULL,
    Prezime VARCHAR(50) NULL
);
INSERT IGNORE INTO m_Radnik_u (Pk_Id, Fk_Radnik, Jezik_Id, Ime, Prezime) VALUES (1, 1, 1, 'Petar', 'Petrović'), (2, 2, 1, 'Marko', 'Marković');
-- Requisition 13101 (kind 1, set item 2734) of org unit 2 (kind 139), picked by prodavac (document 13102 is its
-- picking document, status 445/2432); requisition 13103 belongs to a client (kind 138).
INSERT IGNORE INTO rt_Dokument (Pk_Id, Fk_VrstaDokument, Datum_Dokumenta) VALUES (13101, 1, '2026-03-02'), (13103, 1, '2026-03-02');
INSERT IGNORE INTO r_VrstaDokumentSetKonfiguracija (Pk_Id, Fk_VrstaDokumentSet, Fk_St_176) VALUES (13101, 1, 2734);
INSERT IGNORE INTO rt_Dokument_2 (pk_id, fk_preduzece, fk_poslovnaGodina, tip_dokumenta, fk_VrstaDokumenta, Broj_dokumenta, Datum_dokumenta,
    fk_orgJed, Fk_Dokument, Fk_St_28_1, Fk_Id_Fk_St_28_1, Fk_Veza_Dok1) VALUES
    (13101, 900, 1, 1, 1, 13101, '2026-03-02', 2, 13101, 139, 2, 13102), (13103, 900, 1, 1, 1, 13103, '2026-03-02', 2, 13103, 138, 2, 13102);
INSERT IGNORE INTO rt_DokumentStatTabelaLog (Pk_Id, Fk_Dokument, Fk_Stat_tab, Fk_Stat_stavka, K_Upd) VALUES (13101, 13102, 445, 2432, 2);
-- A document kind's settings (the columns VrstaDokumentPodaci reads).
ALTER TABLE s_VrstaDokument ADD COLUMN IF NOT EXISTS Fk_ST_42 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Skraceni_Naziv_Dokumenta VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS Dali_default SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS def_fk_st_28_1 INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS Def_Fk_Id_Nosioc_1 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Def_Fk_St_28_2 INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS Def_Fk_Id_Nosioc_2 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Kalkulativni_elementi VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS NosiocZaliha1_Prompt INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NosiocZaliha2_Prompt INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS Radnik1_Prompt INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Radnik2_Prompt INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS Radnik3_Prompt INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS BrojDostavnice_Prompt INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DatumDostavnice_Prompt INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS BrojIzjave_Prompt INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DatumIzjave_Prompt INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NalogProizvodnja_Prompt INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS NalogServis_Prompt INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Fk_Veza_dok1 INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS FK_Veza_dok2 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS ZnakPromene1 CHAR(1) NULL,
    ADD COLUMN IF NOT EXISTS SmerPromene1 CHAR(1) NULL, ADD COLUMN IF NOT EXISTS ZnakPromene2 CHAR(1) NULL, ADD COLUMN IF NOT EXISTS SmerPromene2 CHAR(1) NULL,
    ADD COLUMN IF NOT EXISTS fk_VrstaNaloga INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS unosi_komentar SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DatumValute_Prompt INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS UnosiSe SMALLINT NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS NikadAktivan SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS UnosRabata SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DaLiBrisemStavkeKodDeazuriranja SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS DaLiSeFakturiseKupcu SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DaLiZaProfakturu SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS DaLiUnosCena SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DaLiUticeNaLager SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS DaLiPrekucavamVP SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DaLiPrekucavamMP SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS DaLiDokumentProdaje SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DaLiDokumentNabavke SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Fk_DokumentPovracajaStorno INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS Fk_VrstaDokumentaTipObjekta INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS fk_st_22 INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS daliprekucavamporez SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS DaliUnosUValuti SMALLINT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS Da_Li_Veza_Nalog_Utovar SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS DatumCenaPovracajaPrompt INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS DaLiRucniUnosVezaDok SMALLINT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS DaLiUnosVrednosti INT NOT NULL DEFAULT 0;
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke) VALUES
    (139, 28, 'Organizaciona jedinica', 'Nosilac zaliha: organizaciona jedinica'), (13111, 42, 'Izlazni dokument', 'Robni izlaz');
-- VP: an outgoing sales document of the Centrala, stock out (-, I), reversed by VPS.
UPDATE s_VrstaDokument SET Fk_ST_42 = 13111, Skraceni_Naziv_Dokumenta = 'Otpremnica', Dali_default = 1, def_fk_st_28_1 = 139,
    Def_Fk_Id_Nosioc_1 = 1, Kalkulativni_elementi = 'NC;VP;MP', Radnik1_Prompt = 1, DatumValute_Prompt = 1, ZnakPromene1 = '-',
    SmerPromene1 = 'I', UnosRabata = 1, DaLiSeFakturiseKupcu = 1, DaLiUticeNaLager = 1, DaLiDokumentProdaje = 1,
    Fk_DokumentPovracajaStorno = 3, DaLiUnosVrednosti = 2 WHERE pk_id = 1;
-- The place of supply of the user's default org unit: Beograd.
UPDATE m_Naziv_U SET Naziv_Skr = 'BG' WHERE pk_id = 1 AND Naziv_Skr IS NULL;

DELIMITER //

-- A page of the company's document kinds: by id (0 = any) and class Fk_ST_42 (0 = any), names from
-- naziv_Dokumenta on, down (D) or up (G), at most broj rows (0 = all).
CREATE OR REPLACE PROCEDURE sp_PageVrstaDokument1(IN sifra_preduzeca INT, IN jezik_id INT, IN id INT, IN naziv_Dokumenta VARCHAR(200),
    IN smer CHAR(1), IN broj INT, IN Fk_ST_42 INT)
BEGIN
    DECLARE najvise INT DEFAULT IF(broj > 0, broj, 2147483647);
    SELECT v.pk_id AS Id, v.sifra AS Sifra_Dokumenta, v.Fk_ST_42, s42.Naziv_stavke AS Naziv_Fk_ST_42, v.sifra_alfa AS Sifra_Alfa,
           v.pk_id AS Fk_VrstaDokument, v.naziv AS Naziv_Dokumenta, v.Skraceni_Naziv_Dokumenta, jezik_id AS Jezik_id, v.Dali_default,
           v.def_fk_st_28_1, s28.Naziv_stavke AS naziv_def_fk_st_28_1, v.Def_Fk_Id_Nosioc_1, o1.sifra AS Sifra_Fk_Id_Nosioc_1,
           u1.naziv AS Naziv_Fk_Id_Nosioc_1, v.Def_Fk_St_28_2, v.Def_Fk_Id_Nosioc_2, o2.sifra AS Sifra_Fk_Id_Nosioc_2,
           u2.naziv AS Naziv_Fk_Id_Nosioc_2, v.Kalkulativni_elementi, v.NosiocZaliha1_Prompt, v.NosiocZaliha2_Prompt, v.Radnik1_Prompt,
           v.Radnik2_Prompt, v.Radnik3_Prompt, v.BrojDostavnice_Prompt, v.DatumDostavnice_Prompt, v.BrojIzjave_Prompt,
           v.DatumIzjave_Prompt, v.NalogProizvodnja_Prompt, v.NalogServis_Prompt, v.Fk_Veza_dok1, v.FK_Veza_dok2, v.ZnakPromene1,
           v.SmerPromene1, v.ZnakPromene2, v.SmerPromene2, v.fk_VrstaNaloga, v.unosi_komentar, v.DatumValute_Prompt, v.UnosiSe,
           v.NikadAktivan, v.UnosRabata, v.DaLiBrisemStavkeKodDeazuriranja, v.DaLiSeFakturiseKupcu, v.DaLiZaProfakturu,
           v.DaLiUnosCena, v.DaLiUticeNaLager, v.kontrolaZaliha AS DaLiKontrolaZaliha, v.DaLiPrekucavamVP, v.DaLiPrekucavamMP,
           v.DaLiDokumentProdaje, v.DaLiDokumentNabavke, v.Fk_DokumentPovracajaStorno, v.Fk_VrstaDokumentaTipObjekta, v.fk_st_22,
           v.daliprekucavamporez, v.DaliUnosUValuti, v.Da_Li_Veza_Nalog_Utovar, v.DatumCenaPovracajaPrompt, v.DaLiRucniUnosVezaDok,
           v.DaLiUnosVrednosti
      FROM s_VrstaDokument v JOIN s_Preduzece p ON p.pk_id = v.fk_preduzece AND p.sifra = sifra_preduzeca
      LEFT JOIN s_StaticneStavke s42 ON s42.pk_id = v.Fk_ST_42
      LEFT JOIN s_StaticneStavke s28 ON s28.pk_id = v.def_fk_st_28_1
      LEFT JOIN m_OrgJedinica o1 ON o1.pk_id = v.Def_Fk_Id_Nosioc_1
      LEFT JOIN m_OrgJedinica_u u1 ON u1.fk_orgJed = o1.pk_id AND u1.jezik_id = jezik_id
      LEFT JOIN m_OrgJedinica o2 ON o2.pk_id = v.Def_Fk_Id_Nosioc_2
      LEFT JOIN m_OrgJedinica_u u2 ON u2.fk_orgJed = o2.pk_id AND u2.jezik_id = jezik_id
     WHERE v.s_neaktivan = 0 AND (id = 0 OR v.pk_id = id) AND (Fk_ST_42 = 0 OR v.Fk_ST_42 = Fk_ST_42)
       AND (IFNULL(naziv_Dokumenta, '') = '' OR (smer = 'G' AND v.naziv <= naziv_Dokumenta) OR (smer <> 'G' AND v.naziv >= naziv_Dokumenta))
     ORDER BY CASE WHEN smer = 'G' THEN NULL ELSE v.naziv END, v.naziv DESC
     LIMIT najvise;
END//

-- The place (code, first column) of the user's default org unit in the company.
CREATE OR REPLACE PROCEDURE sp_VratiMestoDefaultOrgJedinice(IN sifra_preduzeca INT, IN kor_id INT, IN jezik_id INT)
BEGIN
    SELECT m.sifra, u.naziv FROM s_KorisnikPreduzece kp
      JOIN s_Preduzece p ON p.pk_id = kp.fk_preduzece AND p.sifra = sifra_preduzeca
      JOIN m_OrgJedinica o ON o.pk_id = kp.fk_orgJed
      JOIN m_Mesto m ON m.pk_id = o.fk_mesto
      LEFT JOIN m_Naziv_U u ON u.fk_ID = m.pk_id AND u.jezik_id = jezik_id
     WHERE kp.fk_KorisnikApl = kor_id AND kp.def = 1;
END//

-- The AltaZo lookup by code (SetujOpstePodatke) word for word, with places (m_mesto) added.
CREATE OR REPLACE PROCEDURE sp_VratiRSKips(IN Sifra_Preduzeca INT, IN jezik_id INT, IN Kor_Id INT, IN sifra_nvar VARCHAR(50),
    IN KojaTabela VARCHAR(100), IN FkStSt INT, IN Fk_St_195 INT)
BEGIN
    DECLARE s VARCHAR(50) DEFAULT TRIM(IFNULL(sifra_nvar, ''));
    IF KojaTabela = 'm_Partner' THEN
        SELECT p.pk_id, p.sifra, CAST(p.sifra AS CHAR), u.naziv, u.naziv_skr, p.Poreski_Broj
        FROM m_Partner p JOIN m_Partner_u u ON u.fk_Partner = p.pk_id AND u.jezik_id = jezik_id
        WHERE CAST(p.sifra AS CHAR) = s;
    ELSEIF KojaTabela = 'm_OrgJedinica' THEN
        SELECT o.pk_id, o.sifra, CAST(o.sifra AS CHAR), u.naziv, u.Naziv_Skr, CAST(pr.sifra AS CHAR)
        FROM m_OrgJedinica o JOIN m_OrgJedinica_u u ON u.fk_orgJed = o.pk_id AND u.jezik_id = jezik_id
        JOIN s_Preduzece pr ON pr.pk_id = o.fk_preduzece AND pr.sifra = Sifra_Preduzeca
        WHERE CAST(o.sifra AS CHAR) = s;
    ELSEIF KojaTabela = 'm_Artikal' THEN
        SELECT a.pk_id, a.sifra, a.Sifra_Alfa, u.naziv, u.naziv, a.Stara_Sifra
        FROM m_Artikal a JOIN m_Artikal_U u ON u.FK_Artikal = a.pk_id AND u.jezik_id = jezik_id
        WHERE CAST(a.sifra AS CHAR) = s OR a.Sifra_Alfa = s;
    ELSEIF KojaTabela = 'm_mesto' THEN
        SELECT m.pk_id, m.sifra, CAST(m.ptt_Broj AS CHAR), u.naziv, u.Naziv_Skr, CAST(m.fk_opstina AS CHAR)
        FROM m_Mesto m LEFT JOIN m_Naziv_U u ON u.fk_ID = m.pk_id AND u.jezik_id = jezik_id
        WHERE CAST(m.sifra AS CHAR) = s;
    ELSE
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Nepoznata tabela';
    END IF;
END//

DELIMITER ;

-- ==== tasks of a worker and deleting their documents (003 BibliotekaKlasa ListViewDodatniTaskovi) ====
-- Static tables: 420 task status (Parametar_Stavke its order), 421 module, 422, 423, 431 kind of document.
INSERT IGNORE INTO s_StaticneStavke (pk_id, fk_stat_tab, Naziv_stavke, Opis_stavke, Parametar_Stavke) VALUES
    (2244, 420, 'Otvoren', 'Task je otvoren', '1'), (2245, 420, 'U radu', 'Task je u radu', '2'),
    (2246, 420, 'Završen', 'Task je završen', '3'), (2249, 421, 'Maloprodaja', NULL, NULL),
    (2250, 421, 'Izveštaji', NULL, NULL), (2252, 422, 'Normalan prioritet', NULL, NULL),
    (2266, 423, 'Greška', NULL, NULL), (2332, 431, 'Slika', NULL, NULL), (2333, 431, 'PDF', NULL, NULL),
    (2334, 431, 'Excel', NULL, NULL), (2335, 431, 'Word', NULL, NULL);

-- The items (SifraStavke) a partner has in a kind of partner grouping (SifraVrsteGrupisanja).
CREATE TABLE IF NOT EXISTS m_PartnerStavkaGrupisanja (
    fk_Partner INT NOT NULL,
    SifraVrsteGrupisanja INT NOT NULL,
    SifraStavke INT NOT NULL,
    PRIMARY KEY (fk_Partner, SifraVrsteGrupisanja)
);
INSERT IGNORE INTO m_PartnerStavkaGrupisanja (fk_Partner, SifraVrsteGrupisanja, SifraStavke) VALUES (1, 17, 1), (3, 17, 2);

DELIMITER //

-- The tasks of a worker (Galromex_MM.Task) kept in tab @PTab (0: every tab); with a grouping kind only the
-- tasks of partners having one of the listed items (comma separated; empty: any item) of that grouping.
CREATE OR REPLACE PROCEDURE sp_VratiTaskoveRadnika(IN Fk_Radnik INT, IN Jezik_Id INT, IN SifraVrsteGrupisanjaPartnera INT,
    IN ListaStavkiGrupisanogPartnera VARCHAR(4000), IN PTab INT)
BEGIN
    SELECT t.pk_id AS Task_ID, t.Broj AS BROJ, t.Datum AS DATUM, t.Subject, t.Fk_Partner, p.sifra AS SifraPartnera,
           pu.naziv AS NazivPartnera, t.RealizovanOd, t.RealizovanDo, t.PlanOd, t.PlanDo, t.TestiratiOd, t.TestiratiDo,
           t.RealizacijaDani, t.RealizacijaVreme, t.PlanVreme, t.TestVreme,
           t.Fk_St_420 AS St420_ID, s420.Naziv_stavke AS Status, t.Fk_St_421 AS St421_ID, s421.Naziv_stavke AS Modul,
           t.Fk_St_422 AS St422_ID, t.Fk_St_423 AS St423_ID, t.Fk_St_553 AS St553_ID,
           CAST(LEFT(s420.Parametar_Stavke, 9) AS INT) AS StatusBroj,
           t.FK_PRIJAVA AS IdPrijava, t.Referenca, pr.Broj AS BrojPrijave,
           t.Fk_Tester AS IdTester, r.sifra AS SifraTester, r.ime AS ImeTester, r.prezime AS PrezimeTester
      FROM Galromex_MM.Task t
      LEFT JOIN m_Partner p ON p.pk_id = t.Fk_Partner
      LEFT JOIN m_Partner_u pu ON pu.fk_Partner = t.Fk_Partner AND pu.jezik_id = Jezik_Id
      LEFT JOIN s_StaticneStavke s420 ON s420.pk_id = t.Fk_St_420
      LEFT JOIN s_StaticneStavke s421 ON s421.pk_id = t.Fk_St_421
      LEFT JOIN Galromex_MM.Prijava pr ON pr.pk_id = t.FK_PRIJAVA
      LEFT JOIN m_Radnik r ON r.pk_id = t.Fk_Tester
     WHERE t.Fk_Radnik = Fk_Radnik AND (IFNULL(PTab, 0) = 0 OR t.P_TAB = PTab)
       AND (IFNULL(SifraVrsteGrupisanjaPartnera, 0) = 0 OR EXISTS (
            SELECT 1 FROM m_PartnerStavkaGrupisanja g
             WHERE g.fk_Partner = t.Fk_Partner AND g.SifraVrsteGrupisanja = SifraVrsteGrupisanjaPartnera
               AND (IFNULL(ListaStavkiGrupisanogPartnera, '') = ''
                    OR FIND_IN_SET(g.SifraStavke, REPLACE(ListaStavkiGrupisanogPartnera, ' ', '')) > 0)))
     ORDER BY t.Datum, t.Broj;
END//

-- Deletes one document of a task (@Pk_id_taskopis), or with @BrisiSve all documents of task @pk_id_Task.
CREATE OR REPLACE PROCEDURE sp_BrisiTask(IN sifra_preduzeca INT, IN Kor_ID INT, IN pk_id_Task INT, IN Pk_id_taskopis INT, IN BrisiSve BIT)
BEGIN
    DELETE FROM Galromex_MM.PrijavaTaskDokument
     WHERE PrijavaTaskDokument.sifra_preduzeca = sifra_preduzeca
       AND IF(BrisiSve = 1, PrijavaTaskDokument.Fk_Task = pk_id_Task, PrijavaTaskDokument.pk_id = Pk_id_taskopis);
END//

-- Deletes one document of a case (@Pk_id_PrijavaDodatak), or with @BrisiSve all documents of case @pk_id_Prijava.
CREATE OR REPLACE PROCEDURE sp_BrisiPrijave(IN sifra_preduzeca INT, IN Kor_ID INT, IN pk_id_Prijava INT, IN Pk_id_PrijavaDodatak INT, IN BrisiSve BIT)
BEGIN
    DELETE FROM Galromex_MM.PrijavaTaskDokument
     WHERE PrijavaTaskDokument.sifra_preduzeca = sifra_preduzeca
       AND IF(BrisiSve = 1, PrijavaTaskDokument.FK_PRIJAVA = pk_id_Prijava, PrijavaTaskDokument.pk_id = Pk_id_PrijavaDodatak);
END//

DELIMITER ;
