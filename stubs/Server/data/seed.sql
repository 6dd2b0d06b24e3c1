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
	(1004, 'omer', 'old', 'Omer Demir', 'GP1004', 'tr-TR', 1, 0, 0),
	(1005, 'selin', 'boss', 'Selin Aydin', 'GP1005', 'tr-TR', 0, 0, 0);

-- Photos the devices sent, and the ones the devices download, by their unique key.
CREATE TABLE SRV_PHOTO (
	DS_UNIQUE_KEY TEXT PRIMARY KEY,
	ID_PHOTO_TYPE INTEGER NOT NULL,
	BL_PHOTO BLOB NOT NULL,
	DT_RECEIVED TEXT NOT NULL
);

-- Versions of the app; the newest one is offered to the devices.
CREATE TABLE SRV_APP_VERSION (
	DS_VERSION TEXT PRIMARY KEY,
	DS_RELEASE_DATE TEXT NOT NULL,
	DS_CHANGE_LOG TEXT,
	FL_MANDATORY INTEGER NOT NULL DEFAULT 0,
	DS_URL TEXT
);

-- Data files (zipped databases) the users send with a note.
CREATE TABLE SRV_DATA_FILE (
	ID_DATA_FILE INTEGER PRIMARY KEY AUTOINCREMENT,
	ID_USER INTEGER NOT NULL,
	DS_NOTE TEXT,
	DS_FILE_NAME TEXT,
	BL_DATA BLOB,
	DT_RECEIVED TEXT NOT NULL
);

-- The rows each device made: the device's id and the id the server gave the row.
CREATE TABLE SRV_ROW_MAP (
	ID_USER INTEGER NOT NULL,
	DS_TABLE TEXT NOT NULL,
	ID_DEVICE INTEGER NOT NULL,
	ID_SERVER INTEGER NOT NULL,
	PRIMARY KEY (ID_USER, DS_TABLE, ID_DEVICE)
);

-- The highest id of each table at a user's last receive: the rows of the user's data set up to it are on the device.
CREATE TABLE SRV_RECEIVED (
	ID_USER INTEGER NOT NULL,
	DS_TABLE TEXT NOT NULL,
	ID_MAX INTEGER,
	PRIMARY KEY (ID_USER, DS_TABLE)
);

