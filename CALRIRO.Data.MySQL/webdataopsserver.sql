-- Database of the ORMTest window and the services (MySQL provider); loaded by scripts/start-mariadb.sh.
-- Reloading it restores the seed rows.
CREATE DATABASE IF NOT EXISTS webdataopsserver;
USE webdataopsserver;

DROP VIEW IF EXISTS vwTest;
DROP PROCEDURE IF EXISTS myTestValue;
DROP TABLE IF EXISTS Test;
DROP TABLE IF EXISTS CRUser;

CREATE TABLE Test (
  Guid CHAR(36) NOT NULL PRIMARY KEY,
  sID VARCHAR(50),
  sName VARCHAR(50),
  dCreateDate DATETIME,
  sCreateID VARCHAR(50)
);

INSERT INTO Test (Guid, sID, sName, dCreateDate, sCreateID) VALUES
  ('90d9974c-f24a-4a10-80f0-8ec0fc861419', '1', 'OK', '2010-01-01 00:00:00', 'admin'),
  ('4a995c4f-1ca2-48f3-b81b-e84fa5bd8711', '2', 'Test', '2010-01-02 00:00:00', 'admin'),
  ('059AE094-136B-4F11-9A8E-126F06DF3C8B', '3', 'Data', '2010-01-03 00:00:00', 'admin');

CREATE VIEW vwTest AS SELECT Guid, sID, sName, dCreateDate, sCreateID FROM Test;

DELIMITER //
CREATE PROCEDURE myTestValue(IN Value VARCHAR(50), OUT Data VARCHAR(50))
BEGIN
  SET Data = Value;
  SELECT Guid, sID, sName, dCreateDate, sCreateID FROM Test;
END //
DELIMITER ;

CREATE TABLE CRUser (
  Guid CHAR(36) NOT NULL PRIMARY KEY,
  sUserID VARCHAR(50),
  sPersonID VARCHAR(50),
  sPassword VARCHAR(50),
  sUserType VARCHAR(10),
  sCreatorID VARCHAR(50),
  sModifierID VARCHAR(50),
  dCreateDate DATETIME,
  sDelete VARCHAR(10),
  dModifyDate DATETIME,
  sRemark VARCHAR(200)
);

INSERT INTO CRUser (Guid, sUserID, sPersonID, sPassword, sUserType, sCreatorID, sModifierID, dCreateDate, sDelete, dModifyDate, sRemark) VALUES
  ('F0744DBD-AFBB-436F-87CD-6272C5FF8AAC', 'admin', 'admin', 'admin', 'S', 'admin', 'admin', '2010-01-01 00:00:00', 'N', '2010-01-01 00:00:00', '');
