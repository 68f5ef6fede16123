-- Rows the program needs to start: counters, master-list counters, settings rows and the login user.

-- Every counter holds the next free id. NEXT_LOGIN_ID starts after the admin user's login id 1.
INSERT INTO SYS_COUNTERS (NEXT_ACTION_POINT_ID, NEXT_BOARD_DEF_UR_ID, NEXT_CLASS_CHAR_DEP_ID, NEXT_CLS_CHAR_DEP_TARGET_ID,
    NEXT_COMMENT_ID, NEXT_DIST_LIST_ID, NEXT_FILE_TYPE_ID, NEXT_INT_STAT_MSTR_INTR_STAT_ID, NEXT_LIFECYCLE_STATUS_MASTER_STATUS_ID,
    NEXT_LOGIN_ID, NEXT_LOGO_ID, NEXT_LOGO_LINK_ID, NEXT_MESSAGE_ID, NEXT_PURPOSE_ID, NEXT_RELATION_ID, NEXT_REPORT_TEMPLATE_ID,
    NEXT_SUB_DOC_TYPE_ID, NEXT_TRANSMITTAL_CODE_ID, NEXT_TRANSMITTAL_TEMPLATE_MAPPING_ID)
VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1);

-- Master lists that take their ids from MASTER_MST: 21 cause codes, 22 change request narrations,
-- 23 CR categories, 24 reasons for change, 37 approval status codes, 38 attachment purposes, 42 sheet sizes,
-- 53 revision series, 64 project positions, 65 project types, 66 part groups (systems).
INSERT INTO MASTER_MST (MASTER_ID, NEXT_ID) VALUES (21, 1), (22, 1), (23, 1), (24, 1), (37, 1), (38, 1), (42, 1), (53, 1), (64, 1), (65, 1), (66, 1);

-- The one local server (Tools.ServerID is 1).
INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, DISABLED) VALUES (1, 'Local server', 0);

-- Origins of users; ID is the ORIGIN number: 0 customer, 1 vendor, 2 other unit, 3 internal.
INSERT INTO DOC_ORG_MSTR (ID, CODE, DESCR) VALUES (3, 'I', 'Internal'), (1, 'V', 'Vendor'), (0, 'C', 'Customer'), (2, 'O', 'Other Unit');

-- The login user: admin (user id 1, which the user lists leave out), in the Administrators group.
INSERT INTO USER_MSTR (USER_ID, LOGIN_ID, LOGIN_NAME, USER_NAME, ORIGIN_CODE, SRV_ID, DEFAULT_SERVER_ID, USERDISABLED, IS_DELETED,
    DENY_EXT_MAIL, POP_MSG, IS_VIP_USER, IS_STRONG_PWD, ENABLE_PROJ_SECURITY, VALID_FROM, VALID_TO, CREATED_BY, CREATED_ON,
    LAST_EDITED_BY, LAST_EDITED_ON, PWD_LAST_EDITED_ON)
VALUES (1, 1, 'admin', 'Administrator', 'I', 1, 1, 0, 0, 0, 0, 0, 0, 0, '2000-01-01', '2099-12-31', 'admin', localtimestamp,
    'admin', localtimestamp, localtimestamp);
INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC, IS_VEND, IS_ADMIN) VALUES (1, 'Administrators', 0, 1);
-- The Administrators group holds every right.
-- The rights that can be given (WSecurity.CSecurity reads them with USER_GROUP_ACCESS): functions of the modules and
-- master lists, and document levels. The Administrators group has full access to every function.
INSERT INTO OBJECT_USERSECURITY (SECURITY_ID, OBJECT_TYPE, OBJECT_ID, FIELD_NAME, FIELD_DESC, ACCESS_TYPE) VALUES
    (1, 'FUN', 0, 'ADD', 'Add', 0), (2, 'FUN', 0, 'MODIFY', 'Modify', 1), (3, 'FUN', 0, 'VIEW', 'View', 2),
    (4, 'FUN', 0, 'DELETE', 'Delete', 7), (5, 'FUN', 0, 'FULL_ACCESS', 'Full Access', 8),
    (11, 'DOC', 0, 'VIEW', 'View', 2), (12, 'DOC', 0, 'ADD', 'Add', 0), (13, 'DOC', 0, 'MODIFY', 'Modify', 1),
    (14, 'DOC', 0, 'DELETE', 'Delete', 7), (15, 'DOC', 0, 'FULL_ACCESS', 'Full Access', 8);
