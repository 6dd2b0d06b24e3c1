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
	(11, 5011, 12, 7, 2, '20000005', 'SN-B-0005', 1, 1);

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
	(1, 1, NULL, 'Contact person', 1, 1),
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

