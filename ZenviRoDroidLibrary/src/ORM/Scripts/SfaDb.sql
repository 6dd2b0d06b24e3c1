-- Business data of the app. A changed schema raises user_version, and the app creates the database again.
PRAGMA user_version = 1;

CREATE TABLE SEC_USER (
	ID_USER INTEGER PRIMARY KEY,
	DS_USER TEXT NOT NULL,
	DS_USER_DESCRIPTION TEXT,
	DS_GPID TEXT
);

-- Tables of CUS, ORG, APP, SEC


-- Tables of SUR


-- Tables of TSM, PDA


-- Tables of ORD, PRD, PRM


-- Tables of MEM, ACC, STO, POS, VDO


-- Tables of ZenviRo.Droid.Library, Transfer, Reporting

-- The back end's parameters of the app: one row.
CREATE TABLE APP_PARAMETER (
	ID_MAP_PROVIDER INTEGER,
	MT_VISIT_DISTANCE_LIMITATION REAL,
	MT_MIN_CERTIFIED_CUSTOMER INTEGER,
	MT_CASH_ORDER_LIMIT REAL,
	FL_SHOW_STOCK_COUNTING_FIRST INTEGER,
	DS_CURRENCY_CODE TEXT,
	DS_HOME_CURRENCY TEXT
);
