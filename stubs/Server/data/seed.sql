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
	(7, 2, 7), (8, 2, 8), (9, 2, 9), (10, 2, 10), (11, 2, 11), (12, 2, 12),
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


-- Rows of ORD, PRD, PRM


-- Rows of MEM, ACC, STO, POS, VDO


-- Rows of ZenviRo.Droid.Library, Transfer, Reporting

