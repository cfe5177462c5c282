-- Stands in for the MES database (SQL Server): tables, sample rows and stored procedures, in SQLite's SQL.
-- A stored procedure is a row of MESDB_PROC: BODY holds SQLite statements separated by ';' using @NAME
-- parameters bound from the EXEC call (NULL when not passed). Each statement returning columns is a result
-- set; a SELECT whose columns are named "@X" sets variable @X instead (read back by OUTPUT parameters).
-- Each part appends its own tables, rows and procedures at the END of this file.
CREATE TABLE MESDB_PROC (NAME TEXT PRIMARY KEY, BODY TEXT NOT NULL);

-- 001 PririRix: database jobs (DataBase, GetDataSql, GetDataSqlProcedur, plant server CM98/CM99)
CREATE TABLE MES_ITEM_STOCK (
    PLANT_CD  NVARCHAR(4)   NOT NULL,
    ITEM_CD   NVARCHAR(18)  NOT NULL,
    ITEM_NM   NVARCHAR(100) NOT NULL,
    UNIT      NVARCHAR(3),
    QTY       INTEGER       NOT NULL DEFAULT 0,
    UPDT_DT   DATETIME,
    PRIMARY KEY (PLANT_CD, ITEM_CD));
INSERT INTO MES_ITEM_STOCK VALUES ('P01', 'A1001', '고무 호스 20A', 'EA', 120, '2026-12-01 08:30:00');
INSERT INTO MES_ITEM_STOCK VALUES ('P01', 'A1002', '고무 호스 25A', 'EA', 75, '2026-12-01 08:31:00');
INSERT INTO MES_ITEM_STOCK VALUES ('P01', 'B2001', '배합 고무 CR-60', 'KG', 1340, '2026-12-02 14:05:00');
INSERT INTO MES_ITEM_STOCK VALUES ('P02', 'A1001', '고무 호스 20A', 'EA', 40, '2026-12-03 09:00:00');

