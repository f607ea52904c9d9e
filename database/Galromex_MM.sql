-- Galromex_MM: the product's database of cases (prijave) and tasks with their attached documents, in
-- MariaDB's dialect, for the SQL Server stand-in (stubs/SqlServer). Loaded by stubs/SqlServer/start.sh.
CREATE DATABASE IF NOT EXISTS Galromex_MM CHARACTER SET utf8mb4;
USE Galromex_MM;

-- ==== Excel documents of cases and tasks (003 Util/EpExcelClient) ====
-- A document kept with a case (FK_PRIJAVA) or a task (Fk_Task); Fk_St_431 is its type (2334 Excel, 2335 Word).
CREATE TABLE IF NOT EXISTS PrijavaTaskDokument (
    pk_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    sifra_preduzeca INT NOT NULL,
    FK_PRIJAVA INT NULL,
    Fk_Task INT NULL,
    Datum DATETIME NOT NULL,
    opis VARCHAR(250) NOT NULL,
    Fk_St_431 INT NOT NULL,
    Dokument LONGBLOB NOT NULL,
    Kor_Id INT NOT NULL,
    VremeIzmene DATETIME NOT NULL
);

DELIMITER //

-- Stores a case's or task's document: a new row without @Pk_Id, else the row @Pk_Id gets the new content.
CREATE OR REPLACE PROCEDURE InsertPrijavaTaskDokument(IN sifra_preduzeca INT, IN FK_PRIJAVA INT, IN Fk_Task INT,
    IN Datum DATETIME, IN opis VARCHAR(250), IN Fk_St_431 INT, IN Dokument LONGBLOB, IN Kor_Id INT, IN Pk_Id INT)
BEGIN
    IF IFNULL(Pk_Id, 0) = 0 THEN
        INSERT INTO PrijavaTaskDokument (sifra_preduzeca, FK_PRIJAVA, Fk_Task, Datum, opis, Fk_St_431, Dokument, Kor_Id, VremeIzmene)
        VALUES (sifra_preduzeca, FK_PRIJAVA, Fk_Task, Datum, opis, Fk_St_431, Dokument, Kor_Id, NOW());
    ELSE
        UPDATE PrijavaTaskDokument d
        SET d.Datum = Datum, d.opis = opis, d.Fk_St_431 = Fk_St_431, d.Dokument = Dokument, d.Kor_Id = Kor_Id, d.VremeIzmene = NOW()
        WHERE d.pk_id = Pk_Id AND d.sifra_preduzeca = sifra_preduzeca;
    END IF;
END//

DELIMITER ;

-- ==== tasks of workers and their documents (003 BibliotekaKlasa ListViewDodatniTaskovi) ====
-- A case (prijava) reported by a partner; its tasks are worked on by workers (Galromex.m_Radnik).
CREATE TABLE IF NOT EXISTS Prijava (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra_preduzeca INT NOT NULL,
    Broj INT NOT NULL,
    Datum DATETIME NOT NULL,
    Opis VARCHAR(250) NULL
);

-- A task: its worker, partner (Galromex.m_Partner), case, tester, realized/planned/test periods (times in
-- minutes), static items 420 status, 421 module, 422, 423, 553, and P_TAB, the tab of the list it is kept in.
CREATE TABLE IF NOT EXISTS Task (
    pk_id INT NOT NULL PRIMARY KEY,
    sifra_preduzeca INT NOT NULL,
    Broj INT NOT NULL,
    Datum DATETIME NOT NULL,
    Subject VARCHAR(250) NOT NULL,
    Fk_Radnik INT NOT NULL,
    Fk_Partner INT NULL,
    FK_PRIJAVA INT NULL,
    Referenca VARCHAR(100) NULL,
    Fk_Tester INT NULL,
    RealizovanOd DATETIME NULL, RealizovanDo DATETIME NULL, RealizacijaDani SMALLINT NULL, RealizacijaVreme SMALLINT NULL,
    PlanOd DATETIME NULL, PlanDo DATETIME NULL, PlanVreme SMALLINT NULL,
    TestiratiOd DATETIME NULL, TestiratiDo DATETIME NULL, TestVreme SMALLINT NULL,
    Fk_St_420 INT NULL, Fk_St_421 INT NULL, Fk_St_422 INT NULL, Fk_St_423 INT NULL, Fk_St_553 INT NULL,
    P_TAB INT NOT NULL DEFAULT 0
);

