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

-- 006 miraVio example screen: unit codes (uniCombo), the menu tree (uniTreeView), the work calendar
-- (uniCalendar: a row per day from a year back to two years on, 0 holiday, 1 Saturday, 2 working day)
CREATE TABLE MV_COMM_CODE (
    MAJOR_CD  NVARCHAR(5)   NOT NULL,
    MINOR_CD  NVARCHAR(10)  NOT NULL,
    MINOR_NM  NVARCHAR(50)  NOT NULL,
    SORT_SEQ  INTEGER       NOT NULL DEFAULT 0,
    PRIMARY KEY (MAJOR_CD, MINOR_CD));
INSERT INTO MV_COMM_CODE VALUES ('B005', 'EA', '개', 1);
INSERT INTO MV_COMM_CODE VALUES ('B005', 'KG', '킬로그램', 2);
INSERT INTO MV_COMM_CODE VALUES ('B005', 'M', '미터', 3);
INSERT INTO MV_COMM_CODE VALUES ('B005', 'BOX', '박스', 4);
INSERT INTO MV_COMM_CODE VALUES ('P001', 'L01', '압출 1라인', 1);
INSERT INTO MV_COMM_CODE VALUES ('P001', 'L02', '압출 2라인', 2);
INSERT INTO MV_COMM_CODE VALUES ('P001', 'L03', '가류 라인', 3);

CREATE TABLE MV_MENU (
    MNU_ID       NVARCHAR(10)  NOT NULL PRIMARY KEY,
    MNU_NM       NVARCHAR(50)  NOT NULL,
    UPPER_MNU_ID NVARCHAR(10),
    MNU_TYPE     NVARCHAR(1)   NOT NULL,
    PGM_ID       NVARCHAR(20),
    SORT_SEQ     INTEGER       NOT NULL DEFAULT 0);
INSERT INTO MV_MENU VALUES ('M00', 'MES', NULL, 'M', NULL, 0);
INSERT INTO MV_MENU VALUES ('M10', '기준정보', 'M00', 'M', NULL, 1);
INSERT INTO MV_MENU VALUES ('M11', '품목등록', 'M10', 'P', 'B1001MA1', 1);
INSERT INTO MV_MENU VALUES ('M12', '품목조회', 'M10', 'P', 'B1002MA1', 2);
INSERT INTO MV_MENU VALUES ('M20', '생산관리', 'M00', 'M', NULL, 2);
INSERT INTO MV_MENU VALUES ('M21', '작업지시', 'M20', 'P', 'B0004P1', 1);
INSERT INTO MV_MENU VALUES ('M22', '생산실적', 'M20', 'P', 'P1002MA1', 2);
INSERT INTO MV_MENU VALUES ('M30', '품질관리', 'M00', 'M', NULL, 3);
INSERT INTO MV_MENU VALUES ('M31', '공정능력', 'M30', 'P', 'Z3001MA1', 1);

CREATE TABLE MV_HOLIDAY (HOLI_DT DATE NOT NULL PRIMARY KEY, REMARK NVARCHAR(50) NOT NULL);
INSERT INTO MV_HOLIDAY VALUES ('2026-12-25', '성탄절');
INSERT INTO MV_HOLIDAY VALUES ('2027-01-01', '신정');
INSERT INTO MV_HOLIDAY VALUES ('2027-02-08', '설날');

CREATE TABLE MV_WORK_CALENDAR (
    CAL_DT    DATETIME      NOT NULL PRIMARY KEY,
    HOLI_TYPE NVARCHAR(1)   NOT NULL,
    REMARK    NVARCHAR(100) NOT NULL DEFAULT '');
INSERT INTO MV_WORK_CALENDAR (CAL_DT, HOLI_TYPE, REMARK)
WITH RECURSIVE D(DT) AS (SELECT date('now', 'localtime', 'start of month', '-1 year')
                         UNION ALL SELECT date(DT, '+1 day') FROM D WHERE DT < date('now', 'localtime', 'start of month', '+2 years'))
SELECT D.DT || ' 00:00:00',
       CASE WHEN H.HOLI_DT IS NOT NULL OR strftime('%w', D.DT) = '0' THEN '0' WHEN strftime('%w', D.DT) = '6' THEN '1' ELSE '2' END,
       IFNULL(H.REMARK, '')
  FROM D LEFT JOIN MV_HOLIDAY H ON H.HOLI_DT = D.DT;

-- one month of the work calendar (@YYYYMM as 'yyyy-MM')
INSERT INTO MESDB_PROC VALUES ('USP_MV_WORK_CALENDAR_GET', '
SELECT CAL_DT, HOLI_TYPE, REMARK FROM MV_WORK_CALENDAR WHERE substr(CAL_DT, 1, 7) = @YYYYMM ORDER BY CAL_DT');

-- the codes of one major code, in their order
INSERT INTO MESDB_PROC VALUES ('USP_MV_COMM_CODE_GET', '
SELECT MINOR_CD AS minor_cd, MINOR_NM AS minor_nm FROM MV_COMM_CODE WHERE MAJOR_CD = @MAJOR_CD ORDER BY SORT_SEQ');

-- data authority: the values a user may see in a control of a screen
CREATE TABLE MV_DATA_AUTH (
    USR_ID      NVARCHAR(20)  NOT NULL,
    CONTROL_ID  NVARCHAR(50)  NOT NULL,
    ALLOW_VALUE NVARCHAR(50)  NOT NULL,
    PRIMARY KEY (USR_ID, CONTROL_ID, ALLOW_VALUE));
INSERT INTO MV_DATA_AUTH VALUES ('mes01', 'cboUnit', 'EA');
INSERT INTO MV_DATA_AUTH VALUES ('mes01', 'cboUnit', 'KG');
INSERT INTO MV_DATA_AUTH VALUES ('mes01', 'cboUnit', 'BOX');
INSERT INTO MV_DATA_AUTH VALUES ('mes01', 'cboLine', '압출 1라인');
INSERT INTO MV_DATA_AUTH VALUES ('mes01', 'cboLine', '가류 라인');
INSERT INTO MESDB_PROC VALUES ('USP_MV_DATA_AUTH_GET', '
SELECT CONTROL_ID, ALLOW_VALUE FROM MV_DATA_AUTH WHERE USR_ID = @USR_ID ORDER BY CONTROL_ID, ALLOW_VALUE');
