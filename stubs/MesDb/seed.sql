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

-- 006 miraVio uniGrid: the grid layouts users keep (layout menu) and the server-side statements of the code/name lookups
CREATE TABLE Z_GRID_LAYOUT_INFO (
    MENU_ID        NVARCHAR(50)  NOT NULL,
    GRID_NM        NVARCHAR(50)  NOT NULL,
    USR_ID         NVARCHAR(20)  NOT NULL,
    USER_DEFINE_NM NVARCHAR(100) NOT NULL,
    LAYOUT_XML     NTEXT,
    UPDT_DT        DATETIME,
    PRIMARY KEY (MENU_ID, GRID_NM, USR_ID, USER_DEFINE_NM));
CREATE TABLE Z_DBAGENT_STATEMENT (
    STATEMENT_ID   NVARCHAR(50)  NOT NULL PRIMARY KEY,
    SQL_TEXT       NTEXT         NOT NULL);
INSERT INTO Z_DBAGENT_STATEMENT VALUES ('B_ITEM_NM', 'SELECT ITEM_CD, ITEM_NM FROM B_ITEM WHERE ITEM_CD = {0}');
CREATE TABLE B_ITEM (
    ITEM_CD    NVARCHAR(18)  NOT NULL PRIMARY KEY,
    ITEM_NM    NVARCHAR(100) NOT NULL,
    ITEM_KIND  NVARCHAR(1)   NOT NULL,
    UNIT       NVARCHAR(3),
    STD_PRICE  DECIMAL(18,2),
    SAFETY_QTY INTEGER,
    USE_YN     NVARCHAR(1)   NOT NULL DEFAULT 'Y',
    REG_DT     DATETIME);
INSERT INTO B_ITEM VALUES ('A1001', '고무 호스 20A', 'P', 'EA', 12500, 100, 'Y', '2026-11-02 00:00:00');
INSERT INTO B_ITEM VALUES ('A1002', '고무 호스 25A', 'P', 'EA', 14800, 80, 'Y', '2026-11-02 00:00:00');
INSERT INTO B_ITEM VALUES ('B2001', '배합 고무 CR-60', 'M', 'KG', 6200.5, 500, 'Y', '2026-11-15 00:00:00');
INSERT INTO B_ITEM VALUES ('B2002', '카본 블랙 N330', 'M', 'KG', 1850, NULL, 'Y', '2026-11-20 00:00:00');
INSERT INTO B_ITEM VALUES ('C3001', '호스 클램프 20A', 'M', 'EA', NULL, 300, 'N', '2026-12-01 00:00:00');