INSERT INTO USER_GROUP_ACCESS (OBJECT_TYPE, OBJECT_ID, SECURITY_ID, GROUP_CODE, LOGIN_NAME, VALUE) VALUES ('-1', -1, 5, 1, NULL, 1);
INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME, USER_ID, IS_PRIMARY) VALUES (1, 'admin', 1, 1);

-- Settings: one row per settings table (flags off, no calendar, no default views); the part, BOM, records
-- (certification) and ideation (blog) integrations on.
INSERT INTO SYS_CONFIG (ALLOW_LOGIN_WITH_MOBILE_NO, CAN_CHANGE_REV_IN_ORDER, ENABLE_ORIGIN_WISE_USER_ACCOUNT,
    IS_STRONG_PWD, NUMBER_OF_OPENED_PROJECTS, DEFAULT_NO_SEARCH_RESULTS, EXP_OBJ_PER_PAGE,
    CHKLST_TOBE_COMPLETED, DISABLE_PRINT_SCREEN, WF_BYPASS_REL_STAGE, VALIDATE_WF_OPERATION,
    ALLOW_SEL_CONNECTION, WF_APPROVED_ALL_MANUAL_STAGE, CREATOR_USERS_GROUP_PERMISSION,
    ACTIVE_USERS_GROUP_PERMISSION, CUST_ORGN_TRAN_ACK_RQD_FOR_ASC, DECIMAL_FOR_PERCENTAG_VALUES,
    USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES, ALLOW_LOGIN_WITH_EMAIL, CLOSE_CHK_PNTS_ON_CHKL_CLOSING,
    ENABLE_ERR_LOG, SHOW_FC_WF_ENTRY, PROJECT_SEC_BEHAVIOR, INTEGRATE_PART, INTEGRATE_BOM,
    INTEGRATE_CERTIFICATION, INTEGRATE_BLOG, INTEGRATE_DASHBOARD, INTEGRATE_FACTORY_ORDER, INTEGRATE_DRIVE)
    VALUES (0, 0, 0, 0, 10, 100, 50, 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 0, 0, 0);
-- Authentication modes and project security behaviours offered by the general settings (PROJECT_SEC_BEHAVIOR
-- is a row position in PROJ_SEC_BEHAVIOR).
INSERT INTO AUTHENTICATION_MODES (ID, AUTHEN_DESC) VALUES (1, 'Program login only'), (2, 'Windows login only'), (3, 'Program or Windows login');
INSERT INTO PROJ_SEC_BEHAVIOR (PROJECT_SEC_BEHAVIOR) VALUES ('Allow both'), ('Allow, then deny'), ('Deny');
INSERT INTO CONFIG_ACCESS_CONTROL (SAML_AUTHENTICATION_TYPE, SINGLE_SIGN_ON_TYPE) VALUES (0, 0);
INSERT INTO CONFIG_CR (APPROVE_CR_WITHOUT_SUBMIT) VALUES (0);
INSERT INTO CONFIG_DOC DEFAULT VALUES;
INSERT INTO CONFIG_GENO (CACHE_DIRTY, GENO_VIEW_DIRTY) VALUES (0, 0);
INSERT INTO CONFIG_MAIL (ALLOW_SMS, USE_ORG_MAIL_ID_ONLY) VALUES (0, 0);
INSERT INTO CONFIG_MOM (MOM_NUM_AUTOGEN) VALUES (0);
INSERT INTO CONFIG_ORDER (AUTO_GEN_ENQ_WBS, AUTO_GEN_WBS, CALC_PROGRESS_BASED_ON, PROJ_NUM_AUTOGEN,
    PROJ_REVISE_ON_LINE_ITEM_REVISION) VALUES (0, 0, 0, 0, 0);
INSERT INTO CONFIG_SUBMITTAL (CAN_EDIT_IN_SUBMITTED_STATUS) VALUES (0);
INSERT INTO CONFIG_TRANSMITTAL (TRANS_RPT_REQ, NEXT_TRANS_TYPE_ID) VALUES (0, 1);
INSERT INTO CONFIG_WS DEFAULT VALUES;
INSERT INTO CONFIG_WBS (ACT_QTY_CAN_EXCEED_PLANNED_QTY, ALLOW_START_WF_WITHOUT_SCHEDULING, PROJECTED_PROGRESS,
    SET_BUD_AS_WEIGHTAGE) VALUES (0, 0, 0, 0);

