-- Galromex_MM: the product's database of cases (prijave) and tasks with their attached documents, in
-- MariaDB's dialect, for the SQL Server stand-in (stubs/SqlServer). Loaded by stubs/SqlServer/start.sh.
CREATE DATABASE IF NOT EXISTS Galromex_MM CHARACTER SET utf8mb4;
USE Galromex_MM;

-- ==== a11x: Excel documents of cases and tasks (003 Util/EpExcelClient) ====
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