-- The planogram photos the devices download (blank placeholders).
INSERT INTO SRV_PHOTO (DS_UNIQUE_KEY, ID_PHOTO_TYPE, BL_PHOTO, DT_RECEIVED) VALUES
	('planogram-1-front', 10, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', '2026-01-15'),
	('planogram-1-side', 10, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', '2026-01-15'),
	('planogram-2', 10, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', '2026-01-15'),
	('planogram-3', 10, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', '2026-01-15');

INSERT INTO SRV_APP_VERSION (DS_VERSION, DS_RELEASE_DATE, DS_CHANGE_LOG, FL_MANDATORY, DS_URL) VALUES
	('1.0.0', '2026-01-15', 'First release.', 0, NULL);

-- @client-schema: the app's own tables (its SfaDb script) are created here; the rows below fill them.

-- Rows of CUS, ORG, APP, SEC

INSERT INTO CUS_CUSTOMER (ID_CUSTOMER, DS_CUSTOMER, DS_TITLE, DS_OFFICIAL_TITLE, DS_SIGNBOARD, DS_ADDRESS, DS_ADDRESS_NOTE, DS_ERP_CODE, DS_EXTERNAL_CODE, DS_CHANNEL_GROUP, DS_Y_HIERARCHY, DS_ABC_CLASSIFICATION, DS_SEGMENTS, DS_CUSTOMER_SEGMENT, DS_MODEL_TSR, DS_DAYS_TSR, DS_CYCLE_TSR, DS_TAX_CLASSIFICATION, DS_TIME_WORK_FROM, DS_TIME_WORK_TO, DS_DESIRED_TIME_DELIVERY_FROM, DS_DESIRED_TIME_DELIVERY_TO, ID_DEALER, ID_WAREHOUSE, ID_CUSTOMER_ADDRESS, ID_CHAIN, ID_FORMAT, ID_CHANNEL1, ID_CHANNEL2, ID_CHANNEL3, ID_CHANNEL4, ID_ACCOUNT_TYPE, MT_LATITUDE, MT_LONGITUDE, MT_ISE_SCORE, IS_DIRECT_CUSTOMER, IS_VIRTUAL_ON_ROUTE, FL_SEASONAL, FL_AUDITED, FL_DISTRIBUTE_FREE_GOODS, FL_GPS_APPROVED, FL_POS_MANDATORY) VALUES
	(1, 'Migros Besiktas', 'Migros Ticaret A.S.', 'Migros Ticaret A.S.', 'Migros Jet', 'Barbaros Bulvari 12, Besiktas', 'Next to the bus stop', 'ERP-0001', 'EXT-0001', 'Food / Modern Trade / Supermarkets / Chains / Large', 'Modern Trade / Migros / Migros Jet', 'A', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '1', '08:00', '20:00', '09:00', '12:00', 1, 1, 1, 11, 12, 1, 21, 31, 41, 1, 41.043, 29.007, 62.5, 1, 0, 0, 1, 1, 1, 1),
	(2, 'Migros Ortakoy', 'Migros Ticaret A.S.', 'Migros Ticaret A.S.', 'Migros M', 'Muallim Naci Cad. 45, Ortakoy', 'Ground floor', 'ERP-0002', 'EXT-0002', 'Food / Modern Trade / Supermarkets / Chains / Large', 'Modern Trade / Migros / Migros M', 'A', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '1', '08:00', '20:00', '09:00', '12:00', 1, 1, 2, 11, 13, 1, 21, 31, 41, NULL, 41.048, 29.027, 65.0, 1, 0, 0, 0, 1, 1, 1),
	(3, 'Yildiz Bakkal', 'Yildiz Gida Ltd.', 'Yildiz Gida Ltd.', 'Yildiz Bakkal', 'Yildiz Posta Cad. 7, Besiktas', 'Corner shop', 'ERP-0003', 'EXT-0003', 'Food / Traditional Trade / Grocers / Independents / Small', 'Traditional Trade / Independent Grocers / Bakkal', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 1, 3, 15, 16, 1, 22, 32, 42, NULL, 41.05, 29.012, 67.5, 0, 0, 0, 0, 1, 1, 0),
	(4, 'Kardesler Market', 'Kardesler Gida Ltd.', 'Kardesler Gida Ltd.', 'Kardesler', 'Cihannuma Mah. 3, Besiktas', NULL, 'ERP-0004', 'EXT-0004', 'Food / Traditional Trade / Grocers / Independents / Small', 'Traditional Trade / Independent Grocers / Bakkal', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 1, 4, 15, 16, 1, 22, 32, 42, NULL, 41.046, 29.005, 70.0, 0, 0, 0, 0, 1, 0, 0),
	(5, 'Sahil Bufe', 'Sahil Turizm A.S.', 'Sahil Turizm A.S.', 'Sahil Bufe', 'Bebek Sahil Yolu 21, Bebek', 'Kiosk by the sea', 'ERP-0005', 'EXT-0005', 'Food / Traditional Trade / Grocers / Independents / Kiosks', 'Traditional Trade / Independent Grocers / Kiosk', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 1, 5, 15, 17, 1, 22, 32, 43, NULL, 41.077, 29.044, 72.5, 0, 1, 1, 0, 1, 1, 0),
	(6, 'Arnavutkoy Sarkuteri', 'Arnavutkoy Gida Ltd.', 'Arnavutkoy Gida Ltd.', 'Lezzet Sarkuteri', 'Firin Sok. 9, Arnavutkoy', NULL, 'ERP-0006', 'EXT-0006', 'Food / Traditional Trade / Grocers / Independents / Small', 'Traditional Trade / Independent Grocers / Bakkal', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 1, 6, 15, 16, 1, 22, 32, 42, NULL, 41.068, 29.042, 75.0, 0, 0, 0, 0, 1, 1, 0),
	(7, 'Migros Kadikoy', 'Migros Ticaret A.S.', 'Migros Ticaret A.S.', 'Migros Jet', 'Bahariye Cad. 60, Kadikoy', 'Entrance from the side street', 'ERP-0007', 'EXT-0007', 'Food / Modern Trade / Supermarkets / Chains / Large', 'Modern Trade / Migros / Migros Jet', 'A', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '1', '08:00', '20:00', '09:00', '12:00', 1, 2, 7, 11, 12, 1, 21, 31, 41, 1, 40.99, 29.028, 77.5, 1, 0, 0, 1, 1, 1, 1),
	(8, 'Moda Bakkal', 'Moda Gida Ltd.', 'Moda Gida Ltd.', 'Moda Bakkal', 'Moda Cad. 112, Kadikoy', NULL, 'ERP-0008', 'EXT-0008', 'Food / Traditional Trade / Grocers / Independents / Small', 'Traditional Trade / Independent Grocers / Bakkal', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 2, 8, 15, 16, 1, 22, 32, 42, NULL, 40.985, 29.027, 80.0, 0, 0, 0, 0, 1, 0, 0),
	(9, 'Uskudar Market', 'Uskudar Ticaret Ltd.', 'Uskudar Ticaret Ltd.', 'Uskudar Market', 'Hakimiyeti Milliye Cad. 30, Uskudar', 'Opposite the mosque', 'ERP-0009', 'EXT-0009', 'Food / Traditional Trade / Grocers / Independents / Small', 'Traditional Trade / Independent Grocers / Bakkal', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 2, 9, 15, 16, 1, 22, 32, 42, NULL, 41.026, 29.015, 82.5, 0, 0, 0, 0, 1, 1, 0),
	(10, 'Fenerbahce Bufe', 'Fener Turizm A.S.', 'Fener Turizm A.S.', 'Fener Bufe', 'Fener Kalamis Cad. 4, Fenerbahce', NULL, 'ERP-0010', 'EXT-0010', 'Food / Traditional Trade / Grocers / Independents / Kiosks', 'Traditional Trade / Independent Grocers / Kiosk', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 2, 10, 15, 17, 1, 22, 32, 43, NULL, 40.973, 29.038, 85.0, 0, 0, 1, 0, 1, 1, 0),
	(11, 'Acibadem Sarkuteri', 'Acibadem Gida Ltd.', 'Acibadem Gida Ltd.', 'Acibadem Sarkuteri', 'Acibadem Cad. 88, Acibadem', NULL, 'ERP-0011', 'EXT-0011', 'Food / Traditional Trade / Grocers / Independents / Small', 'Traditional Trade / Independent Grocers / Bakkal', 'B', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '0', '08:00', '20:00', '09:00', '12:00', 1, 2, 11, 15, 16, 1, 22, 32, 42, NULL, 41.004, 29.044, 87.5, 0, 0, 0, 0, 1, 1, 0),
	(12, 'Migros Altunizade', 'Migros Ticaret A.S.', 'Migros Ticaret A.S.', 'Migros M', 'Kisikli Cad. 2, Altunizade', 'Inside the mall', 'ERP-0012', 'EXT-0012', 'Food / Modern Trade / Supermarkets / Chains / Large', 'Modern Trade / Migros / Migros M', 'A', 'Food', 'Core', 'Van sales', 'Mon, Thu', 'Weekly', '1', '08:00', '20:00', '09:00', '12:00', 1, 2, 12, 11, 13, 1, 21, 31, 41, NULL, 41.022, 29.044, 90.0, 1, 0, 0, 0, 1, 1, 1);

INSERT INTO CUS_CUSTOMER_TELEPHONE (ID_CUSTOMER_TELEPHONE, ID_CUSTOMER, DS_TELEPHONE, DS_COMMENT, FL_ERP, FL_WEB, DS_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, '+90 212 555 1001', 'Store manager', 1, 1, 'tel-1', 1, 1),
	(2, 1, '+90 212 555 1002', 'Deliveries', 0, 1, 'tel-2', 1, 1),
	(3, 2, '+90 212 555 1003', 'Store manager', 1, 1, 'tel-3', 1, 1),
	(4, 3, '+90 212 555 1004', 'Owner', 0, 1, 'tel-4', 1, 1),
	(5, 5, '+90 212 555 1005', 'Owner', 0, 1, 'tel-5', 1, 1),
	(6, 7, '+90 212 555 1006', 'Store manager', 1, 1, 'tel-6', 1, 1),
	(7, 8, '+90 212 555 1007', 'Owner', 0, 1, 'tel-7', 1, 1),
	(8, 9, '+90 212 555 1008', 'Owner', 0, 1, 'tel-8', 1, 1),
	(9, 12, '+90 212 555 1009', 'Store manager', 1, 1, 'tel-9', 1, 1);

INSERT INTO CUS_CUSTOMER_PAYER (ID_CUSTOMER_PAYER, ID_CUSTOMER, ID_CUSTOMER_MAIN) VALUES
	(1, 2, 1),
	(2, 12, 7),
	(3, 1, 1),
	(4, 7, 7);

INSERT INTO CUS_CUSTOMER_ATTRIBUTE (ID_CUSTOMER, DS_BUSINESS_INITIATIVE_NO, FL_BLOCKED_FOR_ORDER) VALUES
	(1, 'BI-2024-001', 0),
	(2, 'BI-2024-002', 0),
	(7, 'BI-2024-007', 0),
	(12, 'BI-2024-012', 0),
	(4, NULL, 1);

INSERT INTO CUS_CUSTOMER_NOTE (ID_CUSTOMER_NOTE, ID_CUSTOMER, DS_NOTE, DT_UPDATE, DS_UNIQUE_KEY, VR_FL_SENT) VALUES
	(1, 1, 'Ask for the promotion shelf at the entrance.', '2024-05-02 10:15:00.000', 'note-1', 1),
	(2, 7, 'Deliveries only before noon.', '2024-05-03 09:00:00.000', 'note-2', 1);

INSERT INTO CUS_CUSTOMER_CREDIT (ID_CUSTOMER_CREDIT, ID_CUSTOMER, DS_CREDIT_CONTROL_AREA, MT_CREDIT_LIMIT, MT_EXPOSURE) VALUES
	(1, 1, 'TR01', 50000, 12500),
	(2, 7, 'TR01', 40000, 30500),
	(3, 12, 'TR01', 20000, 0);

INSERT INTO CUS_CUSTOMER_STOCK_INFORMATION (ID_CUSTOMER, DS_VISIT1_DATE, DS_VISIT2_DATE, DS_VISIT3_DATE) VALUES
	(1, '06.05.2024', '02.05.2024', '29.04.2024'),
	(7, '07.05.2024', '03.05.2024', '30.04.2024');

INSERT INTO CUS_CUSTOMER_REQUEST (ID_CUSTOMER_REQUEST, ID_CUSTOMER, DT_REQUEST, ID_USER, DS_USER, ID_ROUTE, DS_ROUTE, FL_TSM_APPROVAL_NEED, FL_RSM_APPROVAL_NEED, ID_APPROVAL_STATUS, ID_TSM_APPROVAL_STATUS, ID_RSM_APPROVAL_STATUS, ID_TSM, DS_TSM, DT_TSM_APPROVED, ID_RSM, DT_RSM_APPROVED, DS_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 3, '2024-05-06 11:20:00.000', 1001, 'Ahmet Yilmaz', 1, 'R01 Besiktas', 1, 0, 0, 0, 5, 1002, 'Maria Rossi', NULL, NULL, NULL, 'cr-1', 1, 1),
	(2, 1, '2024-05-02 16:05:00.000', 1001, 'Ahmet Yilmaz', 1, 'R01 Besiktas', 1, 0, 1, 1, 5, 1002, 'Maria Rossi', '2024-05-03 09:30:00.000', NULL, NULL, 'cr-2', 1, 1);

INSERT INTO CUS_CUSTOMER_REQUEST_DETAIL (ID_CUSTOMER_REQUEST_DETAIL, ID_CUSTOMER_REQUEST, ID_REQUEST_ATTRIBUTE, DS_OLD_VALUE, DS_NEW_VALUE, DS_UNIQUE_KEY, VR_FL_SENT) VALUES
	(1, 1, 1, 'Yildiz Gida Ltd.', 'Yildiz Gida ve Ticaret Ltd.', 'crd-1', 1),
	(2, 1, 9, '0', '1', 'crd-2', 1),
	(3, 2, 3, 'Next to the bus stop', 'Opposite the bus stop', 'crd-3', 1);

INSERT INTO CUS_DEALER (ID_DEALER, DS_DEALER, ID_DEALER_TYPE, FL_UNIT_PRICE_INCLUDE_TAX, FL_MEM_ORDER_AVAILABLE, FL_MEM_AUDIT_NOT_MANDATORY, FL_MEM_AUDIT_PHOTO_NOT_MANDATORY, FL_ENABLE_PARTIAL_MEM_AUDIT, FL_PAYER_MANDATORY_ON_MEM_TRANSACTIONS, FL_CALCULATE_MEM_INVENTORY_BASED_ON_CUSTOMER_WAREHOUSE) VALUES
	(1, 'Istanbul Distribution', 1, 0, 1, 0, 0, 1, 0, 0),
	(2, 'Anadolu Supermarket Supply', 2, 1, 0, 1, 1, 0, 1, 1);

INSERT INTO CUS_ROUTE (ID_ROUTE, DS_ROUTE, ID_HIERARCHY, ID_ROUTE_CHANNEL_TYPE, ID_FACE_CALL, MT_UTC_OFFSET, FL_OTHERS_CAN_SEE, FL_CAN_SEE_OTHERS, FL_HAS_MULTIPLE_VISIT_TYPE) VALUES
	(1, 'R01 Besiktas', 4, 1, 1, 3, 1, 1, 1),
	(2, 'R02 Kadikoy', 4, 1, 1, 3, 1, 1, 1);

INSERT INTO CUS_AGENT (ID_AGENT, DS_AGENT, ID_USER, ID_ROUTE, ID_VISIT_PLAN, ID_DEALER, ID_SALES_ORG, FL_GPS_ENABLED, FL_DAY_FINISHED, DT_LAST_VISIT_LIST_DAY) VALUES
	(1, 'Ahmet Yilmaz', 1001, 1, 1, 1, 1, 1, NULL, NULL),
	(2, 'Maria Rossi', 1002, 2, 2, 1, 1, 1, NULL, NULL);

INSERT INTO CUS_VISIT_PLAN (ID_VISIT_PLAN, ID_AGENT, ID_ROUTE) VALUES
	(1, 1, 1),
	(2, 2, 2);

INSERT INTO CUS_VISIT_PLAN_DETAIL (ID_VISIT_PLAN_DETAIL, ID_VISIT_PLAN, ID_CUSTOMER, MT_SEQUENCE, DS_DAYS, DS_WEEKS, MT_CYCLE) VALUES
	(1, 1, 1, 1, '1,4', '1,2,3,4', 4),
	(2, 1, 2, 2, '2,5', '1,2,3,4', 4),
	(3, 1, 3, 3, '1,3,5', '1,3', 4),
	(4, 1, 4, 4, '2', '1,2,3,4', 4),
	(5, 1, 5, 5, '3', '1,2,3,4', 4),
	(6, 1, 6, 6, '4,1', '1,3', 4),
	(7, 2, 7, 1, '1,4', '1,2,3,4', 4),
	(8, 2, 8, 2, '2,5', '1,2,3,4', 4),
	(9, 2, 9, 3, '1,3,5', '1,3', 4),
	(10, 2, 10, 4, '2', '1,2,3,4', 4),
	(11, 2, 11, 5, '3', '1,2,3,4', 4),
	(12, 2, 12, 6, '4,1', '1,3', 4),
	(13, 2, 1, 7, '3', '2,4', 4),
	(14, 1, 7, 7, '5', '2,4', 4);

-- Today's visit lists (the day the back end's database is built).

INSERT INTO CUS_VISIT_LIST (ID_VISIT_LIST, ID_VISIT_PLAN, ID_AGENT, DT_VISIT_LIST) VALUES
	(1, 1, 1, date('now', 'localtime')),
	(2, 2, 2, date('now', 'localtime'));

INSERT INTO CUS_VISIT_LIST_DETAIL (ID_VISIT_LIST_DETAIL, ID_VISIT_LIST, ID_CUSTOMER, ID_VISIT_TYPE, MT_SEQUENCE) VALUES
	(1, 1, 1, 1, 1),
	(2, 1, 2, 1, 2),
	(3, 1, 3, 1, 3),
	(4, 1, 4, 2, 4),
	(5, 1, 5, 1, 5),
	(6, 1, 6, 1, 6),
	(7, 2, 7, 1, 1),
	(8, 2, 8, 2, 2),
	(9, 2, 9, 1, 3),
	(10, 2, 10, 1, 4),
	(11, 2, 11, 1, 5),
	(12, 2, 12, 2, 6);

-- Each customer's plans as other routes: a user gets those of the plans that are not his team's.
INSERT INTO CUS_OTHER_ROUTE (ID_OTHER_ROUTE, ID_CUSTOMER, ID_VISIT_PLAN, ID_ROUTE, DS_ROUTE, DS_AGENT) VALUES
	(1, 1, 2, 2, 'R02 Kadikoy', 'Maria Rossi'),
	(2, 7, 1, 1, 'R01 Besiktas', 'Ahmet Yilmaz'),
	(3, 1, 1, 1, 'R01 Besiktas', 'Ahmet Yilmaz'),
	(4, 2, 1, 1, 'R01 Besiktas', 'Ahmet Yilmaz'),
	(5, 3, 1, 1, 'R01 Besiktas', 'Ahmet Yilmaz'),
	(6, 4, 1, 1, 'R01 Besiktas', 'Ahmet Yilmaz'),
	(7, 5, 1, 1, 'R01 Besiktas', 'Ahmet Yilmaz'),
	(8, 6, 1, 1, 'R01 Besiktas', 'Ahmet Yilmaz'),
	(9, 7, 2, 2, 'R02 Kadikoy', 'Maria Rossi'),
	(10, 8, 2, 2, 'R02 Kadikoy', 'Maria Rossi'),
	(11, 9, 2, 2, 'R02 Kadikoy', 'Maria Rossi'),
	(12, 10, 2, 2, 'R02 Kadikoy', 'Maria Rossi'),
	(13, 11, 2, 2, 'R02 Kadikoy', 'Maria Rossi'),
	(14, 12, 2, 2, 'R02 Kadikoy', 'Maria Rossi');

INSERT INTO CUS_VISIT_TYPE (ID_VISIT_TYPE, DS_VISIT_TYPE, ID_ROUTE_CHANNEL_TYPE, ID_FACE_CALL, FL_DEFAULT, FL_ORDER_MANDATORY, FL_AUDIT_VISIT, FL_CERTIFICATION_VISIT, FL_WORKWITH_VISIT) VALUES
	(1, 'Sales visit', NULL, NULL, 1, 1, 0, 0, 0),
	(2, 'Merchandising visit', NULL, NULL, 0, 0, 0, 0, 0),
	(3, 'Audit visit', NULL, NULL, 0, 0, 1, 0, 0),
	(4, 'Certification visit', NULL, NULL, 0, 0, 0, 1, 0),
	(5, 'Work-with visit', NULL, NULL, 0, 0, 0, 0, 1);

INSERT INTO CUS_NO_SALES_REASON (ID_NO_SALES_REASON, DS_NO_SALES_REASON) VALUES
	(1, 'Shop closed'),
	(2, 'Enough stock'),
	(3, 'Owner not present'),
	(4, 'No money'),
	(5, 'Ordered from another supplier');

INSERT INTO CUS_CONTRACT (ID_CONTRACT, ID_CUSTOMER, DS_COMMERCIAL_CONTRACT, DS_PERIOD, ID_PRICE_LIST, DS_PRICE_LIST_TYPE, DS_CREDIT_CONTROL_AREA, MT_DUE_DAYS, FL_ACTIVE, DT_VALID_FROM, DT_VALID_TO) VALUES
	(1, 1, 'C-2024-001', '01.01.2024 - 31.12.2026', 1, 'Key accounts', 'TR01', 30, 1, '2024-01-01 00:00:00.000', '2026-12-31 00:00:00.000'),
	(2, 7, 'C-2024-002', '01.01.2024 - 31.12.2026', 1, 'Key accounts', 'TR01', 45, 1, '2024-01-01 00:00:00.000', '2026-12-31 00:00:00.000'),
	(3, 12, 'C-2024-003', '01.01.2024 - 31.12.2026', NULL, 'Standard', 'TR01', 15, 1, '2024-01-01 00:00:00.000', '2026-12-31 00:00:00.000');

INSERT INTO CUS_CONTRACT_CUSTOMER (ID_CONTRACT_CUSTOMER, ID_CONTRACT, ID_CUSTOMER, ID_PAYMENT_TYPE, FL_PAYER) VALUES
	(1, 1, 1, 2, 1),
	(2, 1, 2, 2, 0),
	(3, 2, 7, 2, 1),
	(4, 2, 12, 2, 0),
	(5, 3, 12, 1, 1);

INSERT INTO CUS_CONTRACT_ASSORTMENT_LIST_CATEGORY (ID_CONTRACT_ASSORTMENT_LIST_CATEGORY, ID_CONTRACT, ID_CATEGORY, DS_CATEGORY) VALUES
	(1, 1, 1, 'Beverages'),
	(2, 1, 2, 'Snacks'),
	(3, 2, 1, 'Beverages'),
	(4, 3, 3, 'Dairy');

INSERT INTO CUS_PRICE_HOLDER (ID_PRICE_HOLDER, ID_PRODUCT, ID_UNIT, ID_CUSTOMER, ID_PRICE_LIST, MT_PRICE, MT_PRICE_WITH_VAT, MT_TAX_RATE) VALUES
	(1, 1, NULL, NULL, NULL, 6.75, 8.1, 20),
	(2, 2, NULL, NULL, NULL, 8.5, 10.2, 20),
	(3, 3, NULL, NULL, NULL, 10.25, 12.3, 20),
	(4, 4, NULL, NULL, NULL, 12.0, 14.4, 20),
	(5, 5, NULL, NULL, NULL, 13.75, 16.5, 20),
	(6, 6, NULL, NULL, NULL, 15.5, 18.6, 20),
	(7, 7, NULL, NULL, NULL, 17.25, 20.7, 20),
	(8, 8, NULL, NULL, NULL, 19.0, 22.8, 20),
	(9, 9, NULL, NULL, NULL, 20.75, 24.9, 20),
	(10, 10, NULL, NULL, NULL, 22.5, 27.0, 20),
	(11, 11, NULL, NULL, NULL, 24.25, 29.1, 20),
	(12, 12, NULL, NULL, NULL, 26.0, 31.2, 20),
	(13, 13, NULL, NULL, NULL, 27.75, 33.3, 20),
	(14, 14, NULL, NULL, NULL, 29.5, 35.4, 20),
	(15, 15, NULL, NULL, NULL, 31.25, 37.5, 20),
	(16, 1, NULL, NULL, 1, 6.25, 7.5, 20),
	(17, 2, NULL, 1, NULL, 8.0, 9.6, 20);

INSERT INTO CUS_CHANNEL_MATRIX (ID_CHANNEL_MATRIX, ID_CHANNEL1, ID_CHANNEL2, ID_CHANNEL3, ID_CHANNEL4, DS_CHANNEL1, DS_CHANNEL2, DS_CHANNEL3, DS_CHANNEL4) VALUES
	(1, 1, 21, 31, 41, 'Food', 'Modern Trade / Supermarkets', 'Chains', 'Large'),
	(2, 1, 21, 31, 42, 'Food', 'Modern Trade / Supermarkets', 'Chains', 'Small'),
	(3, 1, 22, 32, 42, 'Food', 'Traditional Trade / Grocers', 'Independents', 'Small'),
	(4, 1, 22, 32, 43, 'Food', 'Traditional Trade / Grocers', 'Independents', 'Kiosks');

INSERT INTO CUS_CUSTOMER_LIST (ID_CUSTOMER_LIST, DS_CUSTOMER_LIST, ID_USER, ID_CUSTOMER_LIST_TYPE) VALUES
	(1, 'Key accounts Besiktas', 1001, 2),
	(2, 'Kiosks Besiktas', 1001, 2),
	(3, 'Key accounts Kadikoy', 1002, 2),
	(4, 'Kiosks Kadikoy', 1002, 2);

INSERT INTO CUS_CUSTOMER_LIST_DETAIL (ID_CUSTOMER_LIST_DETAIL, ID_CUSTOMER_LIST, ID_CUSTOMER) VALUES
	(1, 1, 1),
	(2, 1, 2),
	(3, 2, 5),
	(4, 3, 7),
	(5, 3, 12),
	(6, 4, 10);

INSERT INTO CUS_REQUEST_ATTRIBUTE (ID_REQUEST_ATTRIBUTE, DS_REQUEST_ATTRIBUTE, FL_TSM_APPROVAL_NEED, FL_RSM_APPROVAL_NEED) VALUES
	(1, 'Title', 0, 0),
	(2, 'Address', 1, 0),
	(3, 'Address detail', 0, 0),
	(4, 'Y hierarchy', 1, 1),
	(5, 'Channel type', 1, 1),
	(6, 'Channel', 1, 0),
	(7, 'Channel level 3', 1, 0),
	(8, 'Channel level 4', 1, 0),
	(9, 'Seasonality', 0, 0),
	(10, 'Virtual on route', 1, 0),
	(11, 'Working hours from', 0, 0),
	(12, 'Working hours to', 0, 0),
	(13, 'Delivery from', 0, 0),
	(14, 'Delivery to', 0, 0),
	(15, 'Latitude', 1, 0),
	(16, 'Longitude', 1, 0);

INSERT INTO PDA_CUSTOMER_SALES_STATISTIC_DETAIL (ID_CUSTOMER_SALES_STATISTIC_DETAIL, ID_CUSTOMER, DT_VISIT, ID_BUSINESS_CATEGORY1, DS_BUSINESS_CATEGORY, MT_SMALLEST, MT_RC, MT_WEIGHT, MT_RUBLE) VALUES
	(1, 1, '2024-04-29 00:00:00.000', 1, 'Beverages', 17, 2.83, 7.65, 212.5),
	(2, 1, '2024-04-29 00:00:00.000', 2, 'Snacks', 20, 3.33, 9.0, 250.0),
	(3, 1, '2024-04-29 00:00:00.000', 3, 'Dairy', 23, 3.83, 10.35, 287.5),
	(4, 1, '2024-05-02 00:00:00.000', 1, 'Beverages', 15, 2.5, 6.75, 187.5),
	(5, 1, '2024-05-02 00:00:00.000', 2, 'Snacks', 18, 3.0, 8.1, 225.0),
	(6, 1, '2024-05-02 00:00:00.000', 3, 'Dairy', 21, 3.5, 9.45, 262.5),
	(7, 1, '2024-05-06 00:00:00.000', 1, 'Beverages', 14, 2.33, 6.3, 175.0),
	(8, 1, '2024-05-06 00:00:00.000', 2, 'Snacks', 17, 2.83, 7.65, 212.5),
	(9, 1, '2024-05-06 00:00:00.000', 3, 'Dairy', 20, 3.33, 9.0, 250.0),
	(10, 2, '2024-04-29 00:00:00.000', 1, 'Beverages', 27, 4.5, 12.15, 337.5),
	(11, 2, '2024-04-29 00:00:00.000', 2, 'Snacks', 30, 5.0, 13.5, 375.0),
	(12, 2, '2024-04-29 00:00:00.000', 3, 'Dairy', 33, 5.5, 14.85, 412.5),
	(13, 2, '2024-05-02 00:00:00.000', 1, 'Beverages', 25, 4.17, 11.25, 312.5),
	(14, 2, '2024-05-02 00:00:00.000', 2, 'Snacks', 28, 4.67, 12.6, 350.0),
	(15, 2, '2024-05-02 00:00:00.000', 3, 'Dairy', 31, 5.17, 13.95, 387.5),
	(16, 2, '2024-05-06 00:00:00.000', 1, 'Beverages', 24, 4.0, 10.8, 300.0),
	(17, 2, '2024-05-06 00:00:00.000', 2, 'Snacks', 27, 4.5, 12.15, 337.5),
	(18, 2, '2024-05-06 00:00:00.000', 3, 'Dairy', 30, 5.0, 13.5, 375.0),
	(19, 7, '2024-04-29 00:00:00.000', 1, 'Beverages', 77, 12.83, 34.65, 962.5),
	(20, 7, '2024-04-29 00:00:00.000', 2, 'Snacks', 80, 13.33, 36.0, 1000.0),
	(21, 7, '2024-04-29 00:00:00.000', 3, 'Dairy', 83, 13.83, 37.35, 1037.5),
	(22, 7, '2024-05-02 00:00:00.000', 1, 'Beverages', 75, 12.5, 33.75, 937.5),
	(23, 7, '2024-05-02 00:00:00.000', 2, 'Snacks', 78, 13.0, 35.1, 975.0),
	(24, 7, '2024-05-02 00:00:00.000', 3, 'Dairy', 81, 13.5, 36.45, 1012.5),
	(25, 7, '2024-05-06 00:00:00.000', 1, 'Beverages', 74, 12.33, 33.3, 925.0),
	(26, 7, '2024-05-06 00:00:00.000', 2, 'Snacks', 77, 12.83, 34.65, 962.5),
	(27, 7, '2024-05-06 00:00:00.000', 3, 'Dairy', 80, 13.33, 36.0, 1000.0);

INSERT INTO SEC_USER_ROLE (ID_USER_ROLE, DS_USER_ROLE) VALUES
	(1, 'Manager chief'),
	(2, 'Sales representative'),
	(3, 'Territory sales manager'),
	(4, 'Regional sales manager'),
	(9, 'Manager');

INSERT INTO SEC_USER_RIGHT (ID_USER_RIGHT, ID_USER, ID_RIGHT) VALUES
	(1, 1001, 1),
	(2, 1001, 2),
	(3, 1001, 3),
	(4, 1001, 4),
	(5, 1001, 5),
	(6, 1001, 6),
	(7, 1001, 7),
	(8, 1001, 8),
	(9, 1001, 9),
	(10, 1001, 10),
	(11, 1001, 11),
	(12, 1001, 12),
	(13, 1001, 13),
	(14, 1001, 14),
	(15, 1001, 15),
	(16, 1001, 16),
	(17, 1001, 17),
	(18, 1001, 18),
	(19, 1001, 19),
	(20, 1001, 20),
	(21, 1001, 21),
	(22, 1001, 22),
	(23, 1001, 23),
	(24, 1001, 24),
	(25, 1001, 25),
	(26, 1001, 26),
	(27, 1001, 27),
	(28, 1002, 1),
	(29, 1002, 3),
	(30, 1002, 5),
	(31, 1002, 7),
	(32, 1002, 8),
	(33, 1002, 9),
	(34, 1002, 10),
	(35, 1002, 11),
	(36, 1002, 17),
	(37, 1002, 18),
	(38, 1002, 19),
	(39, 1002, 20),
	(40, 1002, 21),
	(41, 1002, 22),
	(42, 1002, 23),
	(43, 1002, 24),
	(44, 1002, 25),
	(45, 1002, 26),
	(46, 1002, 27),
	(47, 1005, 1),
	(48, 1005, 2),
	(49, 1005, 3),
	(50, 1005, 4),
	(51, 1005, 5),
	(52, 1005, 7),
	(53, 1005, 8),
	(54, 1005, 9),
	(55, 1005, 10);

-- Selin supervises the routes of the Istanbul promoters (ahmet's and maria's) as a territory sales manager, and stands in
-- for Deniz as regional sales manager and manager; the team members take part in the hierarchy; maria works for a distributor.
UPDATE SEC_USER SET ID_HIERARCHY = 4, FL_HIERARCHY = 1, ID_USER_ROLE = 3 WHERE ID_USER = 1005;
UPDATE SEC_USER SET FL_HIERARCHY = 1 WHERE ID_USER = 1001;
UPDATE SEC_USER SET FL_HIERARCHY = 1, ID_COMPANY = 6 WHERE ID_USER = 1002;

INSERT INTO SEC_REPLACED_USER (ID_REPLACED_USER, ID_USER, ID_USER_REPLACED, ID_USER_ROLE) VALUES
	(1, 1005, 1003, 4),
	(2, 1005, 1003, 9);

INSERT INTO ORG_HIERARCHY (ID_HIERARCHY, DS_HIERARCHY, ID_PARENT, ID_LEVEL, DS_HIERARCHY_TYPE) VALUES
	(1, 'Turkey', NULL, 1, 'S'),
	(2, 'Marmara Region', 1, 2, 'S'),
	(3, 'Istanbul', 2, 3, 'S'),
	(4, 'Istanbul Promoters', 3, 4, 'S'),
	(10, 'Modern Trade', NULL, 1, 'Y'),
	(11, 'Migros', 10, 2, 'Y'),
	(12, 'Migros Jet', 11, 3, 'Y'),
	(13, 'Migros M', 11, 3, 'Y'),
	(14, 'Traditional Trade', NULL, 1, 'Y'),
	(15, 'Independent Grocers', 14, 2, 'Y'),
	(16, 'Bakkal', 15, 3, 'Y'),
	(17, 'Kiosk', 15, 3, 'Y');


-- Rows of SUR
INSERT INTO SUR_SURVEY_CATEGORY (ID_SURVEY_CATEGORY, DS_SURVEY_CATEGORY, MT_DISPLAY_ORDER) VALUES
	(1, 'Merchandising', 1),
	(2, 'Equipment', 2),
	(3, 'Planogram', 3),
	(4, 'Team activities', 4);

-- Types: NULL visit survey, 1 work-with, 2 certification, 3 audit (SurveyType.Type).
INSERT INTO SUR_SURVEY (ID_SURVEY, ID_SURVEY_TYPE, ID_SURVEY_CATEGORY, DS_SURVEY, DS_DESCRIPTION, FL_MANDATORY, FL_DISPLAY_LAST_VISIT_ANSWER, DT_VALID_TO) VALUES
	(1, NULL, 1, 'Store check', 'Shelf, prices and promotion material of the outlet.', 0, 1, '2028-12-31 00:00:00.000'),
	(2, 3, 1, 'Outlet audit', 'Audit of price tags, cleanliness and shelf.', 1, 0, '2028-12-31 00:00:00.000'),
	(3, 2, 4, 'Certification: general requirements', 'Requirements the team member meets in general.', 1, 0, '2028-12-31 00:00:00.000'),
	(4, 2, 4, 'Certification: customer visit', 'Steps of a customer visit.', 0, 0, '2028-12-31 00:00:00.000'),
	(5, 1, 4, 'Work-with assessment', 'Coaching checklist of a work-with day.', 0, 0, '2028-12-31 00:00:00.000');

INSERT INTO SUR_SURVEY_PRODUCT (ID_SURVEY_PRODUCT, ID_SURVEY, ID_PRODUCT, MT_DISPLAY_ORDER) VALUES
	(1, 1, 1, 1),
	(2, 1, 2, 2),
	(3, 1, 3, 3);

INSERT INTO SUR_QUESTION_GROUP (ID_QUESTION_GROUP, DS_QUESTION_GROUP) VALUES
	(1, 'Shelf'),
	(2, 'Knowledge'),
	(3, 'Conduct'),
	(4, 'Visit preparation'),
	(5, 'At the customer');

-- Answer types (AnswerTypes): 1 single choice, 2 multiple choice, 3 whole number, 4 decimal, 5 text, 6 date,
-- 7 check, 8 photo. Questions 1-4 are the AEP question types (QuestionSubTypes); 901-903 are AEP survey questions.
INSERT INTO SUR_SURVEY_QUESTION (ID_QUESTION, ID_SURVEY, ID_AEP, ID_ANSWER_TYPE, ID_QUESTION_SUB_TYPE, ID_QUESTION_GROUP, DS_QUESTION, FL_MANDATORY, FL_ADVANCED, FL_DISPLAY_LAST_VISIT_ANSWER, FL_PRODUCT_RELATED, MT_DISPLAY_ORDER, MT_SCORE, MT_DEFAULT_VALUE, MT_MIN_VALUE, MT_MAX_VALUE) VALUES
	(1, NULL, NULL, 3, 1, NULL, 'Quantity on the shelf', 0, 0, 0, 0, 1, NULL, NULL, NULL, NULL),
	(2, NULL, NULL, 1, 2, NULL, 'Distribution type', 0, 0, 0, 0, 2, NULL, NULL, NULL, NULL),
	(3, NULL, NULL, 7, 3, NULL, 'Out of communication', 0, 0, 0, 0, 3, NULL, NULL, NULL, NULL),
	(4, NULL, NULL, 7, 4, NULL, 'Promotion price applied', 0, 0, 0, 0, 4, NULL, NULL, NULL, NULL),
	(101, 1, NULL, 1, NULL, 1, 'How is the shelf kept?', 1, 0, 0, 0, 1, NULL, NULL, NULL, NULL),
	(102, 1, NULL, 2, NULL, 1, 'Which of our brands are on the shelf?', 0, 0, 0, 0, 2, NULL, NULL, NULL, NULL),
	(103, 1, NULL, 3, NULL, 1, 'Facings of our products', 1, 0, 0, 0, 3, 2, NULL, 0, 100),
	(104, 1, NULL, 4, NULL, NULL, 'Shelf price', 0, 0, 0, 1, 4, NULL, NULL, 0, 1000),
	(105, 1, NULL, 5, NULL, NULL, 'Remarks', 0, 0, 0, 0, 5, NULL, NULL, NULL, NULL),
	(106, 1, NULL, 6, NULL, NULL, 'Next delivery date', 0, 0, 0, 0, 6, NULL, NULL, NULL, NULL),
	(107, 1, NULL, 7, NULL, NULL, 'Promotion material in place', 0, 0, 0, 0, 7, 3, NULL, NULL, NULL),
	(108, 1, NULL, 8, NULL, NULL, 'Photo of the shelf', 0, 0, 0, 0, 8, NULL, NULL, NULL, NULL),
	(201, 2, NULL, 7, NULL, NULL, 'Price tags on every product', 1, 0, 1, 0, 1, 5, NULL, NULL, NULL),
	(202, 2, NULL, 1, NULL, NULL, 'Cleanliness of the outlet', 1, 0, 1, 0, 2, NULL, NULL, NULL, NULL),
	(203, 2, NULL, 8, NULL, NULL, 'Photo of the outlet', 0, 0, 0, 0, 3, NULL, NULL, NULL, NULL),
	(301, 3, NULL, 7, NULL, 2, 'Knows the product range', 1, 0, 0, 0, 1, 10, NULL, NULL, NULL),
	(302, 3, NULL, 7, NULL, 2, 'Knows the current promotions', 0, 1, 0, 0, 2, 15, NULL, NULL, NULL),
	(303, 3, NULL, 7, NULL, 3, 'Is on time for the route', 0, 0, 0, 0, 3, 10, NULL, NULL, NULL),
	(304, 3, NULL, 7, NULL, 3, 'Keeps the vehicle tidy', 0, 1, 0, 0, 4, 5, NULL, NULL, NULL),
	(401, 4, NULL, 7, NULL, 4, 'Checked the customer''s history before the visit', 0, 0, 0, 0, 1, 10, NULL, NULL, NULL),
	(402, 4, NULL, 7, NULL, 5, 'Greeted and introduced the promotions', 0, 1, 0, 0, 2, 10, NULL, NULL, NULL),
	(403, 4, NULL, 7, NULL, 5, 'Counted the stock', 0, 0, 0, 0, 3, 10, NULL, NULL, NULL),
	(404, 4, NULL, 7, NULL, 5, 'Proposed an order', 0, 1, 0, 0, 4, 20, NULL, NULL, NULL),
	(501, 5, NULL, 7, NULL, 4, 'Plans the day', 0, 0, 0, 0, 1, 10, NULL, NULL, NULL),
	(502, 5, NULL, 7, NULL, 5, 'Presents the new products', 0, 0, 0, 0, 2, 10, NULL, NULL, NULL),
	(503, 5, NULL, 7, NULL, 5, 'Handles objections', 0, 0, 0, 0, 3, 10, NULL, NULL, NULL),
	(504, 5, NULL, 7, NULL, 5, 'Closes with an order', 0, 0, 0, 0, 4, 10, NULL, NULL, NULL),
	(901, NULL, 1, 1, NULL, NULL, 'Is the display built as agreed?', 0, 0, 0, 0, 1, NULL, NULL, NULL, NULL),
	(902, NULL, 1, 3, NULL, NULL, 'Facings of the product', 0, 0, 0, 0, 2, NULL, NULL, 0, 50),
	(903, NULL, 2, 7, NULL, NULL, 'Agreed price on the shelf', 1, 0, 0, 0, 1, NULL, NULL, NULL, NULL);

INSERT INTO SUR_SURVEY_ANSWER (ID_SURVEY_ANSWER, ID_QUESTION, ID_ANSWER, DS_ANSWER, MT_SCORE) VALUES
	(1, 101, 1, 'Good', 5),
	(2, 101, 2, 'Average', 3),
	(3, 101, 3, 'Poor', 0),
	(4, 102, 1, 'Brand A', 1),
	(5, 102, 2, 'Brand B', 1),
	(6, 102, 3, 'Brand C', 1),
	(7, 202, 1, 'Clean', 5),
	(8, 202, 2, 'Needs cleaning', 0),
	(9, 901, 1, 'Yes', NULL),
	(10, 901, 2, 'Partly', NULL),
	(11, 901, 3, 'No', NULL);

INSERT INTO SUR_SURVEY_QUESTION_TARGET (ID_SURVEY_QUESTION_TARGET, ID_QUESTION, ID_CUSTOMER, MT_TARGET) VALUES
	(1, 103, 1, 12),
	(2, 103, 2, 8);

INSERT INTO SUR_INVOLVED_SURVEY (ID_INVOLVED_SURVEY, ID_SURVEY, ID_CUSTOMER, DS_SURVEY) VALUES
	(1, 1, 1, 'Store check'), (2, 1, 2, 'Store check'), (3, 1, 3, 'Store check'), (4, 1, 4, 'Store check'),
	(5, 1, 5, 'Store check'), (6, 1, 6, 'Store check'), (7, 1, 7, 'Store check'), (8, 1, 8, 'Store check'),
	(9, 1, 9, 'Store check'), (10, 1, 10, 'Store check'), (11, 1, 11, 'Store check'), (12, 1, 12, 'Store check'),
	(13, 2, 1, 'Outlet audit'), (14, 2, 2, 'Outlet audit'), (15, 2, 3, 'Outlet audit'), (16, 2, 4, 'Outlet audit'),
	(17, 2, 5, 'Outlet audit'), (18, 2, 6, 'Outlet audit');

INSERT INTO SUR_EQUIPMENT_ANSWER (ID_EQUIPMENT_ANSWER, DS_EQUIPMENT_ANSWER) VALUES
	(1, 'In place and working'),
	(2, 'In place, not working'),
	(3, 'Missing');

INSERT INTO SUR_EQUIPMENT_FORMAT (ID_EQUIPMENT_FORMAT, DS_EQUIPMENT_FORMAT) VALUES
	(1, 'Small'),
	(2, 'Large');

INSERT INTO SUR_EQUIPMENT (ID_EQUIPMENT, ID_SURVEY_CATEGORY, ID_EQUIPMENT_FORMAT, DS_EQUIPMENT, DS_SAP_EQUIPMENT_CODE) VALUES
	(1, 2, 2, 'Cooler', 'SAP-100'),
	(2, 2, 1, 'Shelf display', 'SAP-200'),
	(3, 2, 1, 'Counter rack', 'SAP-300');

-- AEP types: 1 trade agreement, 2 promotion (its products are promotions of the agreed products).
INSERT INTO SUR_AEP (ID_AEP, ID_AEP_TYPE, ID_SURVEY_CATEGORY, DS_AEP, DS_DESCRIPTION, DT_START, DT_END) VALUES
	(1, 1, 1, 'Shelf agreement 2026', '<h3>Shelf agreement 2026</h3><p>Products 1 and 2 on eye level, cooler at the entrance.</p>', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000'),
	(2, 1, 1, 'Display agreement 2026', '<h3>Display agreement 2026</h3><p>End cap with the agreed prices.</p>', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000'),
	(3, 2, 1, 'Summer promotion', '<p>Promotion price on products 1 and 4.</p>', '2026-06-01 00:00:00.000', '2028-09-30 00:00:00.000');

INSERT INTO SUR_AEP_CUSTOMER (ID_AEP_CUSTOMER, ID_AEP, ID_CUSTOMER) VALUES
	(1, 1, 1), (2, 1, 2), (3, 1, 3), (4, 1, 4), (5, 1, 5), (6, 1, 6),
	(7, 2, 7), (8, 2, 8), (9, 2, 9), (10, 2, 10), (11, 2, 11),
	(13, 3, 1), (14, 3, 2), (15, 3, 3), (16, 3, 7), (17, 3, 8);

-- Assortment list 1: Trebuie (focus product).
INSERT INTO SUR_AEP_PRODUCT (ID_AEP_PRODUCT, ID_AEP, ID_PRODUCT, ID_ASSORTMENT_LIST_TYPE, FL_TRADE_ITEM_BASED_QUESTION) VALUES
	(1, 1, 1, 1, 1),
	(2, 1, 2, 1, 0),
	(3, 1, 3, NULL, 0),
	(4, 2, 4, 1, 1),
	(5, 2, 5, NULL, 0),
	(6, 3, 1, NULL, 0),
	(7, 3, 4, NULL, 0);

INSERT INTO SUR_AEP_DISTRIBUTION_TYPE (ID_AEP_DISTRIBUTION_TYPE, DS_AEP_DISTRIBUTION_TYPE) VALUES
	(1, 'None'),
	(2, 'Active'),
	(3, 'Passive');

INSERT INTO SUR_AEP_EQUIPMENT (ID_AEP_EQUIPMENT, ID_AEP, DS_AEP_EQUIPMENT, FL_MANDATORY_ANSWER) VALUES
	(1, 1, 'Cooling', 0),
	(2, 2, 'Displays', 1);

INSERT INTO SUR_AEP_EQUIPMENT_DETAIL (ID_AEP_EQUIPMENT_DETAIL, ID_AEP_EQUIPMENT, ID_EQUIPMENT, ID_CUSTOMER, DS_EQUIPMENT_POSITION, DT_START, DT_END) VALUES
	(1, 1, 1, NULL, 'Entrance', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000'),
	(2, 1, 3, 1, 'Checkout', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000'),
	(3, 2, 2, NULL, 'Aisle 3', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000');

INSERT INTO SUR_AEP_PLANOGRAM (ID_AEP_PLANOGRAM, ID_AEP, ID_CUSTOMER, ID_SURVEY_CATEGORY, DS_AEP_PLANOGRAM, DT_START, DT_END, FL_MANDATORY_ANSWER, FL_MANDATORY_PHOTO_ANSWER) VALUES
	(1, 1, NULL, 3, 'Beverage shelf', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000', 0, 0),
	(2, NULL, 2, 3, 'Checkout display', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000', 0, 0),
	(3, 2, NULL, 3, 'End cap', '2026-01-01 00:00:00.000', '2028-12-31 00:00:00.000', 1, 1);

INSERT INTO SUR_AEP_PLANOGRAM_DETAIL (ID_AEP_PLANOGRAM_DETAIL, ID_AEP_PLANOGRAM, DS_DESCRIPTION, DS_UNIQUE_KEY) VALUES
	(1, 1, 'Shelf, front view', 'planogram-1-front'),
	(2, 1, 'Shelf, side view', 'planogram-1-side'),
	(3, 2, 'Checkout display', 'planogram-2'),
	(4, 3, 'End cap', 'planogram-3');


-- Rows of TSM, PDA
INSERT INTO TSM_ACTIVITY_TYPE (ID_ACTIVITY_TYPE, DS_ACTIVITY_TYPE, DS_COLOR) VALUES
	(1, 'Work with', '#4CAF50'),
	(2, 'Audit', '#2196F3'),
	(3, 'Certification', '#FF9800'),
	(4, 'Visit plan', '#9C27B0'),
	(5, 'Meeting', '#607D8B');

INSERT INTO TSM_ACTIVITY_STATUS (ID_ACTIVITY_STATUS, DS_ACTIVITY_STATUS) VALUES
	(1, 'Active'),
	(2, 'Completed'),
	(3, 'Cancelled');

INSERT INTO TSM_ACTIVITY_SUBJECT (ID_ACTIVITY_SUBJECT, DS_ACTIVITY_SUBJECT) VALUES
	(1, 'Negotiation skills'),
	(2, 'Merchandising'),
	(3, 'Route discipline');

INSERT INTO TSM_CERTIFICATION_TYPE (ID_CERTIFICATION_TYPE, DS_CERTIFICATION_TYPE) VALUES
	(1, 'Certification A (sales representative)'),
	(2, 'Certification B (supervisor)');

INSERT INTO TSM_EXECUTION_STATUS (ID_EXECUTION_STATUS, DS_EXECUTION_STATUS) VALUES
	(1, 'Not finished'),
	(2, 'Finished');

INSERT INTO TSM_ACTIVITY (ID_ACTIVITY, ID_ACTIVITY_TYPE, ID_ACTIVITY_STATUS, ID_ACTIVITY_SUBJECT, ID_USER, ID_CERTIFICATION_TYPE, ID_SURVEY_GENERAL_REQUIREMENT, ID_SURVEY_CUSTOMER_ACTIVITY, ID_SURVEY_EMPLOYEE_ASSESSMENT, ID_SURVEY_CR_PERFORMANCE, ID_SURVEY_HEALTH_SECURITY, DT_ACTIVITY_START, DT_ACTIVITY_END, DS_COMMENT, DS_UNIQUE_KEY, FL_FROM_WEB, VALID, VR_FL_SENT) VALUES
	(1, 1, 1, 1, 1001, NULL, NULL, NULL, 4, 5, NULL, date('now'), date('now'), 'Work with Maria on route 2', 'c1d7a3f0-0001-4a6e-9f10-5a1e00000001', 1, 1, 1),
	(2, 2, 1, NULL, 1001, NULL, NULL, NULL, NULL, NULL, NULL, date('now', '+1 day'), date('now', '+1 day'), 'Audit of the route 2 customers', 'c1d7a3f0-0002-4a6e-9f10-5a1e00000002', 1, 1, 1),
	(3, 5, 1, NULL, 1001, NULL, NULL, NULL, NULL, NULL, NULL, date('now', '+2 day'), date('now', '+2 day'), 'Monthly team meeting', 'c1d7a3f0-0003-4a6e-9f10-5a1e00000003', 1, 1, 1),
	(4, 3, 1, NULL, 1002, 1, 3, 4, NULL, NULL, NULL, date('now'), date('now'), 'Certification of Ahmet', 'c1d7a3f0-0004-4a6e-9f10-5a1e00000004', 1, 1, 1),
	(5, 1, 1, 2, 1005, NULL, NULL, NULL, 5, 1, NULL, date('now'), date('now'), 'Work with Ahmet on route 1', 'c1d7a3f0-0005-4a6e-9f10-5a1e00000005', 1, 1, 1),
	(6, 3, 1, NULL, 1005, 1, 3, 4, NULL, NULL, NULL, date('now'), date('now'), 'Certification of Maria', 'c1d7a3f0-0006-4a6e-9f10-5a1e00000006', 1, 1, 1),
	(7, 2, 1, NULL, 1005, NULL, NULL, 2, NULL, NULL, NULL, date('now'), date('now'), 'Audit of the team''s customers', 'c1d7a3f0-0007-4a6e-9f10-5a1e00000007', 1, 1, 1);

INSERT INTO TSM_ACTIVITY_DATE (ID_ACTIVITY_DATE, ID_ACTIVITY, DT_ACTIVITY, DT_DAY_START, DT_DAY_END, DS_UNIQUE_KEY, DS_ACTIVITY_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, date('now'), NULL, NULL, 'd2e8b4a1-0001-4b7f-8a21-6b2f00000001', 'c1d7a3f0-0001-4a6e-9f10-5a1e00000001', 1, 1),
	(2, 2, date('now', '+1 day'), NULL, NULL, 'd2e8b4a1-0002-4b7f-8a21-6b2f00000002', 'c1d7a3f0-0002-4a6e-9f10-5a1e00000002', 1, 1),
	(3, 3, date('now', '+2 day'), NULL, NULL, 'd2e8b4a1-0003-4b7f-8a21-6b2f00000003', 'c1d7a3f0-0003-4a6e-9f10-5a1e00000003', 1, 1),
	(4, 4, date('now'), NULL, NULL, 'd2e8b4a1-0004-4b7f-8a21-6b2f00000004', 'c1d7a3f0-0004-4a6e-9f10-5a1e00000004', 1, 1),
	(5, 5, date('now'), NULL, NULL, 'd2e8b4a1-0005-4b7f-8a21-6b2f00000005', 'c1d7a3f0-0005-4a6e-9f10-5a1e00000005', 1, 1),
	(6, 6, date('now'), NULL, NULL, 'd2e8b4a1-0006-4b7f-8a21-6b2f00000006', 'c1d7a3f0-0006-4a6e-9f10-5a1e00000006', 1, 1),
	(7, 7, date('now'), NULL, NULL, 'd2e8b4a1-0007-4b7f-8a21-6b2f00000007', 'c1d7a3f0-0007-4a6e-9f10-5a1e00000007', 1, 1);

INSERT INTO TSM_ACTIVITY_MEMBER (ID_ACTIVITY_MEMBER, ID_ACTIVITY, ID_USER, DS_UNIQUE_KEY, DS_ACTIVITY_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, 1002, 'e3f9c5b2-0001-4c80-9b32-7c3000000001', 'c1d7a3f0-0001-4a6e-9f10-5a1e00000001', 1, 1),
	(2, 2, 1002, 'e3f9c5b2-0002-4c80-9b32-7c3000000002', 'c1d7a3f0-0002-4a6e-9f10-5a1e00000002', 1, 1),
	(3, 4, 1001, 'e3f9c5b2-0003-4c80-9b32-7c3000000003', 'c1d7a3f0-0004-4a6e-9f10-5a1e00000004', 1, 1),
	(4, 5, 1001, 'e3f9c5b2-0004-4c80-9b32-7c3000000004', 'c1d7a3f0-0005-4a6e-9f10-5a1e00000005', 1, 1),
	(5, 6, 1002, 'e3f9c5b2-0005-4c80-9b32-7c3000000005', 'c1d7a3f0-0006-4a6e-9f10-5a1e00000006', 1, 1),
	(6, 7, 1001, 'e3f9c5b2-0006-4c80-9b32-7c3000000006', 'c1d7a3f0-0007-4a6e-9f10-5a1e00000007', 1, 1),
	(7, 7, 1002, 'e3f9c5b2-0007-4c80-9b32-7c3000000007', 'c1d7a3f0-0007-4a6e-9f10-5a1e00000007', 1, 1);

INSERT INTO TSM_TASK_TYPE (ID_TASK_TYPE, DS_TASK_TYPE) VALUES
	(1, 'Display'),
	(2, 'Price check'),
	(3, 'Collect information');

INSERT INTO TSM_TASK_EXECUTION_STATUS (ID_TASK_EXECUTION_STATUS, DS_TASK_EXECUTION_STATUS) VALUES
	(1, 'To do'),
	(2, 'Overdue'),
	(3, 'Done'),
	(4, 'Not done'),
	(5, 'Approved'),
	(6, 'Rejected');

INSERT INTO TSM_TASK (ID_TASK, ID_TASK_TYPE, DS_TASK, DS_DESCRIPTION, DT_DEADLINE, FL_PHOTO_MANDATORY, ID_USER_INSERT, DT_INSERT, FL_WEB, DS_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, 'Set up the summer display', 'Put the summer stand at the entrance, next to the cold drinks.', date('now', '+7 day'), 1, 1003, date('now', '-3 day'), 1, 'f4a0d6c3-0001-4d91-8c43-8d4100000001', 1, 1),
	(2, 2, 'Check shelf prices', 'Compare the shelf prices of the 1 l range with the price list.', date('now', '+3 day'), 0, 1003, date('now', '-2 day'), 1, 'f4a0d6c3-0002-4d91-8c43-8d4100000002', 1, 1),
	(3, 3, 'Ask for the new opening hours', 'The store changes its opening hours; note them.', date('now', '-1 day'), 0, 1003, date('now', '-10 day'), 1, 'f4a0d6c3-0003-4d91-8c43-8d4100000003', 1, 1),
	(4, 1, 'Refresh the window poster', 'Replace the faded poster with the new campaign one.', date('now', '-2 day'), 1, 1003, date('now', '-6 day'), 1, 'f4a0d6c3-0004-4d91-8c43-8d4100000004', 1, 1),
	(5, 2, 'Check the cooler prices', 'Compare the prices in the cooler with the price list.', date('now', '+2 day'), 0, 1005, date('now', '-4 day'), 0, 'f4a0d6c3-0005-4d91-8c43-8d4100000005', 1, 1),
	(6, 1, 'Build the end-of-aisle display', 'Put the snacks on the end-of-aisle stand.', date('now', '+1 day'), 0, 1005, date('now', '-5 day'), 0, 'f4a0d6c3-0006-4d91-8c43-8d4100000006', 1, 1);

INSERT INTO TSM_TASK_CUSTOMER (ID_TASK_CUSTOMER, ID_TASK, ID_CUSTOMER, ID_TASK_EXECUTION_STATUS, DS_COMMENT, DT_COMPLETED, ID_USER_COMPLETED, DT_APPROVED, ID_USER_APPROVED, FL_WEB, DS_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, 1, 1, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0001-4ea2-9d54-9e5200000001', 1, 1),
	(2, 2, 2, 1, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0002-4ea2-9d54-9e5200000002', 1, 1),
	(3, 3, 3, 3, 'New hours: 08:00-21:00', date('now', '-1 day'), 1001, NULL, NULL, 1, 'a5b1e7d4-0003-4ea2-9d54-9e5200000003', 1, 1),
	(4, 1, 7, 1, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0004-4ea2-9d54-9e5200000004', 1, 1),
	(5, 4, 8, 2, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0005-4ea2-9d54-9e5200000005', 1, 1),
	(6, 2, 9, 5, 'Prices match the list', date('now', '-2 day'), 1002, date('now', '-1 day'), 1003, 1, 'a5b1e7d4-0006-4ea2-9d54-9e5200000006', 1, 1),
	(7, 5, 1, 3, 'Prices match the list', date('now', '-1 day'), 1001, NULL, NULL, 0, 'a5b1e7d4-0007-4ea2-9d54-9e5200000007', 1, 1),
	(8, 5, 7, 4, 'The cooler was locked', date('now', '-1 day'), 1002, NULL, NULL, 0, 'a5b1e7d4-0008-4ea2-9d54-9e5200000008', 1, 1),
	(9, 6, 2, 1, NULL, NULL, NULL, NULL, NULL, 0, 'a5b1e7d4-0009-4ea2-9d54-9e5200000009', 1, 1);

INSERT INTO TSM_TASK_EXTERNAL_CUSTOMER_ACTIVITY (ID_TASK_EXTERNAL_CUSTOMER_ACTIVITY, ID_TASK_CUSTOMER) VALUES
	(1, 6);

INSERT INTO TSM_TASK_CONFIGURATION_CUSTOMER_ANSWER (ID_TASK_CONFIGURATION_CUSTOMER_ANSWER, ID_TASK_CUSTOMER) VALUES
	(1, 3);

INSERT INTO PDA_PHOTO_QUALITY (ID_PHOTO_QUALITY, DS_PHOTO_QUALITY, MT_WIDTH, MT_HEIGHT) VALUES
	(1, 'Low', 800, 600),
	(2, 'Medium', 1280, 960),
	(3, 'High', 1600, 1200);

INSERT INTO PDA_MESSAGE (ID_MESSAGE, ID_MESSAGE_TYPE, ID_USER, ID_CUSTOMER, DS_MESSAGE, DT_VALID_FROM) VALUES
	(1, 1, 1001, NULL, 'The new price list is valid from Monday.', date('now', '-2 day')),
	(2, 1, 1001, NULL, 'Please send your visits before 18:00.', date('now')),
	(3, 2, 1001, 1, 'The customer asks for a delivery before noon.', date('now', '-1 day')),
	(4, 1, 1002, NULL, 'Team meeting on Friday at 09:00.', date('now', '-1 day')),
	(5, 1, 1002, NULL, 'The summer campaign starts next week.', date('now')),
	(6, 2, 1002, 7, 'The customer has moved to the next street.', date('now', '-3 day'));


-- Rows of ORD, PRD, PRM
INSERT INTO PRD_UNIT (ID_UNIT, DS_UNIT, DS_UNIT_SHORT, FL_ALLOW_DECIMAL) VALUES
	(4, 'Piece', 'PC', 0),
	(7, 'Kilogram', 'KG', 1),
	(14, 'Case', 'CS', 0),
	(21, 'Pallet', 'PAL', 0);

INSERT INTO PRD_CATEGORY (ID_CATEGORY, DS_CATEGORY) VALUES
	(1, 'Beverages'),
	(2, 'Snacks'),
	(3, 'Dairy'),
	(11, 'Fizz Cola'),
	(12, 'Clear Spring'),
	(13, 'Sunny'),
	(14, 'Crunchy'),
	(15, 'Alpen'),
	(21, '0.33 L'),
	(22, '0.5 L'),
	(23, '1 L'),
	(24, '1.5 L'),
	(25, '40 g'),
	(26, '100 g'),
	(27, '200 g'),
	(28, '500 g');

INSERT INTO PRD_BUSINESS_CATEGORY (ID_BUSINESS_CATEGORY, DS_BUSINESS_CATEGORY, ID_LEVEL) VALUES
	(1, 'Drinks', 1),
	(2, 'Food', 1),
	(11, 'Soft drinks', 2),
	(12, 'Water', 2),
	(13, 'Juices', 2),
	(14, 'Salty snacks', 2),
	(15, 'Milk products', 2),
	(21, 'Carbonated', 3),
	(22, 'Still', 3),
	(23, 'Chips', 3),
	(24, 'Fresh dairy', 3),
	(25, 'Cheese', 3);

INSERT INTO PRD_PRODUCT (ID_PRODUCT, DS_PRODUCT, DS_PRODUCT_LONG, ID_PRODUCT_TYPE, DS_TRADE_ITEM_ERP_CODE, DS_ERP_CODE_DEFAULT, DS_ERP_CODE_GTIN, FL_PRIMARY_GTIN, ID_BUSINESS_CATEGORY1, ID_BUSINESS_CATEGORY2, ID_BUSINESS_CATEGORY3, ID_CATEGORY1, ID_CATEGORY3, ID_CATEGORY7) VALUES
	(1, 'Fizz Cola 0.33 L', 'Fizz Cola 0.33 L can, case of 24', 1, 'TI-1001', 'ERP-1001', '8690000010019', 1, 1, 11, 21, 1, 11, 21),
	(2, 'Fizz Cola 1 L', 'Fizz Cola 1 L bottle, case of 12', 1, 'TI-1002', 'ERP-1002', '8690000010026', 1, 1, 11, 21, 1, 11, 23),
	(3, 'Fizz Cola 1.5 L', 'Fizz Cola 1.5 L bottle, case of 6', 1, 'TI-1003', 'ERP-1003', '8690000010033', 1, 1, 11, 21, 1, 11, 24),
	(4, 'Fizz Cola Zero 0.33 L', 'Fizz Cola Zero 0.33 L can, case of 24', 1, 'TI-1004', 'ERP-1004', '8690000010040', 1, 1, 11, 21, 1, 11, 21),
	(5, 'Clear Spring Water 0.5 L', 'Clear Spring still water 0.5 L, case of 24', 1, 'TI-1005', 'ERP-1005', '8690000010057', 1, 1, 12, 22, 1, 12, 22),
	(6, 'Clear Spring Water 1.5 L', 'Clear Spring still water 1.5 L, case of 6', 1, 'TI-1006', 'ERP-1006', '8690000010064', 1, 1, 12, 22, 1, 12, 24),
	(7, 'Sunny Orange Juice 1 L', 'Sunny orange juice 1 L carton, case of 12', 1, 'TI-1007', 'ERP-1007', '8690000010071', 1, 1, 13, 22, 1, 13, 23),
	(8, 'Sunny Apple Juice 1 L', 'Sunny apple juice 1 L carton, case of 12', 1, 'TI-1008', 'ERP-1008', '8690000010088', 0, 1, 13, 22, 1, 13, 23),
	(9, 'Crunchy Chips Salt 40 g', 'Crunchy potato chips salted 40 g, box of 30', 2, 'TI-1009', 'ERP-1009', '8690000010095', 1, 2, 14, 23, 2, 14, 25),
	(10, 'Crunchy Chips Paprika 100 g', 'Crunchy potato chips paprika 100 g, box of 20', 2, 'TI-1010', 'ERP-1010', '8690000010101', 1, 2, 14, 23, 2, 14, 26),
	(11, 'Crunchy Chips Salt 200 g', 'Crunchy potato chips salted 200 g, box of 12', 2, 'TI-1011', 'ERP-1011', '8690000010118', 1, 2, 14, 23, 2, 14, 27),
	(12, 'Alpen Milk 1 L', 'Alpen whole milk 1 L, case of 12', 1, 'TI-1012', 'ERP-1012', '8690000010125', 1, 2, 15, 24, 3, 15, 23),
	(13, 'Alpen Yoghurt 500 g', 'Alpen plain yoghurt 500 g, case of 8', 1, 'TI-1013', 'ERP-1013', '8690000010132', 1, 2, 15, 24, 3, 15, 28),
	(14, 'Alpen White Cheese 200 g', 'Alpen white cheese 200 g, case of 10', 1, 'TI-1014', 'ERP-1014', '8690000010149', 0, 2, 15, 25, 3, 15, 27),
	(15, 'Alpen Kefir 0.5 L', 'Alpen kefir 0.5 L bottle, case of 12', 1, 'TI-1015', 'ERP-1015', '8690000010156', 1, 2, 15, 24, 3, 15, 22);

INSERT INTO PRD_PRODUCT_CACHE (ID_PRODUCT, DS_PRODUCT, DS_PRODUCT_NO, DS_ERP_CODE_DEFAULT, DS_ERP_CODE_GTIN, FL_PRIMARY_GTIN, FL_ENABLED_FOR_DIRECT, FL_ENABLED_FOR_INDIRECT, ID_PRODUCT_TYPE, ID_BUSINESS_CATEGORY1, DS_BUSINESS_CATEGORY1, ID_CATEGORY3, DS_CATEGORY3, ID_CATEGORY7, DS_CATEGORY7, ID_UNIT_SMALL, ID_UNIT_SALES, MT_DIVISIBLE_ON_PRODUCT, MT_MULTIPLIER_RC) VALUES
	(1, 'Fizz Cola 0.33 L', 'P-0001', 'ERP-1001', '8690000010019', 1, 1, 1, 1, 1, 'Drinks', 11, 'Fizz Cola', 21, '0.33 L', 4, 14, 6, 0.041667),
	(2, 'Fizz Cola 1 L', 'P-0002', 'ERP-1002', '8690000010026', 1, 1, 1, 1, 1, 'Drinks', 11, 'Fizz Cola', 23, '1 L', 4, 14, NULL, 0.083333),
	(3, 'Fizz Cola 1.5 L', 'P-0003', 'ERP-1003', '8690000010033', 1, 1, 1, 1, 1, 'Drinks', 11, 'Fizz Cola', 24, '1.5 L', 4, 14, NULL, 0.166667),
	(4, 'Fizz Cola Zero 0.33 L', 'P-0004', 'ERP-1004', '8690000010040', 1, 1, 1, 1, 1, 'Drinks', 11, 'Fizz Cola', 21, '0.33 L', 4, 14, 6, 0.041667),
	(5, 'Clear Spring Water 0.5 L', 'P-0005', 'ERP-1005', '8690000010057', 1, 1, 1, 1, 1, 'Drinks', 12, 'Clear Spring', 22, '0.5 L', 4, 14, NULL, 0.041667),
	(6, 'Clear Spring Water 1.5 L', 'P-0006', 'ERP-1006', '8690000010064', 1, 1, 1, 1, 1, 'Drinks', 12, 'Clear Spring', 24, '1.5 L', 4, 14, NULL, 0.166667),
	(7, 'Sunny Orange Juice 1 L', 'P-0007', 'ERP-1007', '8690000010071', 1, 1, 1, 1, 1, 'Drinks', 13, 'Sunny', 23, '1 L', 4, 14, NULL, 0.083333),
	(8, 'Sunny Apple Juice 1 L', 'P-0008', 'ERP-1008', '8690000010088', 0, 1, 1, 1, 1, 'Drinks', 13, 'Sunny', 23, '1 L', 4, 14, NULL, 0.083333),
	(9, 'Crunchy Chips Salt 40 g', 'P-0009', 'ERP-1009', '8690000010095', 1, 1, 1, 2, 2, 'Food', 14, 'Crunchy', 25, '40 g', 4, 4, NULL, 0.033333),
	(10, 'Crunchy Chips Paprika 100 g', 'P-0010', 'ERP-1010', '8690000010101', 1, 1, 1, 2, 2, 'Food', 14, 'Crunchy', 26, '100 g', 4, 4, NULL, 0.05),
	(11, 'Crunchy Chips Salt 200 g', 'P-0011', 'ERP-1011', '8690000010118', 1, 1, 1, 2, 2, 'Food', 14, 'Crunchy', 27, '200 g', 4, 4, NULL, 0.083333),
	(12, 'Alpen Milk 1 L', 'P-0012', 'ERP-1012', '8690000010125', 1, 1, 1, 1, 2, 'Food', 15, 'Alpen', 23, '1 L', 4, 14, NULL, 0.083333),
	(13, 'Alpen Yoghurt 500 g', 'P-0013', 'ERP-1013', '8690000010132', 1, 1, 0, 1, 2, 'Food', 15, 'Alpen', 28, '500 g', 4, 14, NULL, 0.125),
	(14, 'Alpen White Cheese 200 g', 'P-0014', 'ERP-1014', '8690000010149', 0, 1, 1, 1, 2, 'Food', 15, 'Alpen', 27, '200 g', 4, 14, NULL, 0.1),
	(15, 'Alpen Kefir 0.5 L', 'P-0015', 'ERP-1015', '8690000010156', 1, 1, 1, 1, 2, 'Food', 15, 'Alpen', 22, '0.5 L', 4, 14, NULL, 0.083333);

INSERT INTO PRD_PRODUCT_UNIT (ID_PRODUCT_UNIT, ID_PRODUCT, ID_UNIT, MT_MULTIPLIER, MT_WEIGHT_NET, MT_WEIGHT_GROSS) VALUES
	(1, 1, 4, 1, 0.33, 0.35),
	(2, 1, 14, 24, 7.92, 8.6),
	(3, 1, 21, 1920, 633.6, 700),
	(4, 2, 4, 1, 1, 1.05),
	(5, 2, 14, 12, 12, 12.8),
	(6, 3, 4, 1, 1.5, 1.56),
	(7, 3, 14, 6, 9, 9.5),
	(8, 4, 4, 1, 0.33, 0.35),
	(9, 4, 14, 24, 7.92, 8.6),
	(10, 4, 21, 1920, 633.6, 700),
	(11, 5, 4, 1, 0.5, 0.52),
	(12, 5, 14, 24, 12, 12.7),
	(13, 6, 4, 1, 1.5, 1.54),
	(14, 6, 14, 6, 9, 9.4),
	(15, 6, 21, 540, 810, 860),
	(16, 7, 4, 1, 1, 1.04),
	(17, 7, 14, 12, 12, 12.6),
	(18, 8, 4, 1, 1, 1.04),
	(19, 8, 14, 12, 12, 12.6),
	(20, 9, 4, 1, 0.04, 0.045),
	(21, 9, 14, 30, 1.2, 1.5),
	(22, 10, 4, 1, 0.1, 0.11),
	(23, 10, 14, 20, 2, 2.4),
	(24, 11, 4, 1, 0.2, 0.22),
	(25, 11, 14, 12, 2.4, 2.8),
	(26, 12, 4, 1, 1, 1.04),
	(27, 12, 14, 12, 12, 12.6),
	(28, 13, 4, 1, 0.5, 0.53),
	(29, 13, 14, 8, 4, 4.4),
	(30, 14, 4, 1, 0.2, 0.21),
	(31, 14, 14, 10, 2, 2.2),
	(32, 14, 7, 5, 1, 1.05),
	(33, 15, 4, 1, 0.5, 0.53),
	(34, 15, 14, 12, 6, 6.5);

INSERT INTO PRD_PRODUCT_DEALER_CODE (ID_PRODUCT_DEALER_CODE, ID_PRODUCT, ID_DEALER, DS_DEALER_CODE, MT_DIVISIBLE) VALUES
	(1, 1, 1, 'ID-FC033', 6),
	(2, 2, 1, 'ID-FC100', NULL),
	(3, 3, 1, 'ID-FC150', NULL),
	(4, 4, 1, 'ID-FZ033', 6),
	(5, 5, 1, 'ID-CS050', 12),
	(6, 6, 1, 'ID-CS150', NULL),
	(7, 7, 1, 'ID-SO100', NULL),
	(8, 8, 1, 'ID-SA100', NULL),
	(9, 9, 1, 'ID-CC040', 10),
	(10, 10, 1, 'ID-CP100', NULL),
	(11, 11, 1, 'ID-CC200', NULL),
	(12, 12, 1, 'ID-AM100', NULL),
	(13, 14, 1, 'ID-AC200', NULL),
	(14, 1, 2, 'AS-1001', 24),
	(15, 5, 2, 'AS-1005', 24),
	(16, 12, 2, 'AS-1012', 12);

INSERT INTO PRD_MAIN_PRODUCT_COVERAGE (ID_MAIN_PRODUCT_COVERAGE, ID_PRODUCT, DT_VALID_FROM, DT_VALID_TO) VALUES
	(1, 1, '2024-01-01 00:00:00.000', NULL),
	(2, 2, '2024-01-01 00:00:00.000', NULL),
	(3, 3, '2024-01-01 00:00:00.000', NULL),
	(4, 4, '2024-01-01 00:00:00.000', NULL),
	(5, 5, '2024-01-01 00:00:00.000', NULL),
	(6, 6, '2024-01-01 00:00:00.000', NULL),
	(7, 7, '2024-01-01 00:00:00.000', NULL),
	(8, 8, '2024-01-01 00:00:00.000', '2025-06-30 00:00:00.000'),
	(9, 8, '2026-01-01 00:00:00.000', NULL),
	(10, 9, '2024-01-01 00:00:00.000', NULL),
	(11, 10, '2024-01-01 00:00:00.000', NULL),
	(12, 11, '2024-01-01 00:00:00.000', NULL),
	(13, 12, '2024-01-01 00:00:00.000', NULL),
	(14, 13, '2024-01-01 00:00:00.000', NULL),
	(15, 14, '2024-01-01 00:00:00.000', NULL),
	(16, 15, '2030-01-01 00:00:00.000', NULL);

INSERT INTO PRD_FAVORITE_DETAIL_SUMMARY (ID_FAVORITE_DETAIL_SUMMARY, ID_CUSTOMER, ID_PRODUCT, ID_UNIT, MT_QUANTITY) VALUES
	(1, 1, 1, 14, 5),
	(2, 1, 5, 14, 2),
	(3, 2, 2, 14, 3),
	(4, 3, 2, 14, 1),
	(5, 3, 9, 4, 30),
	(6, 4, 1, 4, 12),
	(7, 7, 1, 14, 10),
	(8, 7, 12, 14, 4),
	(9, 8, 3, 14, 2),
	(10, 10, 10, 4, 20);

INSERT INTO PRD_PRODUCT_GROUP (ID_PRODUCT_GROUP, DS_PRODUCT_GROUP) VALUES
	(1, 'Fizz Cola cans'),
	(2, 'Crunchy chips');

INSERT INTO PRD_PRODUCT_GROUP_DETAIL (ID_PRODUCT_GROUP_DETAIL, ID_PRODUCT_GROUP, ID_PRODUCT) VALUES
	(1, 1, 1),
	(2, 1, 4),
	(3, 2, 9),
	(4, 2, 10),
	(5, 2, 11);

INSERT INTO PRM_PROMOTION_TYPE (ID_PROMOTION_TYPE, DS_PROMOTION_TYPE, FL_CONSTANT, ID_APPLICATION_MODE) VALUES
	(1, 'Volume discount', 0, 1),
	(2, 'Free goods', 0, 3),
	(3, 'Compulsory bundle', 0, 2),
	(4, 'Optional discount', 0, 3),
	(10, 'ASM push', 1, 3);

INSERT INTO PRM_PROMOTION (ID_PROMOTION, DS_PROMOTION, DS_NOTE, ID_PROMOTION_TYPE, DT_VALID_FROM, DT_VALID_TO) VALUES
	(1, 'Fizz Cola volume discount', '5 % off Fizz Cola lines from 5 cases of Fizz Cola.', 1, '2024-01-01 00:00:00.000', '2030-12-31 00:00:00.000'),
	(2, 'Crunchy free chips', '10 free packs of Crunchy chips for 2 cases of Crunchy.', 2, '2024-01-01 00:00:00.000', '2030-12-31 00:00:00.000'),
	(3, 'Water bundle', '1 free case of Clear Spring 0.5 L for 3 cases of Clear Spring 1.5 L.', 3, '2024-01-01 00:00:00.000', '2030-12-31 00:00:00.000'),
	(4, 'Alpen dairy discount', '3 % off Alpen lines from 2 cases of Alpen.', 4, '2024-01-01 00:00:00.000', '2030-12-31 00:00:00.000'),
	(5, 'Summer juice discount', '10 % off Sunny juices (expired).', 1, '2024-06-01 00:00:00.000', '2024-08-31 00:00:00.000'),
	(10, 'ASM push Fizz Cola cans', 'Fizz Cola cans given to the outlet in full.', 10, '2024-01-01 00:00:00.000', '2030-12-31 00:00:00.000'),
	(11, 'ASM push Crunchy chips', 'Crunchy chips given to the outlet in full.', 10, '2024-01-01 00:00:00.000', '2030-12-31 00:00:00.000');

INSERT INTO PRM_PROMOTION_RULE (ID_PROMOTION_RULE, ID_PROMOTION, DS_RULE) VALUES
	(1, 1, 'From 5 cases of Fizz Cola'),
	(2, 2, 'From 2 cases of Crunchy chips'),
	(3, 3, 'From 3 cases of Clear Spring 1.5 L'),
	(4, 4, 'From 2 cases of Alpen'),
	(5, 5, 'From 3 cases of Sunny'),
	(10, 10, 'Any Fizz Cola can'),
	(11, 11, 'Any Crunchy chips');

INSERT INTO PRM_PROMOTION_RULE_DETAIL (ID_PROMOTION_RULE_DETAIL, ID_PROMOTION_RULE, DS_RULE_DETAIL, ID_PRODUCT, ID_CATEGORY3, ID_UNIT, MT_MIN_QUANTITY) VALUES
	(1, 1, 'Fizz Cola: 5 cases', NULL, 11, 14, 5),
	(2, 2, 'Crunchy: 2 cases', NULL, 14, 14, 2),
	(3, 3, 'Clear Spring 1.5 L: 3 cases', 6, NULL, 14, 3),
	(4, 4, 'Alpen: 2 cases', NULL, 15, 14, 2),
	(5, 5, 'Sunny: 3 cases', NULL, 13, 14, 3);

INSERT INTO PRM_PROMOTION_REWARD (ID_PROMOTION_REWARD, ID_PROMOTION_RULE, DS_REWARD_DESCRIPTION, MT_DISCOUNT_RATE, ID_PRODUCT, ID_PRODUCT_GROUP, ID_UNIT, MT_QUANTITY, MT_COMPANY_SHARE) VALUES
	(1, 1, '5 % discount', 5, NULL, NULL, NULL, NULL, 50),
	(2, 2, '10 packs of Crunchy chips of your choice', NULL, NULL, 2, 4, 10, 100),
	(3, 3, '1 case of Clear Spring 0.5 L', NULL, 5, NULL, 14, 1, 100),
	(4, 4, '3 % discount', 3, NULL, NULL, NULL, NULL, 50),
	(5, 5, '10 % discount', 10, NULL, NULL, NULL, NULL, 50),
	(10, 10, 'Fizz Cola 0.33 L free', NULL, 1, NULL, NULL, NULL, 100),
	(11, 10, 'Fizz Cola Zero 0.33 L free', NULL, 4, NULL, NULL, NULL, 100),
	(12, 11, 'Crunchy chips free', NULL, NULL, 2, NULL, NULL, 100);

INSERT INTO ORD_COMMENT_TEMPLATE (ID_COMMENT_TEMPLATE, DS_COMMENT_TEMPLATE, ID_COMMENT_TYPE) VALUES
	(1, 'Deliver before noon.', 1),
	(2, 'Call the outlet before delivery.', 1),
	(3, 'Deliver through the back door.', 1),
	(4, 'Payment on delivery.', 2),
	(5, 'Invoice to the head office.', 2),
	(6, 'Split the invoice by product group.', 2);

INSERT INTO ORD_GROUP_CODE_TITLE (ID_GROUP_CODE_TITLE, ID_DEALER, FL_DEFAULT, DS_GROUP_CODE1, DS_GROUP_CODE2, DS_GROUP_CODE3, DS_GROUP_CODE4, DS_GROUP_CODE5, FL_MANDATORY1, FL_MANDATORY2, FL_MANDATORY3, FL_MANDATORY4, FL_MANDATORY5) VALUES
	(1, NULL, 1, 'Delivery window', 'Vehicle', 'Order source', NULL, NULL, 1, 0, 0, 0, 0),
	(2, 2, 1, 'Delivery window', 'Unloading dock', NULL, NULL, NULL, 1, 1, 0, 0, 0);

INSERT INTO ORD_GROUP_CODE_VALUE (ID_CODE_VALUE, ID_GROUP_CODE_TITLE, NR_GROUP_CODE, DS_VALUE) VALUES
	(1, 1, 1, 'Morning'),
	(2, 1, 1, 'Afternoon'),
	(3, 1, 2, 'Van'),
	(4, 1, 2, 'Truck'),
	(5, 1, 3, 'Visit'),
	(6, 1, 3, 'Phone'),
	(7, 1, 3, 'E-mail'),
	(8, 2, 1, 'Night'),
	(9, 2, 1, 'Early morning'),
	(10, 2, 2, 'Dock A'),
	(11, 2, 2, 'Dock B');

INSERT INTO ORD_COPIED_ORDER (ID_ORDER, ID_CUSTOMER_DELIVERY, ID_CONTRACT, DT_ORDER, MT_TOTAL_AMOUNT, DS_NOTE, DS_NOTE2) VALUES
	(900001, 1, 1, '2026-11-30 10:15:00.000', 1641.6, 'Deliver before noon.', 'Invoice to the head office.'),
	(900002, 1, 1, '2026-12-07 09:40:00.000', 878.4, NULL, NULL),
	(900003, 3, NULL, '2026-12-03 11:05:00.000', 417.6, 'Call the outlet before delivery.', NULL),
	(900004, 7, 2, '2026-12-01 14:20:00.000', 2008.8, NULL, 'Payment on delivery.'),
	(900005, 8, NULL, '2026-12-08 16:00:00.000', 223.2, NULL, NULL);

INSERT INTO ORD_COPIED_ORDER_DETAIL (ID_COPIED_ORDER_DETAIL, ID_ORDER, ID_PRODUCT, ID_UNIT, MT_QUANTITY) VALUES
	(1, 900001, 1, 14, 5),
	(2, 900001, 5, 14, 2),
	(3, 900001, 12, 14, 2),
	(4, 900002, 2, 14, 3),
	(5, 900002, 9, 4, 30),
	(6, 900003, 2, 14, 1),
	(7, 900003, 9, 4, 30),
	(8, 900004, 1, 14, 8),
	(9, 900004, 12, 14, 3),
	(10, 900005, 3, 14, 2);


-- Rows of MEM, ACC, STO, POS, VDO

INSERT INTO MEM_BUSINESS_CATEGORY (ID_BUSINESS_CATEGORY, DS_BUSINESS_CATEGORY) VALUES
	(1, 'Cold drinks'),
	(2, 'Ice cream'),
	(3, 'Snacks');

INSERT INTO MEM_MODEL_CATEGORY (ID_MODEL_CATEGORY, DS_MODEL_CATEGORY, DS_MODEL_CATEGORY_LONG, FL_SCAN) VALUES
	(1, 'COOLER', 'Cooler (scanned at audits)', 1),
	(2, 'FREEZER', 'Freezer (scanned at audits)', 1),
	(3, 'RACK', 'Display rack', 0);

INSERT INTO MEM_MODEL_TYPE (ID_MODEL_TYPE, DS_MODEL_TYPE) VALUES
	(1, 'Single door'),
	(2, 'Double door'),
	(3, 'Chest'),
	(4, 'Floor stand');

INSERT INTO MEM_MODEL (ID_MODEL, DS_MODEL, ID_MODEL_CATEGORY, ID_MODEL_TYPE) VALUES
	(1, 'FrigoCool 350', 1, 1),
	(2, 'FrigoCool 700', 1, 2),
	(3, 'IceBox 400', 2, 3),
	(4, 'SnackStand S', 3, 4);

INSERT INTO MEM_LOGO_TYPE (ID_LOGO_TYPE, DS_LOGO_TYPE) VALUES
	(1, 'Classic'),
	(2, 'Zero'),
	(3, 'No logo');

INSERT INTO MEM_REPAIR_REASON (ID_REPAIR_REASON, DS_REPAIR_REASON) VALUES
	(1, 'Not cooling'),
	(2, 'Broken door'),
	(3, 'Lighting fault'),
	(4, 'Noisy compressor');

INSERT INTO MEM_AUDIT_PROBLEM (ID_PROBLEM, DS_PROBLEM, FL_AUTOMATIC) VALUES
	(1, 'No problem', 0),
	(2, 'Needs repair', 0),
	(3, 'New equipment', 1),
	(4, 'Without barcode', 1),
	(5, 'Lost', 1),
	(6, 'Closed manually', 0),
	(7, 'Not closed', 0),
	(8, 'Moved', 0),
	(9, 'Free of charge', 0),
	(11, 'Barcode at another customer', 1),
	(12, 'Added with scan', 1),
	(13, 'Added without scan', 1);

INSERT INTO MEM_CUSTOMER_INVENTORY (ID_CUSTOMER_INVENTORY, ID_MEM, ID_CUSTOMER, ID_MAIN_CUSTOMER, ID_ROUTE, DS_BARCODE, DS_SERIAL, ID_MODEL, ID_LOGO_TYPE) VALUES
	(1, 5001, 1, 1, 1, '10000001', 'SN-A-0001', 1, 1),
	(2, 5002, 1, 1, 1, '10000002', 'SN-A-0002', 3, 2),
	(3, 5003, 2, 1, 1, '10000003', 'SN-A-0003', 2, 1),
	(4, 5004, 3, 3, 1, '10000004', 'SN-A-0004', 1, 1),
	(5, 5005, 4, 4, 1, '10000005', 'SN-A-0005', 4, 3),
	(6, 5006, 5, 5, NULL, '10000006', 'SN-A-0006', 1, 1),
	(7, 5007, 7, 7, 2, '20000001', 'SN-B-0001', 2, 1),
	(8, 5008, 7, 7, 2, '20000002', 'SN-B-0002', 3, 2),
	(9, 5009, 8, 8, 2, '20000003', 'SN-B-0003', 1, 3),
	(10, 5010, 9, 9, 2, '20000004', 'SN-B-0004', 4, 3),
	(11, 5011, 12, 7, NULL, '20000005', 'SN-B-0005', 1, 1);

INSERT INTO MEM_INVENTORY (ID_INVENTORY, ID_DEALER, ID_WAREHOUSE, ID_BUSINESS_CATEGORY, ID_MODEL_CATEGORY, ID_MODEL_TYPE, MT_QUANTITY) VALUES
	(1, 1, 1, 1, 1, 1, 5),
	(2, 1, 1, 1, 1, 2, 2),
	(3, 1, 1, 2, 2, 3, 4),
	(4, 1, 1, 3, 3, 4, 6),
	(5, 1, 2, 1, 1, 1, 3),
	(6, 1, 2, 2, 2, 3, 1),
	(7, 1, 2, 3, 3, 4, 2),
	(8, 2, 1, 1, 1, 1, 2);

INSERT INTO MEM_REQUEST_HEADER (ID_PK, ID_REQUEST_TYPE, DS_REQUEST_TYPE, ID_CUSTOMER_SOURCE, DS_CUSTOMER_SOURCE, DS_CUSTOMER_SOURCE_ADDRESS, ID_CUSTOMER_TARGET, DS_CUSTOMER_TARGET, DS_CUSTOMER_TARGET_ADDRESS, ID_ROUTE, DT_CREATION, ID_APPROVAL_STATUS, DS_APPROVAL_STATUS, DS_ERP_STATUS, FL_FROM_WEB, VALID, VR_FL_SENT) VALUES
	(1, 9, 'Movement', 1, 'Migros Besiktas', 'Besiktas Cd. 12, Istanbul', 2, 'Migros Ortakoy', 'Ortakoy Sk. 3, Istanbul', 1, '2025-05-02 10:00:00.000', 12, 'Pending', 'Open', 1, 1, 1),
	(2, 10, 'Repair', 4, 'Kardesler Market', 'Cihannuma Sk. 8, Istanbul', NULL, NULL, NULL, 1, '2025-05-05 11:30:00.000', 11, 'In approval', 'Open', 1, 1, 1),
	(3, 4, 'Pickup', 8, 'Moda Bakkal', 'Moda Cd. 41, Istanbul', NULL, NULL, NULL, 2, '2025-05-06 09:15:00.000', 12, 'Pending', 'Open', 1, 1, 1),
	(4, 5, 'Billing', 7, 'Migros Kadikoy', 'Sogutlucesme Cd. 5, Istanbul', NULL, NULL, NULL, 2, '2025-05-07 14:00:00.000', 11, 'In approval', 'Invoiced', 1, 1, 1);

INSERT INTO MEM_REQUEST_DETAIL (ID_REQUEST_DETAIL, ID_PK_HEADER, DS_BARCODE, DS_MODEL, DS_CLASS, DS_CATEGORY, DS_LOGO_TYPE) VALUES
	(1, 1, '10000001', 'FrigoCool 350', 'Single door', 'COOLER', 'Classic'),
	(2, 2, '10000005', 'SnackStand S', 'Floor stand', 'RACK', 'No logo'),
	(3, 3, '20000003', 'FrigoCool 350', 'Single door', 'COOLER', 'No logo'),
	(4, 4, '20000001', 'FrigoCool 700', 'Double door', 'COOLER', 'Classic');

INSERT INTO ACC_PAYMENT_TYPE (ID_PAYMENT_TYPE, DS_PAYMENT_TYPE) VALUES
	(1, 'Cash'),
	(2, 'Invoice'),
	(3, 'Prepayment');

INSERT INTO ACC_SALES_ORG (ID_SALES_ORG, DS_SALES_ORG_SHORT) VALUES
	(1, 'TR01'),
	(2, 'TR02');

INSERT INTO ACC_OPEN_ITEM (ID_OPEN_ITEM, ID_CUSTOMER, ID_CONTRACT, ID_SALES_ORG, DS_DOCUMENT_NUMBER, DS_INVOICE_NUMBER, DS_AGENT, MT_AMOUNT, MT_UNCLOSED_AMOUNT, DT_POSTED, DT_DUE, FL_ALLOW_CORRECTION) VALUES
	(1, 1, 1, 1, 'DOC-1001', 'INV-1001', 'Ahmet Yilmaz', 1500.00, 1500.00, '2025-03-01 00:00:00.000', '2025-03-31 00:00:00.000', 1),
	(2, 1, 1, 1, 'DOC-1002', 'INV-1002', 'Ahmet Yilmaz', 2400.00, 900.00, '2025-04-10 00:00:00.000', '2025-05-10 00:00:00.000', 0),
	(3, 2, 1, 1, 'DOC-1003', 'INV-1003', 'Ahmet Yilmaz', 780.50, 780.50, '2025-05-02 00:00:00.000', '2030-06-01 00:00:00.000', 1),
	(4, 7, 2, 1, 'DOC-2001', 'INV-2001', 'Maria Rossi', 3200.00, 3200.00, '2025-02-15 00:00:00.000', '2025-04-01 00:00:00.000', 1),
	(5, 12, 2, 1, 'DOC-2002', 'INV-2002', 'Maria Rossi', 1250.00, 600.00, '2025-04-20 00:00:00.000', '2030-06-04 00:00:00.000', 0),
	(6, 12, 3, 2, 'DOC-2003', 'INV-2003', 'Maria Rossi', 450.00, 450.00, '2025-05-05 00:00:00.000', '2025-05-20 00:00:00.000', 1);

INSERT INTO ACC_TRANSACTION_HISTORY (ID_TRANSACTION_HISTORY, ID_CUSTOMER, ID_SALES_ORG, DT_TRANSACTION, DS_DOC_NUMBER, MT_DEBIT, MT_CREDIT, MT_UNCLOSED) VALUES
	(1, 3, 1, '2025-04-02 00:00:00.000', 'PAY-3001', 0, 500.00, 0),
	(2, 3, 1, '2025-04-20 00:00:00.000', 'INV-3001', 1200.00, 0, 700.00),
	(3, 3, 1, '2025-05-03 00:00:00.000', 'INV-3002', 650.00, 0, 650.00),
	(4, 4, 1, '2025-04-15 00:00:00.000', 'PAY-4001', 0, 300.00, 0),
	(5, 4, 1, '2025-05-01 00:00:00.000', 'INV-4001', 980.00, 0, 980.00),
	(6, 8, 2, '2025-04-11 00:00:00.000', 'PAY-8001', 0, 420.00, 0),
	(7, 8, 2, '2025-04-28 00:00:00.000', 'INV-8001', 860.00, 0, 440.00),
	(8, 9, 2, '2025-05-06 00:00:00.000', 'INV-9001', 300.00, 0, 300.00);

INSERT INTO STO_STOCK_BALANCE (ID_STOCK_BALANCE, ID_WAREHOUSE, ID_PRODUCT, ID_UNIT, MT_QUANTITY) VALUES
	(1, 1, 1, 4, 240),
	(2, 1, 2, 4, 120),
	(3, 1, 3, 4, 0),
	(4, 1, 4, 4, 36),
	(5, 1, 5, 4, 300),
	(6, 1, 6, 4, 48),
	(7, 2, 1, 4, 180),
	(8, 2, 2, 4, 60),
	(9, 2, 3, 4, 96),
	(10, 2, 7, 4, 24),
	(11, 2, 8, 4, 0),
	(12, 2, 9, 4, 72);

INSERT INTO STO_CUSTOMER_STOCK_STATISTIC_DETAIL (ID_CUSTOMER_STOCK_STATISTIC_DETAIL, ID_CUSTOMER, ID_PRODUCT, DS_VISIT1_STOCK, DS_VISIT1_ORDER, DS_VISIT2_STOCK, DS_VISIT2_ORDER, DS_VISIT3_STOCK, DS_VISIT3_ORDER, MT_AVERAGE_SALES_OUT) VALUES
	(1, 1, 1, '12', '24', '8', '24', '10', '12', 22),
	(2, 1, 2, '6', '12', '4', '12', '5', '6', 11),
	(3, 1, 5, '20', '36', '15', '24', '18', '30', 30),
	(4, 2, 1, '4', '12', '6', '12', '2', '6', 10),
	(5, 7, 1, '30', '48', '22', '48', '25', '36', 45),
	(6, 7, 3, '10', '24', '12', '12', '9', '24', 18),
	(7, 8, 2, '3', '6', '2', '6', '4', '6', 6);

INSERT INTO POS_BALANCE (ID_BALANCE, ID_CUSTOMER, ID_MAIN_CUSTOMER, ID_WAREHOUSE, ID_PRODUCT, MT_QUANTITY) VALUES
	(1, 1, 1, NULL, 13, 2),
	(2, 1, 1, NULL, 14, 1),
	(3, 2, 1, NULL, 13, 1),
	(4, 3, 3, NULL, 15, 1),
	(5, 7, 7, NULL, 13, 3),
	(6, 12, 7, NULL, 14, 1),
	(7, NULL, NULL, 1, 13, 10),
	(8, NULL, NULL, 1, 14, 4),
	(9, NULL, NULL, 1, 15, 0),
	(10, NULL, NULL, 2, 13, 6),
	(11, NULL, NULL, 2, 14, 2),
	(12, NULL, NULL, 2, 15, 5);

INSERT INTO VDO_DOCUMENT_TYPE (ID_DOCUMENT_TYPE, DS_DOCUMENT_TYPE, FL_REQUIRES_SKU) VALUES
	(1, 'Sales document', 1),
	(2, 'Return document', 1),
	(3, 'Visit report', 0);

INSERT INTO VDO_DATA_TYPE (ID_DATA_TYPE, DS_DATA_TYPE) VALUES
	(1, 'Plain text'),
	(2, 'Multiline text'),
	(3, 'Number'),
	(4, 'Date'),
	(5, 'Pricing');

INSERT INTO VDO_TRANSACTION_STATUS (ID_TRANSACTION_STATUS, DS_TRANSACTION_STATUS) VALUES
	(1, 'Created'),
	(3, 'Cancelled');

INSERT INTO VDO_ATTRIBUTE (ID_ATTRIBUTE, ID_DOCUMENT_TYPE, ID_DEALER, DS_ATTRIBUTE, FL_MANDATORY, ID_DATA_TYPE) VALUES
	(1, 1, NULL, 'Contact person', 1, 2),
	(2, 1, NULL, 'Delivery note', 0, 2),
	(3, 1, 1, 'Cases on display', 1, 3),
	(4, 1, NULL, 'Delivery date', 1, 4),
	(5, 1, 1, 'Agreed price', 0, 5),
	(6, 2, NULL, 'Return reason', 1, 3),
	(7, 2, NULL, 'Comment', 0, 2),
	(8, 3, NULL, 'Visit summary', 1, 2),
	(9, 3, 2, 'Next visit date', 0, 4);

INSERT INTO VDO_ATTRIBUTE_VALUE (ID_ATTRIBUTE_VALUE, ID_ATTRIBUTE, DS_VALUE) VALUES
	(1, 3, '1-5'),
	(2, 3, '6-10'),
	(3, 3, 'More than 10'),
	(4, 6, 'Damaged'),
	(5, 6, 'Expired'),
	(6, 6, 'Wrong delivery');


-- Rows of ZenviRo.Droid.Library, Transfer, Reporting
INSERT INTO PDA_PHOTO_TYPE (ID_PHOTO_TYPE, DS_PHOTO_TYPE, FL_DEFAULT) VALUES
	(1, 'Shelf', 1),
	(2, 'Display', 0),
	(3, 'Cooler', 0),
	(4, 'Point of sale material', 0);

INSERT INTO APP_PARAMETER (ID_MAP_PROVIDER, MT_VISIT_DISTANCE_LIMITATION, MT_MIN_CERTIFIED_CUSTOMER, MT_CASH_ORDER_LIMIT, FL_SHOW_STOCK_COUNTING_FIRST, DS_CURRENCY_CODE, DS_HOME_CURRENCY) VALUES
	(1, 500, 3, 10000, 1, 'TL', 'TRY');

-- Past sales for the reports
-- Ahmet's earlier visits (days before the database is built), their orders, invoices,
-- documents, cash orders, equipment transactions and photos; the route's plan of the month (units 4, 14 and 99
-- the currency). Server-own tables: SRV_ORDER_INVOICE, SRV_SALES_PLAN.
CREATE TABLE SRV_ORDER_INVOICE (
	ID_INVOICE INTEGER PRIMARY KEY,
	ID_ORDER INTEGER NOT NULL,
	DS_INVOICE_NO TEXT NOT NULL,
	DT_INVOICE TEXT NOT NULL
);

CREATE TABLE SRV_SALES_PLAN (
	ID_ROUTE INTEGER NOT NULL,
	ID_CATEGORY INTEGER NOT NULL,
	ID_UNIT INTEGER NOT NULL,
	MT_PLAN REAL NOT NULL,
	MT_PLAN_WITH_TAX REAL NOT NULL
);

INSERT INTO CUS_VISIT_LIST (ID_VISIT_LIST, ID_VISIT_PLAN, ID_AGENT, DT_VISIT_LIST) VALUES
	(9001, 1, 1, date('now', 'localtime', '-2 day')),
	(9002, 1, 1, date('now', 'localtime', '-5 day'));

INSERT INTO CUS_VISIT_LIST_DETAIL (ID_VISIT_LIST_DETAIL, ID_VISIT_LIST, ID_CUSTOMER, ID_VISIT_TYPE, MT_SEQUENCE) VALUES
	(9001, 9001, 1, 1, 1),
	(9002, 9001, 3, 1, 2),
	(9003, 9001, 6, 1, 3),
	(9004, 9002, 2, 1, 1),
	(9005, 9002, 4, 2, 2);

INSERT INTO PDA_VISIT (ID_VISIT, ID_USER, ID_CUSTOMER, ID_ROUTE, ID_VISIT_TYPE, ID_VISIT_LIST, ID_VISIT_LIST_DETAIL, DT_VISIT_START, DT_VISIT_END, ID_NO_SALES_REASON, DS_UNIQUE_KEY, VR_FL_SENT) VALUES
	(9001, 1001, 1, 1, 1, 9001, 9001, date('now', 'localtime', '-2 day') || ' 10:00:00', date('now', 'localtime', '-2 day') || ' 10:40:00', NULL, 'past-visit-9001', 1),
	(9002, 1001, 3, 1, 1, 9001, 9002, date('now', 'localtime', '-2 day') || ' 11:00:00', date('now', 'localtime', '-2 day') || ' 11:20:00', NULL, 'past-visit-9002', 1),
	(9003, 1001, 1, 1, 2, NULL, NULL, date('now', 'localtime', '-9 day') || ' 10:00:00', date('now', 'localtime', '-9 day') || ' 10:30:00', NULL, 'past-visit-9003', 1),
	(9004, 1001, 2, 1, 1, 9002, 9004, date('now', 'localtime', '-5 day') || ' 09:30:00', date('now', 'localtime', '-5 day') || ' 10:00:00', NULL, 'past-visit-9004', 1),
	(9005, 1001, 5, 1, 1, NULL, NULL, date('now', 'localtime', '-20 day') || ' 15:00:00', date('now', 'localtime', '-20 day') || ' 15:05:00', 1, 'past-visit-9005', 1),
	(9006, 1002, 1, 2, 2, NULL, NULL, date('now', 'localtime', '-3 day') || ' 14:00:00', date('now', 'localtime', '-3 day') || ' 14:25:00', NULL, 'past-visit-9006', 1);

INSERT INTO ORD_ORDER (ID_ORDER, DS_UNIQUE_KEY, ID_AGENT, ID_ROUTE, ID_SALES_ORG, ID_DEALER, ID_CUSTOMER, ID_VISIT, ID_CONTRACT, ID_PAYMENT_TYPE, ID_ORDER_TYPE, ID_ORDER_STATUS, DT_ORDER, DT_SHIPMENT, MT_AMOUNT_GROSS, MT_AMOUNT_GROSS_WITH_VAT, MT_DISCOUNT_TOTAL, MT_DISCOUNT_TOTAL_WITH_VAT, MT_NET_AMOUNT, MT_TAX_AMOUNT, MT_TOTAL_AMOUNT, VALID, VR_FL_SENT) VALUES
	(9001, 'past-order-9001', 1, 1, 1, 1, 1, 9001, 1, 2, 1, 1, date('now', 'localtime', '-2 day') || ' 10:20:00', date('now', 'localtime', '-1 day'), 1014, 1216.8, 40.5, 48.6, 973.5, 194.7, 1168.2, 1, 1),
	(9002, 'past-order-9002', 1, 1, 1, 1, 3, 9002, NULL, 1, 1, 1, date('now', 'localtime', '-2 day') || ' 11:10:00', date('now', 'localtime', '-1 day'), 622.5, 747, 0, 0, 622.5, 124.5, 747, 1, 1),
	(9003, 'past-order-9003', 1, 1, 1, 1, 1, 9003, 1, 2, 1, 1, date('now', 'localtime', '-9 day') || ' 10:15:00', date('now', 'localtime', '-8 day'), 990, 1188, 0, 0, 990, 198, 1188, 1, 1),
	(9004, 'past-order-9004', 1, 1, 1, 1, 2, 9004, 1, 2, 1, 1, date('now', 'localtime', '-5 day') || ' 09:45:00', date('now', 'localtime', '-4 day'), 846, 1015.2, 18.72, 22.46, 827.28, 165.46, 992.74, 1, 1),
	(9005, 'past-order-9005', 1, 1, 1, 1, 6, NULL, NULL, 1, 1, 5, date('now', 'localtime', '-20 day') || ' 16:00:00', date('now', 'localtime', '-19 day'), 61.5, 73.8, 0, 0, 61.5, 12.3, 73.8, 1, 1);

INSERT INTO ORD_ORDER_DETAIL (ID_ORDER_DETAIL, ID_ORDER, DS_UNIQUE_KEY, ID_PRODUCT, ID_UNIT, MT_QUANTITY, ID_ORDER_DETAIL_TYPE, ID_ORDER_DETAIL_STATUS, MT_LINE_NUMBER, VR_DS_PRODUCT, VR_DS_PRODUCT_NO, MT_QUANTITY_BILLED, MT_QUANTITY_SHIPPED, MT_PRICE_UNIT, MT_PRICE_UNIT_WITH_VAT, MT_PRICE_GROSS, MT_PRICE_GROSS_WITH_VAT, MT_DISCOUNT_TOTAL, MT_DISCOUNT_TOTAL_WITH_VAT, MT_PRICE_NET, MT_TAX_RATE, MT_TAX_AMOUNT, VALID, VR_FL_SENT) VALUES
	(9001, 9001, 'past-line-9001', 1, 14, 5, 1, 1, 1, 'Fizz Cola 0.33 L', 'P-0001', NULL, 5, 162, 194.4, 810, 972, 40.5, 48.6, 769.5, 20, 153.9, 1, 1),
	(9002, 9001, 'past-line-9002', 2, 14, 2, 1, 1, 2, 'Fizz Cola 1 L', 'P-0002', NULL, 2, 102, 122.4, 204, 244.8, 0, 0, 204, 20, 40.8, 1, 1),
	(9003, 9002, 'past-line-9003', 9, 4, 30, 1, 1, 1, 'Crunchy Chips Salt 40 g', 'P-0009', NULL, 30, 20.75, 24.9, 622.5, 747, 0, 0, 622.5, 20, 124.5, 1, 1),
	(9004, 9002, 'past-line-9004', 9, 4, 10, 2, 1, 2, 'Crunchy Chips Salt 40 g', 'P-0009', NULL, 10, 0, 0, 0, 0, 0, 0, 0, 20, 0, 1, 1),
	(9005, 9003, 'past-line-9005', 5, 14, 3, 1, 1, 1, 'Clear Spring Water 0.5 L', 'P-0005', 3, 3, 330, 396, 990, 1188, 0, 0, 990, 20, 198, 1, 1),
	(9006, 9004, 'past-line-9006', 12, 14, 2, 1, 1, 1, 'Alpen Milk 1 L', 'P-0012', 2, 2, 312, 374.4, 624, 748.8, 18.72, 22.46, 605.28, 20, 121.06, 1, 1),
	(9007, 9004, 'past-line-9007', 13, 14, 1, 1, 1, 2, 'Alpen Yoghurt 500 g', 'P-0013', 0, 0, 222, 266.4, 222, 266.4, 0, 0, 222, 20, 44.4, 1, 1),
	(9008, 9005, 'past-line-9008', 3, 14, 1, 1, 5, 1, 'Fizz Cola 1.5 L', 'P-0003', NULL, NULL, 61.5, 73.8, 61.5, 73.8, 0, 0, 61.5, 20, 12.3, 1, 1);

INSERT INTO ORD_ORDER_DETAIL_PROMO (ID_ORDER_DETAIL_PROMO, ID_ORDER_DETAIL, DS_UNIQUE_KEY, ID_PROMOTION, ID_PROMOTION_RULE, ID_PROMOTION_REWARD, ID_PROMOTION_TYPE, MT_PROMOTION_RATE, MT_PROMOTION_AMOUNT, MT_PROMOTION_AMOUNT_WITH_VAT, MT_COMPANY_SHARE, FL_FREE, VALID, VR_FL_SENT) VALUES
	(9001, 9001, 'past-promo-9001', 1, 1, 1, 1, 5, 40.5, 48.6, 50, 0, 1, 1),
	(9002, 9004, 'past-promo-9002', 2, 2, 2, 2, 0, 0, 0, 100, 1, 1, 1),
	(9003, 9006, 'past-promo-9003', 4, 4, 4, 4, 3, 18.72, 22.46, 50, 0, 1, 1);

INSERT INTO SRV_ORDER_INVOICE (ID_INVOICE, ID_ORDER, DS_INVOICE_NO, DT_INVOICE) VALUES
	(9001, 9003, 'INV-9003', date('now', 'localtime', '-8 day')),
	(9002, 9004, 'INV-9004', date('now', 'localtime', '-4 day'));

INSERT INTO SRV_SALES_PLAN (ID_ROUTE, ID_CATEGORY, ID_UNIT, MT_PLAN, MT_PLAN_WITH_TAX) VALUES
	(1, 1, 4, 2400, 2400),
	(1, 1, 14, 100, 100),
	(1, 1, 99, 16000, 19200),
	(1, 2, 4, 600, 600),
	(1, 2, 14, 20, 20),
	(1, 2, 99, 12000, 14400),
	(1, 3, 4, 480, 480),
	(1, 3, 14, 40, 40),
	(1, 3, 99, 12000, 14400);

INSERT INTO VDO_TRANSACTION (ID_TRANSACTION, ID_DOCUMENT_TYPE, ID_STATUS, DS_UNIQUE_KEY, ID_AGENT, ID_DEALER, ID_ROUTE, ID_VISIT, ID_CUSTOMER, ID_DELIVERY_CUSTOMER, DT_TRANSACTION, VALID, VR_FL_SENT) VALUES
	(9001, 1, 1, 'past-vdoc-9001', 1, 1, 1, 9001, 1, 1, date('now', 'localtime', '-2 day') || ' 10:30:00', 1, 1),
	(9002, 2, 1, 'past-vdoc-9002', 1, 1, 1, 9004, 2, 2, date('now', 'localtime', '-5 day') || ' 09:50:00', 1, 1),
	(9003, 3, 3, 'past-vdoc-9003', 1, 1, 1, 9003, 1, 1, date('now', 'localtime', '-9 day') || ' 10:25:00', 1, 1);

INSERT INTO VDO_TRANSACTION_PRODUCT (ID_TRANSACTION_PRODUCT, ID_TRANSACTION, DS_UNIQUE_KEY, ID_PRODUCT, ID_UNIT, MT_QUANTITY, VALID) VALUES
	(9001, 9001, 'past-vdoc-line-9001', 1, 14, 2, 1),
	(9002, 9001, 'past-vdoc-line-9002', 4, 4, 12, 1),
	(9003, 9002, 'past-vdoc-line-9003', 7, 4, 3, 1);

INSERT INTO VDO_TRANSACTION_ATTRIBUTE (ID_TRANSACTION_ATTRIBUTE, ID_TRANSACTION, ID_ATTRIBUTE, DS_UNIQUE_KEY, DS_ANSWER, ID_VALUE, VALID) VALUES
	(9001, 9001, 1, 'past-vdoc-attribute-9001', 'Mr. Aksoy', NULL, 1),
	(9002, 9001, 3, 'past-vdoc-attribute-9002', NULL, 1, 1),
	(9003, 9002, 6, 'past-vdoc-attribute-9003', NULL, 4, 1),
	(9004, 9003, 8, 'past-vdoc-attribute-9004', 'Shelf put in order', NULL, 1);

INSERT INTO ACC_CASH_ORDER (ID_CASH_ORDER, ID_AGENT, DT_CASH_ORDER, VR_DT_CASH_ORDER, CASH_ORDER_STATUS, CASH_ORDER_OWNER, MT_AMOUNT_RECEIVED, VALID, VR_FL_SENT) VALUES
	(9001, 1, date('now', 'localtime', '-3 day'), date('now', 'localtime', '-3 day'), 1, 1, 600, 1, 1),
	(9002, 1, date('now', 'localtime', '-10 day'), date('now', 'localtime', '-10 day'), 1, 2, 280.5, 1, 1);

INSERT INTO ACC_CASH_ORDER_DETAIL (ID_CASH_ORDER_DETAIL, ID_CASH_ORDER, ID_OPEN_ITEM, ID_SALES_ORG, DS_DOCUMENT_NUMBER, DS_INVOICE_NUMBER, MT_PREVIOUS_AMOUNT, MT_PREVIOUS_UNCLOSED_AMOUNT, MT_PAID_AMOUNT, VALID) VALUES
	(9001, 9001, 2, 1, 'DOC-1002', 'INV-1002', 2400, 1500, 600, 1),
	(9002, 9002, 3, 1, 'DOC-1003', 'INV-1003', 780.5, 780.5, 280.5, 1);

INSERT INTO POS_TRANSACTION (ID_TRANSACTION, ID_TRANSACTION_TYPE, DS_UNIQUE_KEY, ID_VISIT, ID_CUSTOMER, ID_MAIN_CUSTOMER, ID_WAREHOUSE, ID_CUSTOMER_TO, ID_MAIN_CUSTOMER_TO, ID_WAREHOUSE_TO, DT_TRANSACTION, DT_INSERT, VALID, VR_FL_SENT) VALUES
	(9001, 1, 'past-pos-9001', 9001, NULL, NULL, 1, 1, 1, NULL, date('now', 'localtime', '-1 day'), date('now', 'localtime', '-2 day') || ' 10:35:00', 1, 1),
	(9002, 2, 'past-pos-9002', 9002, 3, 3, NULL, NULL, NULL, 1, date('now', 'localtime', '-1 day'), date('now', 'localtime', '-2 day') || ' 11:15:00', 1, 1),
	(9003, 3, 'past-pos-9003', 9004, 2, 1, NULL, 1, 1, NULL, date('now', 'localtime', '-3 day'), date('now', 'localtime', '-5 day') || ' 09:55:00', 1, 1);

INSERT INTO POS_TRANSACTION_DETAIL (ID_TRANSACTION_DETAIL, ID_TRANSACTION, DS_UNIQUE_KEY, ID_PRODUCT, MT_QUANTITY, VALID) VALUES
	(9001, 9001, 'past-pos-line-9001', 13, 1, 1),
	(9002, 9002, 'past-pos-line-9002', 15, 1, 1),
	(9003, 9003, 'past-pos-line-9003', 14, 1, 1);

INSERT INTO SUR_RESULT (ID_RESULT, ID_SURVEY, ID_CUSTOMER, ID_USER, ID_VISIT, DS_UNIQUE_KEY, DT_ANSWER, VR_FL_ONGOING, VR_FL_SENT) VALUES
	(9001, 1, 1, 1001, 9001, 'past-result-9001', date('now', 'localtime', '-2 day') || ' 10:10:00', 0, 1),
	(9002, 1, 1, 1001, 9003, 'past-result-9002', date('now', 'localtime', '-9 day') || ' 10:10:00', 0, 1),
	(9003, 2, 1, 1002, 9006, 'past-result-9003', date('now', 'localtime', '-3 day') || ' 14:10:00', 0, 1);

INSERT INTO SUR_RESULT_DETAIL (ID_RESULT_DETAIL, ID_RESULT, ID_SURVEY, ID_QUESTION, DS_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(9001, 9001, 1, 108, 'past-result-detail-9001', 1, 1),
	(9002, 9002, 1, 108, 'past-result-detail-9002', 1, 1),
	(9003, 9003, 2, 203, 'past-result-detail-9003', 1, 1);

INSERT INTO SUR_RESULT_DETAIL_PHOTO (ID_RESULT_DETAIL_PHOTO, ID_RESULT_DETAIL, DS_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(9001, 9001, 'past-photo-9001', 1, 1),
	(9002, 9001, 'past-photo-9002', 1, 1),
	(9003, 9002, 'past-photo-9003', 1, 1),
	(9004, 9003, 'past-photo-9004', 1, 1);

INSERT INTO SRV_PHOTO (DS_UNIQUE_KEY, ID_PHOTO_TYPE, BL_PHOTO, DT_RECEIVED) VALUES
	('past-photo-9001', 8, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', date('now', 'localtime', '-2 day')),
	('past-photo-9002', 8, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', date('now', 'localtime', '-2 day')),
	('past-photo-9003', 8, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', date('now', 'localtime', '-9 day')),
	('past-photo-9004', 8, X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000B49444154789C6360000200000500017A5EAB3F0000000049454E44AE426082', date('now', 'localtime', '-3 day'));

-- Supervisor activities
-- Selin's own agent (no route): the visits she makes with the team on work-with, certification and audit days.
INSERT INTO CUS_AGENT (ID_AGENT, DS_AGENT, ID_USER, ID_ROUTE, ID_VISIT_PLAN, ID_DEALER, ID_SALES_ORG, FL_GPS_ENABLED, FL_DAY_FINISHED, DT_LAST_VISIT_LIST_DAY) VALUES
	(3, 'Selin Aydin', 1005, NULL, NULL, 1, 1, 0, NULL, NULL);
-- The work-with day's customer visits are answered with a work-with survey (check questions), as the app offers.
UPDATE TSM_ACTIVITY SET ID_SURVEY_CR_PERFORMANCE = 5 WHERE ID_ACTIVITY = 5;

-- Customer stock for the stock update
-- The back end's stock of each warehouse now, in pieces (server-own table): the order screen's stock update gives it
-- for the customer's warehouse in place of the STO_STOCK_BALANCE rows the device received.
CREATE TABLE SRV_WAREHOUSE_STOCK (
	ID_WAREHOUSE INTEGER NOT NULL,
	ID_PRODUCT INTEGER NOT NULL,
	ID_UNIT INTEGER NOT NULL,
	MT_QUANTITY REAL NOT NULL
);

INSERT INTO SRV_WAREHOUSE_STOCK (ID_WAREHOUSE, ID_PRODUCT, ID_UNIT, MT_QUANTITY) VALUES
	(1, 1, 4, 216),
	(1, 2, 4, 96),
	(1, 3, 4, 24),
	(1, 4, 4, 36),
	(1, 5, 4, 276),
	(1, 6, 4, 48),
	(1, 9, 4, 90),
	(2, 1, 4, 156),
	(2, 2, 4, 60),
	(2, 3, 4, 90),
	(2, 7, 4, 24),
	(2, 8, 4, 12),
	(2, 9, 4, 60);