-- Counters of the part and BOM masters (part types, shapes, conversion types, sources, BOM groups and usages,
-- sub-item series, plants, attribute value lists).
UPDATE SYS_COUNTERS SET NEXT_BOM_GROUP_ID = 1, NEXT_BOM_USAGE_ID = 1, NEXT_CON_ID = 1, NEXT_LOV_ID = 1, NEXT_PART_TYPE_ID = 1, NEXT_PLANT_ID = 1, NEXT_SHAPE_ID = 1, NEXT_SOURCE_ID = 1, NEXT_SUB_ITEM_ID = 1;

-- Plant attributes: the free attribute fields of plants, relabelled in the plant attribute master (frmAttributeMaster).
INSERT INTO ATTRIBUTE_MASTER (ATTRIBUTE_ID, ATTRIBUTE_NAME, ATTRIBUTE_LABEL, DATA_TYPE, FIELD_SIZE, DECIMAL_SIZE, MANDATORY, LOV_TYPE, VISIBLE)
    SELECT i, 'ATTRIBUTE' || i, 'Attribute ' || i, 1, 50, 0, 0, 0, 0 FROM generate_series(1, 5) AS i;
-- Properties a checklist rule can test (document 0, task 1): text fields usable for assigning and triggering,
-- and the workflow stage every trigger rule starts with (103 for documents, 200 for tasks).
INSERT INTO OBJECT_PROPERTIES (PROPERTY_ID, OBJECT_TYPE, DISPLAY_FIELD_NAME, FIELD_NAME, DATA_TYPE, FIELD_TYPE, LOV_TYPE, PROPERTY_TYPE, IS_CUSTOM,
    EDITOR_TYPE, APPLICABLE_FOR_ASSIGN, APPLICABLE_FOR_ACTIVATION) VALUES
    (1, 0, 'DOCUMENT NO', 'DOC_NO', 1, 0, 0, 0, 0, 0, 1, 1),
    (2, 0, 'TITLE', 'TITLE', 1, 0, 0, 0, 0, 0, 1, 1),
    (3, 1, 'TASK NAME', 'TASK_NAME', 1, 0, 0, 0, 0, 0, 1, 1),
    (103, 0, 'STAGE NAME', 'STAGE_NAME', 1, 4, -1, 1, 0, 0, 0, 0),
    (200, 1, 'STAGE NAME', 'STAGE_NAME', 1, 4, -1, 1, 0, 0, 0, 0);
-- The standard calendar: new calendars are created from an existing one.
INSERT INTO CALENDAR_MASTER (CALENDAR_ID, CALENDAR_NAME, HOURS_DAY, HOURS_WEEK, HOURS_MONTH, WEEK_STARTS_ON) VALUES (1, 'Standard', 8, 40, 200, 2);
-- Mail operations a transmittal type can have a mail template for (category 0 transmittals, 1 submittals).
INSERT INTO MAIL_TEMPLATE_OPERATIONS (OPERATION_ID, MAIL_OPERATION_ID, CATEGORY, CAPTION) VALUES
    (1, 1, 0, 'Transmittal released'), (2, 2, 0, 'Transmittal acknowledged'), (3, 3, 0, 'Transmittal cancelled'),
    (4, 4, 1, 'Submittal released'), (5, 5, 1, 'Submittal returned');
-- Timesheet activity ids.
UPDATE SYS_COUNTERS SET NEXT_ACTIVITY_ID = 1;
-- Ids of the files kept in the file store (templates).
UPDATE SYS_COUNTERS SET NEXT_FILE_ID = 1;
-- Fields a custom report template can take from the program's own objects, grouped by object (PARENT_ID). The mapping
-- form puts task fields under 1, document fields under 2, project fields under 3, user fields under 7 and workflow
-- stages under 10.
INSERT INTO REPORT_MAPPING_FIELDS (ID, FIELD_NAME, FIELD_DESC, TEMPLATE_ID, PARENT_ID) VALUES
    (1, 'TASK', 'Task', 0, 0), (2, 'DOCUMENT', 'Document', 0, 0), (3, 'PROJECT', 'Project', 0, 0), (7, 'USER', 'User', 0, 0),
    (10, 'STAGE', 'Workflow stages', 0, 0), (11, 'DOC_NO', 'Document number', 0, 2), (12, 'DOC_TITLE', 'Document title', 0, 2),
    (13, 'ORDER_NO', 'Project number', 0, 3), (14, 'ORDER_DESCRIPTION', 'Project description', 0, 3);

