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


-- Rows of ZenviRo.Droid.Library, Transfer, Reporting

