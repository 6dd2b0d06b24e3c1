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
	(4, 3, 1, NULL, 1002, 1, 1, 2, NULL, NULL, NULL, date('now'), date('now'), 'Certification of Ahmet', 'c1d7a3f0-0004-4a6e-9f10-5a1e00000004', 1, 1, 1);

INSERT INTO TSM_ACTIVITY_DATE (ID_ACTIVITY_DATE, ID_ACTIVITY, DT_ACTIVITY, DT_DAY_START, DT_DAY_END, DS_UNIQUE_KEY, DS_ACTIVITY_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, date('now'), NULL, NULL, 'd2e8b4a1-0001-4b7f-8a21-6b2f00000001', 'c1d7a3f0-0001-4a6e-9f10-5a1e00000001', 1, 1),
	(2, 2, date('now', '+1 day'), NULL, NULL, 'd2e8b4a1-0002-4b7f-8a21-6b2f00000002', 'c1d7a3f0-0002-4a6e-9f10-5a1e00000002', 1, 1),
	(3, 3, date('now', '+2 day'), NULL, NULL, 'd2e8b4a1-0003-4b7f-8a21-6b2f00000003', 'c1d7a3f0-0003-4a6e-9f10-5a1e00000003', 1, 1),
	(4, 4, date('now'), NULL, NULL, 'd2e8b4a1-0004-4b7f-8a21-6b2f00000004', 'c1d7a3f0-0004-4a6e-9f10-5a1e00000004', 1, 1);

INSERT INTO TSM_ACTIVITY_MEMBER (ID_ACTIVITY_MEMBER, ID_ACTIVITY, ID_USER, DS_UNIQUE_KEY, DS_ACTIVITY_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, 1002, 'e3f9c5b2-0001-4c80-9b32-7c3000000001', 'c1d7a3f0-0001-4a6e-9f10-5a1e00000001', 1, 1),
	(2, 2, 1002, 'e3f9c5b2-0002-4c80-9b32-7c3000000002', 'c1d7a3f0-0002-4a6e-9f10-5a1e00000002', 1, 1),
	(3, 4, 1001, 'e3f9c5b2-0003-4c80-9b32-7c3000000003', 'c1d7a3f0-0004-4a6e-9f10-5a1e00000004', 1, 1);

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
	(4, 1, 'Refresh the window poster', 'Replace the faded poster with the new campaign one.', date('now', '+5 day'), 1, 1003, date('now', '-1 day'), 1, 'f4a0d6c3-0004-4d91-8c43-8d4100000004', 1, 1);

INSERT INTO TSM_TASK_CUSTOMER (ID_TASK_CUSTOMER, ID_TASK, ID_CUSTOMER, ID_TASK_EXECUTION_STATUS, DS_COMMENT, DT_COMPLETED, ID_USER_COMPLETED, DT_APPROVED, ID_USER_APPROVED, FL_WEB, DS_UNIQUE_KEY, VALID, VR_FL_SENT) VALUES
	(1, 1, 1, 1, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0001-4ea2-9d54-9e5200000001', 1, 1),
	(2, 2, 2, 1, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0002-4ea2-9d54-9e5200000002', 1, 1),
	(3, 3, 3, 3, 'New hours: 08:00-21:00', date('now', '-1 day'), 1001, NULL, NULL, 1, 'a5b1e7d4-0003-4ea2-9d54-9e5200000003', 1, 1),
	(4, 1, 7, 1, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0004-4ea2-9d54-9e5200000004', 1, 1),
	(5, 4, 8, 2, NULL, NULL, NULL, NULL, NULL, 1, 'a5b1e7d4-0005-4ea2-9d54-9e5200000005', 1, 1),
	(6, 2, 9, 5, 'Prices match the list', date('now', '-2 day'), 1002, date('now', '-1 day'), 1003, 1, 'a5b1e7d4-0006-4ea2-9d54-9e5200000006', 1, 1);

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


-- Rows of MEM, ACC, STO, POS, VDO


-- Rows of ZenviRo.Droid.Library, Transfer, Reporting

