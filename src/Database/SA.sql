-- The SA database, in MariaDB's dialect: the tables and columns that the reports module names.
DROP TABLE IF EXISTS prdct;
CREATE TABLE prdct (inprcode INT PRIMARY KEY, vcprname NVARCHAR(100));
INSERT INTO prdct VALUES (1, 'Windows'), (2, 'Oracle'), (3, 'SQL Server'), (4, 'Cisco');

DROP TABLE IF EXISTS audit;
CREATE TABLE audit (inaucode INT PRIMARY KEY, vcauname NVARCHAR(250), inprcode INT);

-- The machines of an audit.
DROP TABLE IF EXISTS audet;
CREATE TABLE audet (inaucode INT, vcmcipid NVARCHAR(50));

-- The vulnerabilities found on a machine in an audit, and when it was scanned.
DROP TABLE IF EXISTS vulnr;
CREATE TABLE vulnr (inaucode INT, vcmcipid NVARCHAR(50), vcvlname NVARCHAR(250), vcrisk NVARCHAR(20), dtscan DATETIME);

-- The header row the audit report prints.
DROP TABLE IF EXISTS rpthdr;
CREATE TABLE rpthdr (vchdr1 NVARCHAR(250), vchdr2 NVARCHAR(250), vchdr3 NVARCHAR(250), vchdr4 NVARCHAR(250),
  vchdr5 NVARCHAR(250), vchdr6 NVARCHAR(250), vchdr7 NVARCHAR(2000), vchdr8 NVARCHAR(2000),
  vchdr9 NVARCHAR(250), vchdr10 NVARCHAR(250), vchdr11 NVARCHAR(250), vchdr12 NVARCHAR(250));

-- The rows that the audit comparison report reads.
DROP TABLE IF EXISTS cmpvulnr;
CREATE TABLE cmpvulnr (inaucode INT, vcmcipid NVARCHAR(50), vcvlname NVARCHAR(250), vcrisk NVARCHAR(20), dtscan DATETIME);

-- Replaces the comparison rows with the vulnerabilities found on machine ip, for product
-- pinprcode, in audits between pfrom and pto. The dates come as text in the caller's culture,
-- with or without AM/PM.
DROP PROCEDURE IF EXISTS spMultiAuditRepByDate1;
DELIMITER //
CREATE PROCEDURE spMultiAuditRepByDate1(ip NVARCHAR(50), pto NVARCHAR(50), pfrom NVARCHAR(50), pinprcode INT)
BEGIN
  DECLARE dtto DATETIME DEFAULT IF(pto LIKE '%M', STR_TO_DATE(pto, '%m/%d/%Y %h:%i:%s %p'), STR_TO_DATE(pto, '%m/%d/%Y %H:%i:%s'));
  DECLARE dtfrom DATETIME DEFAULT IF(pfrom LIKE '%M', STR_TO_DATE(pfrom, '%m/%d/%Y %h:%i:%s %p'), STR_TO_DATE(pfrom, '%m/%d/%Y %H:%i:%s'));
  DELETE FROM cmpvulnr;
  INSERT INTO cmpvulnr (inaucode, vcmcipid, vcvlname, vcrisk, dtscan)
    SELECT v.inaucode, v.vcmcipid, v.vcvlname, v.vcrisk, v.dtscan FROM vulnr v JOIN audit a ON a.inaucode = v.inaucode
    WHERE v.vcmcipid = ip AND a.inprcode = pinprcode AND v.dtscan BETWEEN dtfrom AND dtto;
END //
DELIMITER ;