-- rows of one plant (all items, or one item) and their count and total quantity
INSERT INTO MESDB_PROC VALUES ('XUSP_MES_ITEM_STOCK_GET', '
SELECT PLANT_CD, ITEM_CD, ITEM_NM, UNIT, QTY FROM MES_ITEM_STOCK
 WHERE PLANT_CD = @PLANT_CD AND (IFNULL(@ITEM_CD, '''') = '''' OR ITEM_CD = @ITEM_CD) ORDER BY ITEM_CD;
SELECT COUNT(*) AS ITEM_CNT, IFNULL(SUM(QTY), 0) AS TOT_QTY FROM MES_ITEM_STOCK
 WHERE PLANT_CD = @PLANT_CD AND (IFNULL(@ITEM_CD, '''') = '''' OR ITEM_CD = @ITEM_CD)');

-- adds @QTY to an item's stock; @RTN_MSG tells why it could not, @STOCK_QTY gives the new stock
INSERT INTO MESDB_PROC VALUES ('XUSP_MES_ITEM_STOCK_SET', '
SELECT CASE WHEN CAST(@QTY AS INTEGER) + QTY < 0 THEN ''재고가 부족합니다.'' ELSE '''' END AS "@RTN_MSG"
  FROM MES_ITEM_STOCK WHERE PLANT_CD = @PLANT_CD AND ITEM_CD = @ITEM_CD;
UPDATE MES_ITEM_STOCK SET QTY = QTY + CAST(@QTY AS INTEGER), UPDT_DT = datetime(''now'', ''localtime'')
 WHERE PLANT_CD = @PLANT_CD AND ITEM_CD = @ITEM_CD AND IFNULL(@RTN_MSG, '''') = '''';
SELECT CASE WHEN changes() = 0 AND IFNULL(@RTN_MSG, '''') = '''' THEN ''품목이 없습니다: '' || @ITEM_CD ELSE @RTN_MSG END AS "@RTN_MSG";
SELECT QTY AS "@STOCK_QTY" FROM MES_ITEM_STOCK WHERE PLANT_CD = @PLANT_CD AND ITEM_CD = @ITEM_CD');

-- miraVio: EasyBase report file names by language and report form sizes (uniEasyBase)
CREATE TABLE B_EASYBASE_REPORT (EB_ID TEXT, LANG_CD TEXT, REPORT_FILE_NM TEXT, PRIMARY KEY (EB_ID, LANG_CD));
INSERT INTO B_EASYBASE_REPORT VALUES ('B1001RA1', 'KO', 'B1001RA1_KO');
INSERT INTO B_EASYBASE_REPORT VALUES ('B1001RA1', 'EN', 'B1001RA1_EN');
CREATE TABLE B_EASYBASE_REPORT_INFO (EB_ID TEXT PRIMARY KEY, FORM_WIDTH2 INTEGER, FORM_HEIGTH2 INTEGER);
INSERT INTO B_EASYBASE_REPORT_INFO VALUES ('B1001RA1', 800, 600);
INSERT INTO B_EASYBASE_REPORT_INFO VALUES ('B1002RA1', 0, 0);

-- miraVio popups (uniOpenPopup, uniBulkCopyPopup): popup master rows by screen and control, the DB agent's
-- named statements ({n} takes the n-th SQL fragment the caller passes), and the code tables the example reads
-- (suppliers, units)
CREATE TABLE Z_POPUP_MASTER_INFO (MenuId TEXT, ControlId TEXT, AutoShowPopup TEXT, IgnoreSQLWhere TEXT,
    StatementId TEXT, AutoCommonPopupID TEXT, PopupPassWhere TEXT, PRIMARY KEY (MenuId, ControlId));
INSERT INTO Z_POPUP_MASTER_INFO VALUES ('miraVio.App.UI.B1001MA1', 'popSupplier', 'Y', '0', '', '', 'a.valid_flg = ''Y''');
INSERT INTO Z_POPUP_MASTER_INFO VALUES ('miraVio.App.UI.B1001MA1', 'popUnit', 'N', '0', 'B_UNIT_NM', '', '');
INSERT INTO Z_POPUP_MASTER_INFO VALUES ('miraVio.App.UI.B1001MA1', 'bcpSupplier', 'Y', '0', '', '', 'a.valid_flg = ''Y''');
CREATE TABLE IF NOT EXISTS Z_DBAGENT_STATEMENT (
    STATEMENT_ID   NVARCHAR(50)  NOT NULL PRIMARY KEY,
    SQL_TEXT       NTEXT         NOT NULL);
INSERT INTO Z_DBAGENT_STATEMENT VALUES ('B_UNIT_NM', 'SELECT minor_nm FROM B_MINOR (NOLOCK) WHERE major_cd = N''B005'' AND minor_cd = {0}');
CREATE TABLE B_MINOR (MAJOR_CD TEXT, MINOR_CD TEXT, MINOR_NM TEXT, PRIMARY KEY (MAJOR_CD, MINOR_CD));
INSERT INTO B_MINOR VALUES ('B005', 'EA', '개');
INSERT INTO B_MINOR VALUES ('B005', 'KG', '킬로그램');
INSERT INTO B_MINOR VALUES ('B005', 'M', '미터');
INSERT INTO B_MINOR VALUES ('B005', 'SET', '세트');
CREATE TABLE B_BIZ_PARTNER (BP_CD TEXT PRIMARY KEY, BP_NM TEXT NOT NULL, TEL_NO TEXT, VALID_FLG TEXT NOT NULL DEFAULT 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S1001', '대한고무', '02-111-1001', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S1002', '대한고무 부산', '051-222-1002', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S1003', '대한고무 광주', NULL, 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S2001', '한일화학', '031-333-2001', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S2002', '한일화학 울산', '052-444-2002', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S3001', '동양볼트', '032-555-3001', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S3002', '동양너트', '032-555-3002', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S3003', '서해금속', NULL, 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S4001', '와셔상사', '02-666-4001', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S5001', '클램프코리아', '055-777-5001', 'Y');
INSERT INTO B_BIZ_PARTNER VALUES ('S9001', '폐업상사', NULL, 'N');