-- Rows standing for the data of the product's other modules (document levels, reports, vendor registers,
-- workflows), kept there and only picked from by these masters.
-- Genealogy levels of documents (OBJECT 0) and drawings (OBJECT 4) under a root node of each object (level -1, parent 0:
-- no parent, as the trees and the checklist rules' leaf test take it), and top task levels (OBJECT 10, parent 0),
-- with their strings (the genealogy string's levels joined by '>', as the checklist headers split it) and the
-- default view (codes, parent to child).
INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION, LVL_CODE_DISP_STRING,
    GENEALOGY_STRING, GEN_STR_DISP_STYLE_CODE, GEN_STR_DISP_STYLE_DESCR, IS_HIDDEN_IN_TREE) VALUES
    (1, 0, 0, -1, 'DOC', 'Documents', 'DOC', 'DOC', 'DOC', 'Documents', 0),
    (2, 1, 0, 0, 'P1', 'Plant 1', 'P1', 'P1', 'P1', 'Plant 1', 0),
    (3, 2, 0, 1, 'A1', 'Area 1', 'A1', 'P1>A1', 'P1\A1', 'Plant 1\Area 1', 0),
    (4, 2, 0, 1, 'A2', 'Area 2', 'A2', 'P1>A2', 'P1\A2', 'Plant 1\Area 2', 0),
    (5, 0, 4, -1, 'DRG', 'Drawings', 'DRG', 'DRG', 'DRG', 'Drawings', 0),
    (6, 5, 4, 0, 'GA', 'General arrangement', 'GA', 'GA', 'GA', 'General arrangement', 0),
    (7, 5, 4, 0, 'PID', 'Piping and instrumentation', 'PID', 'PID', 'PID', 'Piping and instrumentation', 0),
    (8, 0, 10, 0, 'ENG', 'Engineering', 'ENG', 'ENG', 'ENG', 'Engineering', 0),
    (9, 0, 10, 0, 'PRC', 'Procurement', 'PRC', 'PRC', 'PRC', 'Procurement', 0);
-- The leaf levels documents and tasks are filed under.
INSERT INTO DP_LEVEL_DOC (GENO_KEY, DIST_LIST_ID) VALUES (3, 0), (4, 0);
INSERT INTO DP_LEVEL_TASK (GENO_KEY) VALUES (8), (9);
-- A stored-procedure report with the fields it returns, and a view with its fields, for report templates.
INSERT INTO SPR_SP_DETAILS (SP_ID, SP_NAME) VALUES (1, 'SP_DOC_REGISTER');
INSERT INTO SPR_REPORT_FIELDS (FIELD_ID, FIELD_NAME, FIELD_DESC, SP_ID) VALUES
    (1, 'PROJECT_NO', 'Project number', 1), (2, 'DOC_NO', 'Document number', 1), (3, 'TITLE', 'Title', 1);
INSERT INTO REPORT_TABLE_VIEW_FIELDS (FIELD_ID, FIELD_NAME, FIELD_DESC, TABLE_VIEW) VALUES
    (1, 'DOC_NO', 'Document number', 'V_DOCS'), (2, 'TITLE', 'Title', 'V_DOCS');
-- Specialisations and locations a vendor is linked to.
INSERT INTO SPECIALISATION_MASTER (SPECIALISATION_ID, SPECIALISATION_NAME) VALUES (1, 'Civil'), (2, 'Piping');
INSERT INTO LOCATION_MASTER (LOCATION_ID, LOCATION_NAME) VALUES (1, 'Chennai'), (2, 'Mumbai');
-- One active workflow team (team 1 is left out by the stage picker) of workflow 1, with its two stages.
INSERT INTO WF_TEAM_MST (WF_TEAM_ID, WF_ID, WF_TEAM_NAME, STATUS) VALUES (2, 1, 'Document review team', 1);
INSERT INTO WF_STAGE_DET (WF_ID, STAGE_ID, STAGE_NAME) VALUES (1, 1, 'Review'), (1, 2, 'Approval');
INSERT INTO WF_TEAM_STAGE_DET (WF_TEAM_ID, STAGE_ID, STAGE_NAME) VALUES (2, 1, 'Review'), (2, 2, 'Approval');
