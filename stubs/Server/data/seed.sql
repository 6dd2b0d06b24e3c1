-- The back-end replacement's data: plain sample rows that can be edited. The server builds its database
-- from this file when the database file does not exist yet.

CREATE TABLE SEC_USER (
	ID_USER INTEGER PRIMARY KEY,
	DS_USER TEXT NOT NULL UNIQUE,
	DS_PASSWORD TEXT NOT NULL,
	DS_USER_DESCRIPTION TEXT,
	DS_GPID TEXT,
	DS_CULTURE TEXT,
	FL_BLOCKED INTEGER NOT NULL DEFAULT 0,
	FL_DELETE_USER_DATA INTEGER NOT NULL DEFAULT 0,
	FL_PASSWORD_CHANGE_REQUIRED INTEGER NOT NULL DEFAULT 0
);

-- Tokens given at login; calls that carry a token are refused when it is not here.
CREATE TABLE SEC_TOKEN (
	DS_TOKEN TEXT PRIMARY KEY,
	ID_USER INTEGER NOT NULL REFERENCES SEC_USER (ID_USER),
	DT_CREATED TEXT NOT NULL
);

-- Log packages the app's logging library sends.
CREATE TABLE LOG_PACKAGE (
	ID_PACKAGE INTEGER PRIMARY KEY AUTOINCREMENT,
	DT_RECEIVED TEXT NOT NULL,
	DS_PAYLOAD TEXT NOT NULL
);

INSERT INTO SEC_USER (ID_USER, DS_USER, DS_PASSWORD, DS_USER_DESCRIPTION, DS_GPID, DS_CULTURE, FL_BLOCKED, FL_DELETE_USER_DATA, FL_PASSWORD_CHANGE_REQUIRED) VALUES
	(1001, 'ahmet', '1234', 'Ahmet Yilmaz', 'GP1001', 'tr-TR', 0, 0, 0),
	(1002, 'maria', 'pass', 'Maria Rossi', 'GP1002', 'en-US', 0, 0, 0),
	(1003, 'deniz', 'temp', 'Deniz Kaya', 'GP1003', 'tr-TR', 0, 0, 1),
	(1004, 'omer', 'old', 'Omer Demir', 'GP1004', 'tr-TR', 1, 0, 0);

-- @client-schema: the app's own tables (its SfaDb script) are created here; the rows below fill them.

-- Rows of CUS, ORG, APP, SEC


-- Rows of SUR


-- Rows of TSM, PDA


-- Rows of ORD, PRD, PRM


-- Rows of MEM, ACC, STO, POS, VDO


-- Rows of ZenviRo.Droid.Library, Transfer, Reporting
INSERT INTO PDA_PHOTO_TYPE (ID_PHOTO_TYPE, DS_PHOTO_TYPE, FL_DEFAULT) VALUES
	(1, 'Shelf', 1),
	(2, 'Display', 0),
	(3, 'Cooler', 0),
	(4, 'Point of sale material', 0);

