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

