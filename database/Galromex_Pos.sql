-- Galromex_Pos: the retail (POS) database in MariaDB's dialect, for the SQL Server stand-in (stubs/SqlServer).
-- Loaded by stubs/SqlServer/start.sh into a fresh MariaDB (lower_case_table_names=1, sql_mode=MSSQL).

-- ==== org units' configuration items (links to remote units' stock) ====
CREATE DATABASE IF NOT EXISTS Galromex_Pos CHARACTER SET utf8mb4;
USE Galromex_Pos;

-- A configuration item's values for one org unit (Fk_OrgJedinica: Galromex.m_OrgJedinica.pk_id).
CREATE TABLE IF NOT EXISTS s_StaticneStavkeKonfiguracijaOrgJedinica (
    Pk_Id INT NOT NULL PRIMARY KEY,
    FK_StaticneStavke INT NOT NULL,
    Fk_OrgJedinica INT NOT NULL,
    ParametarString1 VARCHAR(200) NULL,
    ParametarString2 VARCHAR(200) NULL,
    ParametarNumeric1 DECIMAL(18,4) NULL,
    Neaktivnost SMALLINT NOT NULL DEFAULT 0
);

-- 8877 (stock at a linked unit): the Centrala (100) sees Prodavnica 1 (200) through the web-select service
-- at 127.0.0.1:11480; Prodavnica 1 sees the Centrala straight on its database host.
INSERT IGNORE INTO s_StaticneStavkeKonfiguracijaOrgJedinica (Pk_Id, FK_StaticneStavke, Fk_OrgJedinica, ParametarString1,
    ParametarString2, ParametarNumeric1) VALUES
    (1100, 8877, 1, '127.0.0.1:11480', '127.0.0.1,11433', 200),
    (1101, 8877, 2, '', '127.0.0.1,11433', 100);