DELIMITER //

-- The documents of a task, oldest first: its own (Fk_Task) and those of its case, under which the task
-- list saves the documents of a task that has one.
CREATE OR REPLACE PROCEDURE PageTaskOpis(IN sifra_preduzeca INT, IN Fk_Task INT)
BEGIN
    SELECT d.pk_id AS Pk_ID, d.Fk_St_431, d.Datum, d.opis, IFNULL(d.Fk_Task, Fk_Task) AS FK_Task, d.Dokument
      FROM PrijavaTaskDokument d
     WHERE d.sifra_preduzeca = sifra_preduzeca
       AND (d.Fk_Task = Fk_Task OR d.FK_PRIJAVA = (SELECT t.FK_PRIJAVA FROM Task t WHERE t.pk_id = Fk_Task))
     ORDER BY d.Datum, d.pk_id;
END//

-- A new document of a task (@Fk_Task) or of a case (@FK_PRIJAVA); the caller sends one of the two.
CREATE OR REPLACE PROCEDURE InsertTaskOpis(IN sifra_preduzeca INT, IN Fk_Task INT, IN FK_PRIJAVA INT, IN Datum DATETIME,
    IN opis VARCHAR(250), IN Fk_St_431 INT, IN Dokument LONGBLOB, IN Kor_Id INT)
BEGIN
    CALL InsertPrijavaTaskDokument(sifra_preduzeca, FK_PRIJAVA, Fk_Task, Datum, opis, Fk_St_431, Dokument, Kor_Id, 0);
END//

-- The document @Pk_Id gets the new date, description and content (with @Pk_Id 0 it is stored as a new one).
CREATE OR REPLACE PROCEDURE UpdateTaskOpis(IN sifra_preduzeca INT, IN Fk_Task INT, IN FK_PRIJAVA INT, IN Datum DATETIME,
    IN opis VARCHAR(250), IN Fk_St_431 INT, IN Dokument LONGBLOB, IN Kor_Id INT, IN Pk_Id INT)
BEGIN
    CALL InsertPrijavaTaskDokument(sifra_preduzeca, FK_PRIJAVA, Fk_Task, Datum, opis, Fk_St_431, Dokument, Kor_Id, Pk_Id);
END//

DELIMITER ;

INSERT IGNORE INTO Prijava (pk_id, sifra_preduzeca, Broj, Datum, Opis) VALUES (17001, 1, 512, '2026-03-02', 'Kasa ne štampa račun');
INSERT IGNORE INTO Task (pk_id, sifra_preduzeca, Broj, Datum, Subject, Fk_Radnik, Fk_Partner, FK_PRIJAVA, Referenca, Fk_Tester,
    RealizovanOd, RealizovanDo, RealizacijaDani, RealizacijaVreme, PlanOd, PlanDo, PlanVreme, TestiratiOd, TestiratiDo, TestVreme,
    Fk_St_420, Fk_St_421, Fk_St_422, Fk_St_423, Fk_St_553, P_TAB) VALUES
    (17001, 1, 1520, '2026-03-03', 'Štampa fiskalnog računa', 1, 1, 17001, 'REF-512', 2,
     NULL, NULL, NULL, NULL, '2026-03-04', '2026-03-06', 150, '2026-03-09', '2026-03-10', 45, 2245, 2249, 2252, 2266, NULL, 1),
    (17002, 1, 1521, '2026-03-05', 'Izveštaj o prodaji po satima', 1, 3, NULL, NULL, NULL,
     '2026-03-05', '2026-03-05', 1, 90, NULL, NULL, NULL, NULL, NULL, NULL, 2246, 2250, 2252, 2266, NULL, 1),
    (17003, 1, 1522, '2026-03-06', 'Uvoz cenovnika', 2, 2, NULL, NULL, NULL,
     NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 2244, 2250, 2252, 2266, NULL, 1);
