-- Schema of the local database: one table per table that src/ uses, with the columns its SQL reads
-- and writes. Text is citext (case-insensitive, as SQL Server's default collation), ids and flags
-- are integer, dates timestamp. Names are unquoted (PostgreSQL folds them to lower case).

CREATE EXTENSION IF NOT EXISTS citext;

CREATE TABLE ACTION_POINT_MASTER (
    ACTION_POINT_DESC citext,
    ACTION_POINT_ID integer PRIMARY KEY
);

CREATE TABLE APPROV_STAT_MSTR (
    APP_STAT_CODE citext PRIMARY KEY,
    APP_STAT_ID integer UNIQUE,
    DESCRIPTION citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    ORIGINAL_F_NAME citext,
    RESPONSE_VALUE citext,
    REVISION_REQUIRED integer,
    SRV_ID integer,
    STAMP_FILE_ID integer
);

CREATE TABLE ASSOCIATION_PURPOSE (
    ASSOC_PURPOSE citext,
    PURPOSE_ID integer
);

CREATE TABLE ATTRIBUTE_MASTER (
    ATTRIBUTE_ID integer,
    ATTRIBUTE_NAME citext,
    ATTRIBUTE_LABEL citext,
    DATA_TYPE integer,
    DECIMAL_SIZE integer,
    DEFAULT_VALUE citext,
    FIELD_SIZE integer,
    LOV_TYPE integer,
    MANDATORY integer,
    VISIBLE integer
);

CREATE TABLE ATTRIBUTE_NUM_LOV (
    ATTRIBUTE_ID integer,
    LOV_ID integer,
    LOV_VALUE numeric
);

CREATE TABLE ATTRIBUTE_TEXT_LOV (
    ATTRIBUTE_ID integer,
    LOV_ID integer,
    LOV_VALUE citext
);

CREATE TABLE AUTHENTICATION_MODES (
    AUTHEN_DESC citext,
    ID integer
);

CREATE TABLE BOARD_DEFAULT_USERS (
    BOARD_CODE citext,
    BOARD_DEF_UR_ID integer,
    LOGIN_NAME citext,
    USER_TYPE integer
);

CREATE TABLE BOARD_MSTR (
    BOARD_CODE citext PRIMARY KEY,
    CHAIRMAN citext,
    CONVENOR citext,
    DESCRIPTION citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp
);

CREATE TABLE BOM_HDR (
    REV_SERIES_ID integer
);

CREATE TABLE CALENDAR_DETAILS (
    CALENDAR_DATE timestamp,
    CALENDAR_ID integer,
    DAY_STATUS integer,
    SESSION1_FROM timestamp,
    SESSION1_TO timestamp,
    SESSION2_FROM timestamp,
    SESSION2_TO timestamp,
    SESSION3_FROM timestamp,
    SESSION3_TO timestamp,
    SESSION4_FROM timestamp,
    SESSION4_TO timestamp,
    SESSION5_FROM timestamp,
    SESSION5_TO timestamp
);

CREATE TABLE CALENDAR_MASTER (
    CALENDAR_ID integer PRIMARY KEY,
    CALENDAR_NAME citext,
    HOURS_DAY numeric,
    HOURS_MONTH numeric,
    HOURS_WEEK numeric,
    WEEK_STARTS_ON integer
);

CREATE TABLE CAUSE_CODE_MSTR (
    CAUSE_CODE integer PRIMARY KEY,
    CAUSE_DESCR citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    -- A description is unique; frmCauseCodeEntry looks for "ERROR: Duplicate" in the refusal.
    CONSTRAINT "ERROR: Duplicate cause code description" UNIQUE (CAUSE_DESCR)
);

CREATE TABLE CHECK_POINT_MASTER (
    CHECK_POINT_ID integer,
    CHECK_POINT_DESCRIPTION citext,
    CHECK_POINT_REMARKS citext,
    PROCESS_ID integer
);

CREATE TABLE CHG_REASON_MSTR (
    REASON_DESCR citext,
    REASON_ID integer PRIMARY KEY
);

CREATE TABLE CHG_REQ_NARR_MSTR (
    REQ_ID integer PRIMARY KEY,
    REQ_NARRATION citext
);

CREATE TABLE CHKL_DTL_MSTR (
    CHK_DET_ID integer,
    CHK_ID integer
);

CREATE TABLE CHKL_HDR_MSTR (
    CHK_ID integer PRIMARY KEY,
    DESCR citext,
    GENO_KEY integer,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    OBJ_TYPE integer,
    SRV_ID integer,
    OBJ_SUBTYPE citext
);

CREATE TABLE CHKL_ITEMS_MASTER (
    CHKL_PNT_REFERENCE citext,
    CHK_PNT_ID integer,
    DESCR citext,
    RECURRING_TYPE integer,
    WEIGHTAGE numeric
);

CREATE TABLE CHKL_MST_DTL (
    CHKL_ITEM_ID integer,
    CHKL_ID integer,
    CHK_PNT_ID integer,
    RECURRING_TYPE integer,
    WEIGHTAGE numeric,
    SLNO integer
);

CREATE TABLE CHKL_MST_HDR (
    CHKL_ID integer,
    DESCR citext,
    LEVEL integer,
    LEVEL_CODE citext,
    PARENT_GROUP_ID integer,
    RECURRING_TYPE integer,
    SLNO integer,
    CHECKLIST_HEADER citext,
    CHECKLIST_FOOTER citext,
    REFERENCE citext
);

CREATE TABLE CHKL_USER_GROUP_LINK (
    CHKL_ID integer,
    CHKL_MAIN_ID integer,
    CHKL_PNT_ID integer,
    CHK_PNT_ID integer,
    GROUP_CODE integer,
    IS_INHERITTED integer,
    PARENT_GROUP_ID integer
);

CREATE TABLE CLASS_CHAR_DEPENDENCIES (
    CHAR_ID integer,
    CHK integer,
    CLASS_CHAR_DISPL_STRING citext,
    CLASS_ID integer,
    DEP_CHAR_IDS citext,
    ID integer,
    POSITION integer,
    RELATION_ID integer,
    VALUE citext
);

CREATE TABLE CLASS_CHAR_DEPENDENCIES_TARGET (
    CLS_CHAR_DEP_TARGET_ID integer,
    RELATION_ID integer,
    TARGET_CHAR_ID integer,
    TARGET_CLASS_ID integer,
    TARGET_LOV_ID integer,
    TARGET_LOV_ID_STRING citext,
    TARGET_VALUE citext
);

CREATE TABLE COMMENT_MSTR (
    COMMENT_ID integer PRIMARY KEY,
    DESCR citext
);

CREATE TABLE CONFIG_ACCESS_CONTROL (
    SAML_AUTHENTICATION_TYPE integer,
    SINGLE_SIGN_ON_TYPE integer
);

CREATE TABLE CONFIG_CR (
    APPROVE_CR_WITHOUT_SUBMIT integer
);

CREATE TABLE CONFIG_DOC (
    REV_SERIES_ID integer
);

CREATE TABLE CONFIG_GENO (
    CACHE_DIRTY integer,
    GENO_VIEW_DIRTY integer
);

CREATE TABLE CONFIG_MAIL (
    ALLOW_SMS integer,
    USE_ORG_MAIL_ID_ONLY integer
);

CREATE TABLE CONFIG_MOM (
    MOM_NUM_AUTOGEN integer
);

CREATE TABLE CONFIG_ORDER (
    AUTO_GEN_ENQ_WBS integer,
    AUTO_GEN_WBS integer,
    CALC_PROGRESS_BASED_ON integer,
    PROJ_NUM_AUTOGEN integer,
    PROJ_REVISE_ON_LINE_ITEM_REVISION integer
);

CREATE TABLE CONFIG_SUBMITTAL (
    CAN_EDIT_IN_SUBMITTED_STATUS integer
);

CREATE TABLE CONFIG_TRANSMITTAL (
    TRANS_RPT_REQ integer,
    NEXT_TRANS_TYPE_ID integer
);

CREATE TABLE CONFIG_WBS (
    ACT_QTY_CAN_EXCEED_PLANNED_QTY integer,
    ALLOW_START_WF_WITHOUT_SCHEDULING integer,
    DEF_GENO_KEY integer,
    PROJECTED_PROGRESS integer,
    SET_BUD_AS_WEIGHTAGE integer
);

CREATE TABLE CONFIG_WS (
    EVW_CN integer,
    EVW_CORRES integer,
    EVW_CR integer,
    EVW_DOC integer,
    EVW_PART integer,
    EVW_PROJECT integer,
    EVW_PS integer,
    EVW_WBS integer,
    VW_CN integer,
    VW_CR integer,
    VW_DOC integer,
    VW_DOC_SEARCH integer,
    VW_MOM integer,
    VW_MOM_MODULE integer,
    VW_MYDOC integer,
    VW_SITEM integer,
    VW_TASK integer,
    VW_WBS integer
);

CREATE TABLE CR_CATEGORY_MSTR (
    ALLOW_ACTIVE_STAGE_USER_TO_EDIT_CP_AFTER_SUBMISSION integer,
    APPROVE_CR_WITHOUT_SUBMISSION integer,
    CATEGORY_DESCR citext,
    CATEGORY_ID integer PRIMARY KEY,
    WF_TEAM_ID integer
);

CREATE TABLE CR_REQUESTS (
    CAUSE_CODE integer,
    CHANGE_DESCRIPTION citext
);

CREATE TABLE CUSTOMER_APPR_MAP (
    APP_STAT_CODE citext,
    APP_STAT_ID integer,
    CLIENT_CODE citext,
    CUSTOMER_CODE citext,
    DESCRIPTION citext,
    FIRST_ANTICIPATED citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    RESPONSE_VALUE citext,
    REVISION_REQUIRED integer
);

CREATE TABLE CUSTOMER_DTL_MSTR (
    ADDR1 citext,
    ADDR2 citext,
    ADDR3 citext,
    CITY citext,
    CONTACT_NAME citext,
    CUSTOMER_CODE citext,
    DESIGNATION citext,
    EMAIL citext,
    FAX citext,
    MOBILE citext,
    PHONE citext
);

CREATE TABLE CUSTOMER_MSTR (
    ADDR1 citext,
    ADDR2 citext,
    ADDR3 citext,
    CITY citext,
    CUSTOMER_CODE citext PRIMARY KEY,
    EMAIL citext,
    FAX citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    MOBILE citext,
    NAME citext,
    ORIGIN_CODE citext,
    PHONE citext,
    ORIGIN_ID integer
);

CREATE TABLE CUSTOM_CHAR_MSTR (
    CHAR_ID integer,
    CHAR_NAME citext,
    DATA_TYPE integer,
    DECIMAL_SIZE integer,
    DEFAULT_VALUE citext,
    FIELD_NAME citext,
    FIELD_SIZE integer,
    IS_FORM integer,
    IS_MANDATORY integer,
    LOV_TYPE integer,
    QUERY citext,
    TABLE_ID integer
);

CREATE TABLE CUSTOM_CLASS_CHAR_MSTR (
    CHAR_ID integer,
    CLASS_ID integer,
    IS_OBSOLETE integer,
    IS_MANDATORY integer
);

CREATE TABLE CUSTOM_CLASS_MSTR (
    CLASS_ID integer PRIMARY KEY,
    CLASS_NAME citext
);

CREATE TABLE CUSTOM_LOV_MSTR (
    CHAR_ID integer,
    CLASS_ID integer,
    LOV_DESCRIPTION citext,
    LOV_DISPLAY citext,
    LOV_ID integer,
    LOV_VALUE citext
);

CREATE TABLE CUSTOM_OBJECT_CHAR_LOV_VALUES (
    CHAR_ID integer,
    LOV_ID integer,
    OBJECT_ID integer,
    OBJECT_REV_NO integer,
    OBJECT_TYPE integer
);

CREATE TABLE CUSTOM_OBJECT_TYPE_CHAR_LINK (
    CHAR_ID integer,
    FIELD_NAME citext,
    OBJECT_TYPE integer
);

CREATE TABLE CUSTOM_OBJ_TYPE_CLASS_LINK (
    CLASS_ID integer,
    FIELD_OBJECT_TYPE integer,
    OBJ_TYPE integer,
    OBJ_TYPE_ID integer
);

CREATE TABLE CUSTOM_PROJECT_LOV (
    LOV_ID integer
);

CREATE TABLE CUSTOM_USER_CHAR_DETAILS (
    OBJECT_ID integer,
    OBJECT_TYPE integer
);

CREATE TABLE CUSTOM_VIEWS (
    CORR_SOURCE integer,
    DOC_TYPE integer,
    FILE_ID integer,
    IS_PUBLIC integer,
    OBJECT_TYPE integer,
    VIEW_OBJECT integer,
    VIEW_NAME citext
);

CREATE TABLE DCN_REQUEST_DET (
    CAUSE_CODE integer,
    DESC_OF_CHANGE_NEEDED citext
);

CREATE TABLE DISCIPLINE_MSTR (
    DISPLN_CODE citext PRIMARY KEY,
    DISPLN_NAME citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    ORIGIN_CODE citext,
    SRV_ID integer,
    USED_IN_DOCCAT integer,
    ORIGIN_ID integer
);

CREATE TABLE DISTRIBUTION_LIST_GROUP (
    DIST_LIST_ID integer,
    GROUP_CODE integer,
    USER_TYPE citext
);

CREATE TABLE DISTRIBUTION_LIST_MSTR (
    DIST_LIST_CODE citext,
    DIST_LIST_DESC citext,
    DIST_LIST_ID integer PRIMARY KEY
);

CREATE TABLE DISTRIBUTION_LIST_ORDER_GROUP (
    DIST_LIST_ID integer,
    GROUP_CODE integer,
    ORDER_ID integer,
    TRANS_TYPE_CODE citext,
    USER_TYPE integer
);

CREATE TABLE DISTRIBUTION_LIST_USERS (
    DIST_LIST_ID integer,
    LOGIN_NAME citext,
    USER_TYPE citext
);

CREATE TABLE DOC_APR_REQ_CODES_MSTR (
    APR_REQ_CODE citext,
    APR_REQ_DESC citext
);

CREATE TABLE DOC_INFO (
    INTERNAL_REV_NO integer,
    INT_APPR_STATUS_CODE citext,
    ORIGIN_CODE citext,
    REV_NO_INDEX integer,
    REV_SERIES_ID integer,
    TEMPLATE_ID integer,
    USER_REV_NO_INDEX integer,
    USER_REV_SERIES_ID integer
);

CREATE TABLE DOC_INFO_REV (
    INTERNAL_REV_NO integer,
    REV_NO_INDEX integer,
    REV_SERIES_ID integer,
    USER_REV_NO_INDEX integer,
    USER_REV_SERIES_ID integer
);

CREATE TABLE DOC_ORG_MSTR (
    CODE citext,
    DESCR citext,
    ID integer
);

CREATE TABLE DOC_SEARCH_VIEWS (
    FILE_ID integer,
    IS_PUBLIC integer,
    VIEW_NAME citext
);

CREATE TABLE DOC_SIZE_MSTR (
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    SHT_DESC citext,
    SHT_SIZE integer PRIMARY KEY
);

CREATE TABLE DP_LEVEL_DOC (
    APR_REQ_CODE citext,
    DIST_LIST_ID integer,
    GENO_KEY integer
);

CREATE TABLE DP_LEVEL_TASK (
    GENO_KEY integer
);

CREATE TABLE EXPLORER_USER_DEFAULT_VIEWS (
    DOC_TYPE integer,
    FILE_ID integer,
    LOGIN_NAME citext,
    TYPE integer
);

CREATE TABLE FILE_INDEX (
    CREATED_BY citext,
    CREATED_ON timestamp,
    DOC_TYPE integer,
    FILE_ID integer,
    FILE_SIZE bigint,
    ORIGINAL_F_NAME citext
);

CREATE TABLE FILE_TYPE_MASTER (
    FILE_TYPE citext UNIQUE,
    FILE_TYPE_ID integer PRIMARY KEY,
    IS_WIN_SETTING integer
);

CREATE TABLE GENEALOGY (
    DETAILS citext,
    DOCUMENT citext,
    GENEALOGY_STRING citext,
    GENO_KEY integer,
    LEVEL_DESCRIPTION citext,
    LEVEL_NUMBER integer,
    LVL_CODE_DISP_STRING citext,
    OBJECT integer,
    PARENT_GENO_KEY integer,
    IS_HIDDEN_IN_TREE integer,
    LEVEL_CODE citext,
    GEN_STR_DISP_STYLE_CODE citext,
    GEN_STR_DISP_STYLE_DESCR citext,
    GEN_STR_DISP_STYLE_CODE_DESCR citext,
    GEN_STR_DISP_STYLE_DESCR_CODE citext,
    LVL_STR_CODE_DESC citext,
    LVL_STR_DESC_CODE citext
);

CREATE TABLE GENEALOGY_VIEW_SETTINGS (
    GEN_STR_DISP_PATTERN integer,
    OBJECT integer PRIMARY KEY,
    VIEW_TYPE integer
);

CREATE TABLE HOLIDAY_CALENDER (
    CALENDER_ID integer,
    DATE timestamp,
    DESCRIPTION citext,
    MONTH citext,
    WEEK citext,
    YEAR citext
);

CREATE TABLE INT_STAT_MSTR (
    INTR_STAT_CODE citext PRIMARY KEY,
    INTR_STAT_DESC citext,
    INTR_STAT_ID integer UNIQUE,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    ORIGINAL_F_NAME citext,
    REVISION_REQUIRED integer,
    SRV_ID integer,
    STAMP_FILE_ID integer
);

CREATE TABLE LEVEL_MASTER (
    LARGE_ICON_FILE_ID integer,
    LEVEL_FIELD_NAME citext,
    LEVEL_NAME citext,
    LEVEL_NUMBER integer,
    OBJECT integer,
    SMALL_ICON_FILE_ID integer
);

CREATE TABLE LIFECYCLE_STATUS_MASTER (
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    RESTRICT_OVERRIDING_ON_TRANSMITTAL integer,
    REV_SERIES_ID integer,
    STATUS_CODE citext PRIMARY KEY,
    STATUS_DESC citext,
    STATUS_ID integer UNIQUE,
    STATUS_TYPE integer,
    USE_EXT_REV_SERIES integer
);

CREATE TABLE LOCATION_MASTER (
    LOCATION_ID integer,
    LOCATION_NAME citext
);

CREATE TABLE LOGO_IMAGE_MSTR (
    LOGO_BINARY citext,
    LOGO_ID integer PRIMARY KEY,
    LOGO_NAME citext
);

CREATE TABLE LOGO_OBJECT_LINK (
    LOGO_ID integer,
    LOGO_LINK_ID integer,
    LOGO_LINK_TYPE citext,
    LOGO_OBJECT_CODE citext
);

CREATE TABLE MAIL_CONFIG_DTLS (
    EMAIL_PASSWORD citext,
    IS_SMTP_AUTH_ENABLED integer,
    MAIL_FETCH_PORT citext,
    MAIL_FETCH_SERVER_NAME citext,
    MAIL_SERVER_TYPE integer,
    ORIGIN_CODE citext,
    ORIGIN_TYPE integer,
    SMTP_PORT citext,
    SMTP_SENDER_ID citext,
    SMTP_SERVER_NAME citext,
    SSL_MODE citext,
    USER_AUTH_REQUIRED citext,
    USE_ORG_MAIL_ID_ONLY integer
);

CREATE TABLE MAIL_SETTINGS_USR (
    LOGIN_NAME citext
);

CREATE TABLE MAIL_TEMPLATE_DEFAULT (
    MESSAGE citext,
    TEMPLATE_DEFAULT_ID integer,
    SUBJECT citext
);

CREATE TABLE MAIL_TEMPLATE_OPERATIONS (
    CAPTION citext,
    CATEGORY integer,
    MAIL_OPERATION_ID integer,
    OPERATION_ID integer
);

CREATE TABLE MAPPING_FILE_EXTENTIONS (
    FILE_EXTETION citext,
    FILE_TYPE integer
);

CREATE TABLE MEETING_HEADER (
    MEETING_TYPE_ID integer,
    MEETING_ID integer,
    MEETING_REF_NO citext
);

CREATE TABLE MEETING_TYPE_MASTER (
    MEETING_TYPE_ID integer,
    MEETING_TYPE_NAME citext,
    MEETING_TYPE_PARENT_ID integer
);

CREATE TABLE MESSAGE_QUEUE (
    DISPLAY_MODE integer,
    LOGIN_NAME citext,
    MESSAGE_ID integer,
    POPUP_MESSAGE citext,
    POPUP_STATUS integer,
    SENT_BY citext,
    SENT_ON timestamp,
    SUBJECT citext
);

CREATE TABLE MOM_ACTION_TYPE_MASTER (
    ACTION_TYPE_ID integer PRIMARY KEY,
    DESCR citext
);

CREATE TABLE MOM_DETAILS (
    ACTION_TYPE_ID integer,
    ACT_REQ citext
);

CREATE TABLE MOM_MASTER (
    BOARD_CODE citext,
    CHAIRMAN citext,
    CONVENER citext,
    MOM_ID integer,
    STATUS integer,
    MEETING_ID integer,
    DESCRIPTION citext
);

CREATE TABLE MOM_MUSTER (
    IS_ADDED_FROM_BOARD integer,
    LOGIN_NAME citext,
    MOM_ID integer,
    STATUS integer,
    USER_TYPE integer
);

CREATE TABLE MOM_USER_DEFAULT_VIEWS (
    FILE_ID integer,
    LOGIN_NAME citext
);

CREATE TABLE MOM_VIEWS (
    FILE_ID integer,
    IS_PUBLIC integer,
    VIEW_NAME citext
);

CREATE TABLE OBJECT_GENO_FIELDS (
    FIELD_NAME citext
);

CREATE TABLE OBJECT_GENO_FIELDS_PERSONALIZE (
    FIELD_NAME citext
);

CREATE TABLE OBJECT_PROPERTIES (
    DATA_TYPE integer,
    DISPLAY_FIELD_NAME citext,
    FIELD_NAME citext,
    OBJECT_TYPE integer,
    PROPERTY_ID integer
);

-- The rights that can be given: SECURITY_ID, for objects of OBJECT_TYPE ('DOC' document levels, 'FUN' functions of
-- the modules and master lists) and OBJECT_ID (0: every object of the type); ACCESS_TYPE is the access kind
-- (CSecurity.SecurityAccess: 0 add, 1 modify, 2 view, 7 delete, 8 full access).
CREATE TABLE OBJECT_USERSECURITY (
    SECURITY_ID integer PRIMARY KEY,
    FIELD_DESC citext,
    FIELD_NAME citext,
    OBJECT_ID integer,
    OBJECT_TYPE citext,
    ACCESS_TYPE integer
);

CREATE TABLE ORDER_APP_STATUS_CODES (
    APP_STAT_CODE citext
);

CREATE TABLE ORDER_DOC_TEMPLATES (
    ORDER_ID integer,
    TEMPLATE_ID integer
);

CREATE TABLE ORDER_INT_STATUS_CODES (
    INT_STATUS_CODE citext
);

CREATE TABLE ORDER_MASTER (
    ORDER_DESCRIPTION citext,
    ORDER_ID integer,
    ORDER_NO integer,
    ORDER_SHORT_DESCRIPTION citext,
    ORDER_STATUS integer,
    REV_SERIES_ID integer
);

CREATE TABLE ORDER_RESOURCES (
    LOGIN_NAME citext,
    ORDER_ID integer
);

CREATE TABLE ORDER_RES_GROUP (
    LOGIN_NAME citext,
    USER_GROUP_ID integer
);

CREATE TABLE ORDER_RULE (
    RULE_ID integer,
    RULE_SET_ID integer,
    RULE_DESCRIPTION citext
);

CREATE TABLE ORDER_RULE_DTLS (
    ATTRIBUTE_ID integer,
    ATTRIBUTE_VALUE citext,
    RULE_ID integer
);

CREATE TABLE ORDER_RULE_SET_MSTR (
    ORDER_ID integer,
    RULE_SET_ID integer
);

CREATE TABLE ORDER_SYSTEM (
    UOM citext
);

CREATE TABLE ORDER_SYSTEM_VENDORS (
    VENDOR_CODE citext
);

CREATE TABLE ORDER_TRANS_DISTRIBUTION (
    DIST_LIST_ID integer,
    LOGIN_NAME citext,
    NO_OF_COPIES integer,
    ORDER_ID integer,
    TRANS_TYPE_CODE citext,
    USER_ID citext,
    USER_SL_NO integer,
    USER_TYPE integer
);

CREATE TABLE ORDER_TYPE_MSTR (
    ORDER_TYPE_DESC citext,
    ORDER_TYPE_ID integer
);

CREATE TABLE ORIGIN (
    ADDL_CONTACT_DETAILS citext,
    ADDR1 citext,
    ADDR2 citext,
    ADDR3 citext,
    CITY citext,
    DEFAULT_USER_ID integer,
    DOC_ORIGIN citext,
    EMAIL citext,
    FAX citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    MAXIMUM_ALLOWED_FILE_SIZE integer,
    MOBILE citext,
    ORIGIN integer,
    ORIGIN_CODE citext,
    ORIGIN_ID integer,
    ORIGIN_NAME citext,
    PHONE citext,
    SRV_ID integer,
    VENDOR_NAME citext
);

CREATE TABLE ORIGIN_LOCATION_LINK (
    LOCATION_ID integer,
    ORIGIN_ID integer
);

CREATE TABLE ORIGIN_SPECIALISATION_LINK (
    ORIGIN_ID integer,
    SPECIALISATION_ID integer
);

CREATE TABLE ORIGIN_SUB_ORIGIN_LINK (
    ORIGIN_ID integer,
    SUB_ORIGIN_ID integer
);

CREATE TABLE OTHUNIT_HDR_MSTR (
    DOC_ORIGIN citext,
    ORIGIN_CODE citext,
    OTHER_UNIT_CODE citext,
    OTHER_UNIT_NAME citext,
    ORIGIN_ID integer,
    ADDR1 citext,
    ADDR2 citext,
    ADDR3 citext,
    CITY citext,
    PHONE citext,
    FAX citext,
    EMAIL citext,
    MAXIMUM_ALLOWED_FILE_SIZE integer,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp
);

CREATE TABLE PART_GROUP_MSTR (
    GROUP_CODE citext PRIMARY KEY,
    GROUP_DESC citext,
    GROUP_ID integer UNIQUE,
    IDENTIFIER_CODE citext,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    PART_GENO_KEY integer,
    REMARKS citext,
    SRV_ID integer
);

CREATE TABLE PART_MASTER (
    PART_TYPE_ID integer,
    REV_SERIES_ID integer
);

CREATE TABLE PERSONAL_FOLDER_BRACKETS (
    BRACKET citext,
    IS_OPEN_BRACKET integer,
    BRACKET_ID integer
);

CREATE TABLE PERSONAL_FOLDER_PUBLISHED_USER (
    USER_ID integer
);

CREATE TABLE PRINT_PURPOSE_MSTR (
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    PURPOSE_DESC citext,
    PURPOSE_ID integer PRIMARY KEY,
    SRV_ID integer
);

CREATE TABLE PROJECT_POSITION (
    COST_PER_HR numeric,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    POSITION_CODE citext,
    POSITION_ID integer PRIMARY KEY,
    POSITION_NAME citext
);

CREATE TABLE PROJ_SEC_BEHAVIOR (
    PROJECT_SEC_BEHAVIOR citext
);

CREATE TABLE REPORT_CONFIG_VIEW (
    TEMPLATE_ID integer
);

CREATE TABLE REPORT_MAPPING_FIELDS (
    DETAIL_SECTION integer,
    FIELD_DESC citext,
    FIELD_NAME citext,
    ID integer,
    PARENT_ID integer,
    SHEET_NAME_XL citext,
    TARGET_LOCATION citext,
    TEMPLATE_ID integer
);

CREATE TABLE REPORT_TABLE_VIEW_FIELDS (
    FIELD_DESC citext,
    FIELD_ID integer,
    FIELD_NAME citext,
    TABLE_VIEW citext
);

CREATE TABLE REPORT_TEMPLATE_MAPPING (
    DETAIL_SECTION integer,
    FIELD_DESC citext,
    FIELD_NAME citext,
    SHEET_NAME_XL citext,
    TARGET_LOCATION citext,
    TEMPLATE_ID integer
);

CREATE TABLE REPORT_TEMPLATE_MASTER (
    INSERT_NEW_ROW integer,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    REPORT_TYPE integer,
    TABLE_VIEW citext,
    TEMPLATE_FILE_ID integer,
    TEMPLATE_ID integer PRIMARY KEY,
    TEMPLATE_NAME citext
);

CREATE TABLE REV_SERIES_DTL_MSTR (
    EXTERNAL_REV_NO citext,
    EXTERNAL_REV_NO_MINOR citext,
    INTERNAL_REV_NO integer,
    REV_SERIES_ID integer
);

CREATE TABLE REV_SERIES_HDR_MST (
    DESCR citext,
    IS_BOM_SERIES integer,
    IS_DOC_SERIES integer,
    IS_PROJECT_SERIES integer,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    REV_SERIES_ID integer PRIMARY KEY,
    SRV_ID integer,
    USE_MINOR integer
);

CREATE TABLE SEARCH_SETTINGS (
    LOGIN_NAME citext
);

CREATE TABLE SERVER_MST (
    DISABLED integer,
    INTERNAL_ATOM_URL citext,
    SERVER_DESC citext,
    SERVER_ID integer,
    EXTERNAL_ATOM_URL citext
);

CREATE TABLE SHORTCUTS (
    LOGIN_NAME citext,
    OBJECT_ID integer,
    SHORTCUT_DESCR citext,
    SHORTCUT_NAME citext,
    OBJECT integer
);

CREATE TABLE SPECIALISATION_MASTER (
    SPECIALISATION_ID integer,
    SPECIALISATION_NAME citext
);

CREATE TABLE SPR_CONFIG_REPORT (
    REPORT_TEMPLATE_ID integer
);

CREATE TABLE SPR_REPORT_FIELDS (
    FIELD_DESC citext,
    FIELD_NAME citext,
    SP_ID integer,
    FIELD_ID integer
);

CREATE TABLE SPR_RPT_TEMPLATE_DTLS (
    DETAILS_SECTION integer,
    FIELD_NAME citext,
    FIELD_TITLE citext,
    REPORT_TEMPLATE_ID integer,
    SHEET_NAME citext,
    TARGET_LOCATION citext
);

CREATE TABLE SPR_RPT_TEMPLATE_HDR (
    INSERT_NEW_ROW integer,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    REPORT_TEMPLATE_ID integer PRIMARY KEY,
    REPORT_TEMPLATE_NAME citext,
    SHEET_NAME citext,
    SP_ID integer,
    TEMPLATE_FILE_ID integer
);

CREATE TABLE SPR_SP_DETAILS (
    SP_ID integer,
    SP_NAME citext
);

CREATE TABLE SUBMITTAL_DET (
    SUBMITTAL_DOC_TYPE_ID integer,
    SUBMITTAL_ID integer
);

CREATE TABLE SUBMITTAL_DOC_TYPE (
    DOC_TYPE citext,
    DOC_TYPE_ID integer PRIMARY KEY
);

CREATE TABLE SUBMITTAL_MST (
    SUBMITTAL_ID integer,
    SUBMITTAL_TYPE citext
);

CREATE TABLE SUB_ITEM_SERIES_MASTER (
    EXTERNAL_SERIES_ID citext,
    INTERNAL_SERIES_ID integer,
    SUB_ITEM_VAL integer,
    SUB_ITEM_ID integer
);

CREATE TABLE SYS_CONFIG (
    ALLOW_LOGIN_WITH_MOBILE_NO integer,
    CALENDAR_ID integer,
    CAN_CHANGE_REV_IN_ORDER integer,
    CURRENCY_SYMBOL citext,
    DEFAULT_VENDOR_USER_GROUP integer,
    ENABLE_ORIGIN_WISE_USER_ACCOUNT integer,
    IS_STRONG_PWD integer,
    ORGANISATION_NAME citext,
    NUMBER_OF_OPENED_PROJECTS integer,
    DEFAULT_NO_SEARCH_RESULTS integer,
    EXP_OBJ_PER_PAGE integer,
    CHKLST_TOBE_COMPLETED integer,
    DISABLE_PRINT_SCREEN integer,
    WF_BYPASS_REL_STAGE integer,
    VALIDATE_WF_OPERATION integer,
    ALLOW_SEL_CONNECTION integer,
    WF_APPROVED_ALL_MANUAL_STAGE integer,
    CREATOR_USERS_GROUP_PERMISSION integer,
    ACTIVE_USERS_GROUP_PERMISSION integer,
    CUST_ORGN_TRAN_ACK_RQD_FOR_ASC integer,
    DECIMAL_FOR_PERCENTAG_VALUES integer,
    USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES integer,
    ALLOW_LOGIN_WITH_EMAIL integer,
    CLOSE_CHK_PNTS_ON_CHKL_CLOSING integer,
    ENABLE_ERR_LOG integer,
    SHOW_FC_WF_ENTRY integer,
    PROJECT_SEC_BEHAVIOR integer,
    INTEGRATE_PART integer,
    INTEGRATE_BOM integer,
    INTEGRATE_CERTIFICATION integer,
    INTEGRATE_BLOG integer,
    INTEGRATE_DASHBOARD integer,
    INTEGRATE_FACTORY_ORDER integer,
    INTEGRATE_DRIVE integer,
    MAXIMUM_ALLOWED_FILE_SIZE integer,
    SERVER_SHARED_PATH citext
);

CREATE TABLE TEMPLATE_HDR (
    FILE_ID integer,
    FILE_NAMING_LOGIC integer,
    PROJECT_DEPENDENT integer,
    TEMPLALATE_TO_INSERT integer,
    TEMPLATE_ID integer,
    TEMPLATE_NAME citext,
    TEMPLATE_TYPE citext
);

CREATE TABLE TEMPLATE_MAPPING_FIELDS (
    FIELD_DESC citext,
    FIELD_NAME citext,
    IS_CUSTOM integer,
    IS_DETAILS integer,
    MODULE_SUB_ID integer,
    TM_FIELD_ID integer
);

CREATE TABLE TRANSMITTAL_MST (
    LCS_CODE citext,
    TRANS_TYPE_CODE citext
);

CREATE TABLE TRANSMITTAL_TEMPLATE (
    INSERT_NEW_ROW integer,
    OBJECT_TYPE integer,
    TEMPLATE_FILE_ID integer,
    TEMPLATE_ID integer PRIMARY KEY,
    TEMPLATE_NAME citext
);

CREATE TABLE TRANSMITTAL_TEMPLATE_MAPPING (
    BOOKMARK_DOC citext,
    CHAR_ID integer,
    CHAR_OBJ_TYPE integer,
    CUSTOM_PROPERTY integer,
    DETAIL_SECTION integer,
    FIELD_DESC citext,
    FIELD_NAME citext,
    ID integer,
    MODULE_SUB_ID integer,
    SHEET_NAME_XL citext,
    SORT_ORDER integer,
    TARGET_LOCATION citext,
    TEMPLATE_ID integer
);

CREATE TABLE TRANSMITTAL_TYPE_MSTR (
    ALLOW_TRANS_ACK_ONLY_TO_RECIPIENTS integer,
    CATEGORY integer,
    DIST_LIST_ID integer,
    FILE_ID integer,
    IS_TRANS_REPORT_MANDATORY integer,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    RELEASE_MAIL_MODE integer,
    TRANS_CODE citext PRIMARY KEY,
    TRANS_DESC citext,
    TRANS_TYPE_ID integer,
    TRANSMITTAL_CODE_ID integer,
    SRV_ID integer,
    TEMPLATE_ID integer,
    IS_CLIENT_DOC_NO_MANDATORY integer,
    IS_CONVERT_RPT_TO_PDF integer,
    REF_DOC_DET_IN_COVERSHEET integer,
    IS_LCS_MANDATORY integer,
    AGING_DAYS integer,
    SEND_MAILS_IN_BCC integer,
    ALLOW_MULT_TRANS_FOR_SAME_DOC_REV integer,
    OVRRIDE_DISTRIBUTION_LIST integer,
    AUTOMATIC_LIVE_COMMENTS integer,
    ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE integer,
    AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK integer,
    DISTRIBUTION_LINK_EXPIRY_DAYS integer,
    ALLOW_DOC_WITH_TRANS_LCS integer,
    ALLOW_DOC_WITH_SAME_LCS integer,
    ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK integer,
    RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER integer,
    OBJECT_TYPE integer,
    TRANS_MAIL_TMPL_ID integer
);

CREATE TABLE TRANS_DOC_DET (
    INT_APPR_STATUS_CODE citext
);

CREATE TABLE TRANS_MAIL_TMPL_MSTR (
    CATEGORY integer,
    CODE citext,
    DESCRIPTION citext,
    HEADER_MESSGE citext,
    SUBJECT citext,
    TRANS_MAIL_TMPL_ID integer
);

CREATE TABLE TRANS_TEMP_MAPP_ORDER (
    CHAR_ID integer,
    CHAR_OBJ_TYPE integer,
    FIELD_DESC citext,
    FIELD_NAME citext,
    MODULE_SUB_ID integer,
    PARENT_ID integer,
    SHEET_NAME_XL citext,
    SORT_ORDER integer,
    TEMPLATE_ID integer
);

CREATE TABLE TRANS_TO_CC_DL_DET (
    USER_ID citext
);

CREATE TABLE TSHT_ACTIVITY_DISCIPLINE (
    ACTIVITY_ID integer,
    DISCPLINE_CODE citext
);

CREATE TABLE TSHT_ACTIVITY_MASTER (
    ACTIVITY_ID integer PRIMARY KEY,
    ACTIVITY_CODE citext,
    ACTIVITY_DESC citext,
    RELATED_ITEM_REQURIED integer,
    ACTIVITY_LONG_DESC citext,
    MAX_HOURS_PER_DAY numeric,
    MAX_HOURS_PER_WEEK numeric
);

CREATE TABLE TSHT_APPROVER_SETTINGS (
    ORDER_ID integer,
    LOGIN_NAME citext,
    APPROVER citext
);

CREATE TABLE TSHT_TIMESHEET_DETAILS (
    ACTIVITY_ID integer
);

CREATE TABLE TSHT_ACTIVITY_ORDER_TYPE (
    ACTIVITY_ID integer,
    ORDER_TYPE_ID integer
);

CREATE TABLE TSHT_ACTIVITY_WORKFLOW (
    ACTIVITY_ID integer,
    STAGE_ID integer,
    WF_TEAM_ID integer
);

CREATE TABLE TYPE_MAIL_TEMP_DTLS (
    MAIL_TMPL_ID integer,
    OPERATION_ID integer,
    TRANS_TYPE_ID integer
);

CREATE TABLE UOM_MSTR (
    INCLUDE_WEIGHT_CALCULATION integer,
    UOM citext,
    UOM_CODE citext,
    UOM_ID integer
);

CREATE TABLE USERS_IN_GROUP (
    GROUP_CODE integer,
    IS_PRIMARY integer,
    LOGIN_NAME citext,
    USER_ID integer
);

CREATE TABLE USER_AUTHENTICATION_DETAILS (
    DOMAIN_MACID citext,
    LOGIN_NAME citext,
    WINDOWS_USER_NAME citext
);

-- Rights given to a group (GROUP_CODE) or a login (LOGIN_NAME) on one object: OBJECT_TYPE 'DOC' with the GENO_KEY
-- of a document level, or the number of the module (NucleusEnumerators.Nucleus_Objects) with the id of the
-- function or master list; '-1' / -1 for every one. VALUE 1 yes, 0 no, 2 unspecified.
CREATE TABLE USER_GROUP_ACCESS (
    OBJECT_TYPE citext,
    OBJECT_ID integer,
    SECURITY_ID integer,
    GROUP_CODE integer,
    LOGIN_NAME citext,
    VALUE integer
);

CREATE TABLE USER_GROUP_MSTR (
    GROUP_CODE integer PRIMARY KEY,
    GROUP_DESC citext,
    IS_VEND integer
);

CREATE TABLE USER_LOG (
    LOGIN_NAME citext,
    LOGOUT_ON timestamp
);

CREATE TABLE USER_MSTR (
    ADD1 citext,
    ADD2 citext,
    ADD3 citext,
    ADD4 citext,
    AD_DOMAIN_NAME citext,
    AD_USER_NAME citext,
    CALENDAR_ID integer,
    CITY citext,
    COST_PER_HR numeric DEFAULT 0,
    CREATED_BY citext,
    CREATED_ON timestamp,
    DEFAULT_CHECK_OUT_PATH citext,
    DEFAULT_SERVER_ID integer,
    DENY_EXT_MAIL integer DEFAULT 0,
    DESIGNATION citext,
    DISABLED_BY integer,
    DISPLN_CODE citext,
    DOC_SEARCH_VIEW_FILE_ID integer,
    ENABLE_PROJ_SECURITY integer,
    EXT_MAIL_ID citext,
    FAX citext,
    INITIAL citext,
    IS_DELETED integer DEFAULT 0,
    IS_STRONG_PWD integer,
    IS_VIP_USER integer DEFAULT 0,
    LAST_EDITED_BY citext,
    LAST_EDITED_ON timestamp,
    LOGIN_ID integer,
    LOGIN_NAME citext PRIMARY KEY,
    MESSAGE_TO_POP citext,
    MOBILE citext,
    NATIONALITY citext,
    ORIGIN_CODE citext,
    ORIGIN_ID integer,
    PASSWORD citext,
    PHONE citext,
    PIN citext,
    POP_MSG integer DEFAULT 0,
    PWD_LAST_EDITED_ON timestamp,
    SEC_ORDER_MANAGE citext,
    SEC_WBS_APPROVE citext,
    SEC_WBS_MANAGE citext,
    SIGN_FILE_ID integer DEFAULT 0,
    SRV_ID integer,
    STAFF_CODE citext,
    S_COPY_OPT integer,
    TEMP_PASSWORD citext,
    USERDISABLED integer DEFAULT 0,
    USER_ID integer GENERATED BY DEFAULT AS IDENTITY (START WITH 2),
    USER_NAME citext,
    USER_SEARCH_VIEW_FILE_ID integer DEFAULT -1,
    USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES integer,
    VALID_FROM timestamp,
    VALID_TO timestamp,
    DISABLED_ON timestamp
);

CREATE TABLE USER_PLANTS (
    LOGIN_NAME citext
);

CREATE TABLE USER_RECENT_PASSWORD (
    LOGIN_NAME citext,
    PASSWORD citext,
    SL_NO integer
);

CREATE TABLE USER_SEARCH_VIEWS (
    FILE_ID integer,
    IS_PUBLIC integer,
    LOGIN_NAME citext,
    VIEW_NAME citext
);

CREATE TABLE VENDOR_CUST_MST (
    CUSTOMER_CODE citext,
    VENDOR_CODE citext
);

CREATE TABLE VENDOR_HDR_MST (
    ORIGIN_CODE citext,
    VENDOR_CODE citext,
    VENDOR_NAME citext,
    ORIGIN_ID integer
);

CREATE TABLE VIEW_HEADER (
    ACCESSIBILITY integer,
    IS_MODULE_DEFAULT integer,
    MODULE integer,
    OBJECT_TYPE integer,
    USAGE integer,
    VIEW_ID integer,
    VIEW_NAME citext
);

CREATE TABLE WBS_DETAILS (
    APR_REQ_CODE citext,
    INT_STATUS_CODE citext,
    REV_REQ_INTERNAL citext
);

CREATE TABLE WF_MODULE_MANGER (
    MODULE_ID integer,
    WF_TEAM_ID integer
);

CREATE TABLE WF_RUN (
    RUN_ID integer,
    WF_TEAM_ID integer
);

CREATE TABLE WF_RUN_ROUTING_HISTORY (
    ROUTE_SUB_TYPE integer,
    ROUTING_ID integer,
    ROUTING_SUB_ID integer,
    RUN_ID integer,
    SENT_TO citext,
    SENT_TO_STAGE_ID integer,
    STATUS integer
);

CREATE TABLE WF_STAGE_DET (
    STAGE_ID integer,
    STAGE_NAME citext,
    WF_ID integer
);

CREATE TABLE WF_TEAM_MST (
    STATUS integer,
    WF_ID integer,
    WF_TEAM_ID integer,
    WF_TEAM_NAME citext
);

CREATE TABLE WF_TEAM_STAGE_DET (
    APPROVAL_OF_STAGE integer,
    STAGE_ID integer,
    WF_TEAM_ID integer,
    STAGE_NAME citext
);

CREATE TABLE WS_USER_DEFAULT_VIEWS (
    FILE_ID integer,
    LOGIN_NAME citext,
    TYPE integer
);

CREATE TABLE WS_VIEWS (
    FILE_ID integer,
    IS_PUBLIC integer,
    VIEW_ID integer,
    VIEW_NAME citext,
    TYPE integer
);

-- Counters: each column holds the next free id (read and advanced by Tools.GetNextID).
CREATE TABLE SYS_COUNTERS (
    NEXT_ACTION_POINT_ID integer,
    NEXT_ACTIVITY_ID integer,
    NEXT_BOARD_DEF_UR_ID integer,
    NEXT_CLASS_CHAR_DEP_ID integer,
    NEXT_CLS_CHAR_DEP_TARGET_ID integer,
    NEXT_COMMENT_ID integer,
    NEXT_DIST_LIST_ID integer,
    NEXT_FILE_ID integer DEFAULT 1,
    NEXT_FILE_TYPE_ID integer,
    NEXT_INT_STAT_MSTR_INTR_STAT_ID integer,
    NEXT_LIFECYCLE_STATUS_MASTER_STATUS_ID integer,
    NEXT_LOGIN_ID integer,
    NEXT_LOGO_ID integer,
    NEXT_LOGO_LINK_ID integer,
    NEXT_MESSAGE_ID integer,
    NEXT_PURPOSE_ID integer,
    NEXT_RELATION_ID integer,
    NEXT_REPORT_TEMPLATE_ID integer,
    NEXT_SUB_DOC_TYPE_ID integer,
    NEXT_TRANSMITTAL_CODE_ID integer,
    NEXT_TRANSMITTAL_TEMPLATE_MAPPING_ID integer,
    NEXT_BOM_GROUP_ID integer,
    NEXT_BOM_USAGE_ID integer,
    NEXT_CON_ID integer,
    NEXT_LOV_ID integer,
    NEXT_PART_TYPE_ID integer,
    NEXT_PLANT_ID integer,
    NEXT_SHAPE_ID integer,
    NEXT_SOURCE_ID integer,
    NEXT_SUB_ITEM_ID integer
);

-- Next free id per master list (MASTER_ID), read and advanced by Tools.GetNextID/GetNextMasterID.
CREATE TABLE MASTER_MST (
    MASTER_ID integer PRIMARY KEY,
    NEXT_ID integer
);

-- User activity log written by Tools.WriteLog.
CREATE TABLE ACTIVITY_LOG (
    LOGGED_ON timestamp,
    LOGIN_NAME citext,
    OPERATION integer,
    OBJECT_TYPE integer,
    OBJECT_ID integer,
    REF_ID1 integer,
    REF_ID2 integer,
    MASTER_ID integer,
    DESCRIPTION citext
);

-- Procedures and functions the code calls by name.

-- dbo.fnGetuserID(login): the USER_ID of a login (frmUsersList.SearchAndDeletion.cs).
CREATE FUNCTION fnGetuserID(p_login_name citext) RETURNS integer LANGUAGE sql STABLE
    AS 'SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME = p_login_name';

-- FETCH_CLASS_CHAR classId, #charId#charId#: the dependency rows of a class for one set of dependent
-- characteristics (frmDependencies.cs), one row per POSITION with one column per characteristic of the
-- class, named by its FIELD_NAME and holding its VALUE, in the order of the form's class-characteristics
-- query (the form reads them by index), then POSITION and DEP_CHAR_IDS. The columns vary with the class,
-- so the rows come back through a cursor, which the SQL Server stand-in reads.
CREATE FUNCTION FETCH_CLASS_CHAR(p_class_id integer, p_dep_char_ids text) RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE
    cols text := '';
    ch record;
    cur refcursor;
BEGIN
    FOR ch IN SELECT CM.CHAR_ID, COT.FIELD_NAME FROM CUSTOM_CHAR_MSTR CM
              INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID
              INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CM.CHAR_ID = CCM.CHAR_ID AND CCM.CLASS_ID = p_class_id AND CCM.IS_OBSOLETE <> 1
    LOOP
        cols := cols || format('max(CASE WHEN CHAR_ID = %s THEN VALUE END) AS %I, ', ch.CHAR_ID, ch.FIELD_NAME::text);
    END LOOP;
    OPEN cur FOR EXECUTE format('SELECT %sPOSITION, DEP_CHAR_IDS FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID = %s AND DEP_CHAR_IDS = %L GROUP BY POSITION, DEP_CHAR_IDS ORDER BY POSITION',
        cols, p_class_id, p_dep_char_ids);
    RETURN cur;
END
$$;

-- GET_SECURITY_STATUS withUser, logins, groupCodes, genoKey, global: the document rights of a genealogy level, one
-- row per group (groupCodes, a comma list; '-1' for none) or else per login (logins): "Genealogy" (the level's
-- GENEALOGY_STRING), "Group Description" or "User Name", and one column per document right (its FIELD_DESC)
-- holding Yes, No or Unspecified, as the security export reads them (frmShowSecurity.cs).
CREATE FUNCTION GET_SECURITY_STATUS(p_with_user integer, p_logins text, p_groups text, p_geno_key integer, p_global integer)
RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE
    cols text := '';
    r record;
    cur refcursor;
    by_group boolean := coalesce(p_groups, '') NOT IN ('', '-1');
BEGIN
    FOR r IN SELECT SECURITY_ID, FIELD_DESC FROM OBJECT_USERSECURITY WHERE OBJECT_TYPE = 'DOC' AND OBJECT_ID = 0 ORDER BY SECURITY_ID
    LOOP
        cols := cols || format(', coalesce(max(CASE WHEN A.SECURITY_ID = %s THEN CASE A.VALUE WHEN 1 THEN ''Yes'' WHEN 0 THEN ''No'' END END), ''Unspecified'') AS %I',
            r.SECURITY_ID, r.FIELD_DESC::text);
    END LOOP;
    IF by_group THEN
        OPEN cur FOR EXECUTE format('SELECT (SELECT max(GENEALOGY_STRING) FROM GENEALOGY WHERE GENO_KEY = %2$s) AS "Genealogy", G.GROUP_DESC AS "Group Description"%1$s FROM USER_GROUP_MSTR G LEFT JOIN USER_GROUP_ACCESS A ON A.GROUP_CODE = G.GROUP_CODE '
            || 'AND A.OBJECT_TYPE = ''DOC'' AND A.OBJECT_ID = %2$s WHERE G.GROUP_CODE::text = ANY (string_to_array(%3$L, '','')) GROUP BY G.GROUP_DESC ORDER BY G.GROUP_DESC',
            cols, p_geno_key, replace(p_groups, ' ', ''));
    ELSE
        OPEN cur FOR EXECUTE format('SELECT (SELECT max(GENEALOGY_STRING) FROM GENEALOGY WHERE GENO_KEY = %2$s) AS "Genealogy", U.USER_NAME AS "User Name"%1$s FROM USER_MSTR U '
            || 'LEFT JOIN USER_GROUP_ACCESS A ON A.LOGIN_NAME = U.LOGIN_NAME AND A.OBJECT_TYPE = ''DOC'' AND A.OBJECT_ID = %2$s '
            || 'WHERE U.LOGIN_NAME::text = ANY (string_to_array(%3$L, '','')) GROUP BY U.LOGIN_NAME, U.USER_NAME ORDER BY U.USER_NAME',
            cols, p_geno_key, coalesce(p_logins, ''));
    END IF;
    RETURN cur;
END
$$;

-- Columns and tables that the product's own code (web API, security, settings, look-ups) reads and writes.
ALTER TABLE ORIGIN ADD COLUMN IF NOT EXISTS NO_OF_LICENSE integer;
ALTER TABLE DISCIPLINE_MSTR ADD COLUMN IF NOT EXISTS ORIGIN_ID integer;
ALTER TABLE CUSTOMER_MSTR ADD COLUMN IF NOT EXISTS ORIGIN_ID integer;
ALTER TABLE VENDOR_HDR_MST ADD COLUMN IF NOT EXISTS ORIGIN_ID integer;
ALTER TABLE OTHUNIT_HDR_MSTR ADD COLUMN IF NOT EXISTS ORIGIN_ID integer, ADD COLUMN IF NOT EXISTS ADDR1 citext, ADD COLUMN IF NOT EXISTS ADDR2 citext,
    ADD COLUMN IF NOT EXISTS ADDR3 citext, ADD COLUMN IF NOT EXISTS CITY citext, ADD COLUMN IF NOT EXISTS PHONE citext, ADD COLUMN IF NOT EXISTS FAX citext,
    ADD COLUMN IF NOT EXISTS EMAIL citext, ADD COLUMN IF NOT EXISTS MAXIMUM_ALLOWED_FILE_SIZE integer, ADD COLUMN IF NOT EXISTS LAST_EDITED_BY citext,
    ADD COLUMN IF NOT EXISTS LAST_EDITED_ON timestamp;
ALTER TABLE USER_MSTR ADD COLUMN IF NOT EXISTS DISABLED_ON timestamp;
ALTER TABLE UOM_MSTR ADD COLUMN IF NOT EXISTS UOM_ID integer;
ALTER TABLE MEETING_TYPE_MASTER ADD COLUMN IF NOT EXISTS MEETING_TYPE_PARENT_ID integer, ADD COLUMN IF NOT EXISTS CREATED_BY citext,
    ADD COLUMN IF NOT EXISTS CREATED_ON timestamp;
CREATE TABLE IF NOT EXISTS MEETING_TYPE_MAIL_TEMPLATE (MEETING_TYPE_ID integer, MEETING_OPERATION_ID integer, MAIL_TEMPLATE_ID integer);
ALTER TABLE OBJECT_PROPERTIES ADD COLUMN IF NOT EXISTS FIELD_TYPE integer, ADD COLUMN IF NOT EXISTS LOV_TYPE integer, ADD COLUMN IF NOT EXISTS PROPERTY_TYPE integer,
    ADD COLUMN IF NOT EXISTS IS_CUSTOM integer, ADD COLUMN IF NOT EXISTS EDITOR_TYPE integer, ADD COLUMN IF NOT EXISTS TABLE_ALIAS citext,
    ADD COLUMN IF NOT EXISTS APPLICABLE_FOR_ASSIGN integer, ADD COLUMN IF NOT EXISTS APPLICABLE_FOR_ACTIVATION integer;
CREATE TABLE IF NOT EXISTS OBJECT_PROPERTY_LOV (PROPERTY_ID integer, LOV_VALUE citext, LOV_INT_VALUE integer);
CREATE TABLE IF NOT EXISTS CHECKLIST_RULE_HEADER (RULE_ID integer, RULE_NAME citext, RULE_TYPE integer, CHECKLIST_ID integer, OBJECT_TYPE integer,
    RELATED_RULE_ID integer, RECURRING_TYPE integer, RULE_TEXT citext, VALIDATE_EVENT integer, CREATED_BY citext, CREATED_ON timestamp);
CREATE TABLE IF NOT EXISTS CHECKLIST_RULE_DETAILS (RULE_DETAIL_ID integer, RULE_ID integer, CHECKLIST_ID integer, SL_NO integer, OBJECT_TYPE integer,
    PROPERTY_ID integer, PROPERTY_TYPE integer, OPERATOR integer, PROPERTY_VALUE citext, PROPERTY_KEY_VALUE citext, CONDITION1 citext, CONDITION2 citext, CONDITION3 citext);
CREATE TABLE IF NOT EXISTS CHECKLIST_RULE_FILTER (RULE_ID integer, CHECKLIST_ID integer, CHECKLIST_ITEM_ID integer, INHERITED_FROM_ITEM_ID integer);
ALTER TABLE USER_GROUP_MSTR ADD COLUMN IF NOT EXISTS IS_ADMIN integer;
-- Functional rights: a group's or a login's right (ACCESS_TYPE: 0 add, 1 modify, 2 view, 7 delete, 8 all) on an
-- object type and object id (-1: every); VALUE 1 granted, 0 denied.
CREATE TABLE IF NOT EXISTS ORDER_AREA (ORD_AREA_ID integer, AREA_CODE citext, AREA_DESCRIPTION citext);
ALTER TABLE TRANSMITTAL_TYPE_MSTR ADD COLUMN IF NOT EXISTS CATEGORY integer;
ALTER TABLE LIFECYCLE_STATUS_MASTER ADD COLUMN IF NOT EXISTS STATUS_TYPE integer, ADD COLUMN IF NOT EXISTS REV_SERIES_ID integer;
ALTER TABLE ORDER_MASTER ADD COLUMN IF NOT EXISTS ORDER_DESCRIPTION citext;
ALTER TABLE GENEALOGY ADD COLUMN IF NOT EXISTS LEVEL_CODE citext, ADD COLUMN IF NOT EXISTS GEN_STR_DISP_STYLE_CODE citext;
CREATE TABLE IF NOT EXISTS CACHE_VERSION (CACHE_NAME citext PRIMARY KEY, VERSION_NO integer);
CREATE TABLE IF NOT EXISTS DRIVE_SECURITY_QUEUE (OBJECT_ID integer, OBJECT_TYPE integer, PARENT_ID integer, OPERATION integer,
    LOGIN_NAME citext, REMARKS citext, CREATED_BY citext, CREATED_ON timestamp);
CREATE TABLE IF NOT EXISTS FORM_EXTENSIONS (MODULE_NAME citext, FORM_NAME citext, ASSEMBLY_FILE citext, CLASS_NAME citext);
ALTER TABLE FILE_INDEX ADD COLUMN IF NOT EXISTS DOC_TYPE integer, ADD COLUMN IF NOT EXISTS FILE_SIZE integer,
    ADD COLUMN IF NOT EXISTS CREATED_BY citext, ADD COLUMN IF NOT EXISTS CREATED_ON timestamp;

-- Characteristic security: the user groups that may see / change a characteristic, and pick a listed value.
CREATE TABLE IF NOT EXISTS CUSTOM_CHAR_SECURITY (CHAR_ID integer, GROUP_CODE integer, CAN_VIEW integer, CAN_EDIT integer);
CREATE TABLE IF NOT EXISTS CUSTOM_CHAR_LOV_SECURITY (LOV_ID integer, GROUP_CODE integer);

-- Masters of other modules that the navigator opens (numbering, work breakdown, records management, ideation).
CREATE TABLE IF NOT EXISTS NUMBER_BLOCK_MSTR (BLOCK_ID integer PRIMARY KEY, BLOCK_CODE citext, DESCRIPTION citext, START_NO integer, END_NO integer, NEXT_NO integer);
CREATE TABLE IF NOT EXISTS NUMBER_TEMPLATE_MSTR (TEMPLATE_ID integer PRIMARY KEY, TEMPLATE_CODE citext, DESCRIPTION citext, PREFIX citext, SEPARATOR citext,
    BLOCK_ID integer, SUFFIX citext);
CREATE TABLE IF NOT EXISTS WBS_TASK_DRIVER_TYPE (DRIVER_TYPE_ID integer PRIMARY KEY, DRIVER_TYPE_CODE citext, DESCRIPTION citext);
CREATE TABLE IF NOT EXISTS CRMS_ITEM_CLASS_MSTR (CLASS_ID integer PRIMARY KEY, CLASS_NAME citext, DESCRIPTION citext);
CREATE TABLE IF NOT EXISTS CRMS_ITEM_CHAR_MSTR (CHAR_ID integer PRIMARY KEY, CHAR_NAME citext, DATA_TYPE integer, IS_MANDATORY integer);
CREATE TABLE IF NOT EXISTS CRMS_CLASS_CHAR_LINK (CLASS_ID integer, CHAR_ID integer);
CREATE TABLE IF NOT EXISTS CRMS_RECORD_MSTR (RECORD_ID integer PRIMARY KEY, RECORD_CODE citext, DESCRIPTION citext, ITEM_CLASS_ID integer);
CREATE TABLE IF NOT EXISTS BLOG_CATEGORY_MSTR (CATEGORY_ID integer PRIMARY KEY, CATEGORY_NAME citext, DESCRIPTION citext);
CREATE TABLE IF NOT EXISTS BLOG_RATING_CRITERIA_GROUP (GROUP_ID integer PRIMARY KEY, GROUP_NAME citext, DESCRIPTION citext);
CREATE TABLE IF NOT EXISTS BLOG_RATING_CRITERIA (CRITERIA_ID integer PRIMARY KEY, CRITERIA_NAME citext, DESCRIPTION citext, GROUP_ID integer, MAX_RATING integer);
CREATE TABLE PART_TYPE_MASTER (
    PART_TYPE_ID integer PRIMARY KEY,
    PART_TYPE_CODE citext UNIQUE,
    PART_TYPE_DESC citext,
    IS_ASSEMBLY citext
);

CREATE TABLE SHAPE_MASTER (
    SHAPE_ID integer PRIMARY KEY,
    SHAPE_CODE citext UNIQUE,
    SHAPE_DESC citext,
    UOM_CODE citext,
    DIMENSION1 citext,
    CONSTANT1 integer,
    DIMENSION2 citext,
    CONSTANT2 integer,
    DIMENSION3 citext,
    CONSTANT3 integer,
    DIMENSION4 citext,
    CONSTANT4 integer,
    DIMENSION5 citext,
    CONSTANT5 integer,
    DIMENSION6 citext,
    CONSTANT6 integer,
    DIMENSION7 citext,
    CONSTANT7 integer,
    DIMENSION8 citext,
    CONSTANT8 integer,
    DIMENSION9 citext,
    CONSTANT9 integer,
    FORMULA citext
);

CREATE TABLE CONVERSION_TYPE_MSTR (
    CON_ID integer PRIMARY KEY,
    CON_TYPE citext,
    CON_UOM citext,
    CON_FORMULA citext,
    SHAPE_ID integer
);

CREATE TABLE SOURCE_MASTER (
    SOURCE_ID integer PRIMARY KEY,
    SOURCE_CODE citext UNIQUE,
    SOURCE_NAME citext,
    CITY citext,
    PHONE citext,
    MOBILE citext,
    FAX citext,
    EMAIL citext
);

CREATE TABLE SOURCE_DETAILS (
    SOURCE_ID integer,
    VENDOR_CODE citext
);

CREATE TABLE BOM_GROUP_MSTR (
    BOM_GROUP_ID integer PRIMARY KEY,
    BOM_GROUP citext UNIQUE,
    BOM_GROUP_DESC citext,
    IS_CONFIG integer
);

CREATE TABLE BOM_USAGE_MSTR (
    BOM_USAGE_ID integer PRIMARY KEY,
    BOM_USAGE citext UNIQUE,
    BOM_USAGE_DESC citext
);

CREATE TABLE PLANT_MASTER (
    PLANT_ID integer PRIMARY KEY,
    PLANT_CODE citext UNIQUE,
    PLANT_NAME citext
);

-- Genealogy display procedures of the genealogy view settings (frmGenealogyViewSettings). A genealogy node
-- (GENEALOGY row, per OBJECT: 0 documents, 1 projects, 2 parts, 10 tasks) shows its level as code, description,
-- "code - description" or "description - code" (VIEW_TYPE 0-3 of GENEALOGY_VIEW_SETTINGS), and its path from
-- the root in each of these styles (GEN_STR_DISP_STYLE_*), parent to child (pattern 0) or child to parent (1);
-- GENEALOGY_STRING is the path in the chosen style.

-- UPDATE_GENEALOGY_LEVELS_DISPLAY object: the level strings of the object's nodes, and their shown level text
-- in the object's saved view type.
CREATE FUNCTION UPDATE_GENEALOGY_LEVELS_DISPLAY(p_object integer) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_view integer;
BEGIN
    SELECT VIEW_TYPE INTO v_view FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = p_object;
    UPDATE GENEALOGY SET LVL_STR_CODE_DESC = COALESCE(LEVEL_CODE, '') || ' - ' || COALESCE(LEVEL_DESCRIPTION, ''),
                         LVL_STR_DESC_CODE = COALESCE(LEVEL_DESCRIPTION, '') || ' - ' || COALESCE(LEVEL_CODE, '')
        WHERE OBJECT = p_object;
    UPDATE GENEALOGY SET LVL_CODE_DISP_STRING = CASE COALESCE(v_view, 0) WHEN 1 THEN LEVEL_DESCRIPTION
            WHEN 2 THEN LVL_STR_CODE_DESC WHEN 3 THEN LVL_STR_DESC_CODE ELSE LEVEL_CODE END
        WHERE OBJECT = p_object AND LEVEL_NUMBER >= 0;
    UPDATE CONFIG_GENO SET GENO_VIEW_DIRTY = 1;
END
$$;

-- UPDATE_OBJ_GENO_STR object, genoKey, pattern: the path strings of the object's nodes under genoKey (0: all of
-- the object's nodes), in the given orientation, separated by '\'. Nodes with a negative level (roots of the
-- tree) are left out of the paths.
CREATE FUNCTION UPDATE_OBJ_GENO_STR(p_object integer, p_geno_key integer, p_pattern integer) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_view integer;
BEGIN
    SELECT VIEW_TYPE INTO v_view FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = p_object;
    WITH RECURSIVE up AS (
        SELECT G.GENO_KEY AS NODE, G.GENO_KEY, G.PARENT_GENO_KEY, 0 AS DEPTH FROM GENEALOGY G
            WHERE G.OBJECT = p_object
        UNION ALL
        SELECT up.NODE, P.GENO_KEY, P.PARENT_GENO_KEY, up.DEPTH + 1 FROM up
            JOIN GENEALOGY P ON P.GENO_KEY = up.PARENT_GENO_KEY AND P.GENO_KEY <> up.GENO_KEY
            WHERE up.DEPTH < 100
    ), under AS (
        SELECT DISTINCT NODE FROM up WHERE p_geno_key = 0 OR GENO_KEY = p_geno_key
    ), paths AS (
        SELECT up.NODE,
            string_agg(G.LEVEL_CODE::text, '\' ORDER BY CASE WHEN p_pattern = 1 THEN up.DEPTH ELSE -up.DEPTH END) AS S_CODE,
            string_agg(G.LEVEL_DESCRIPTION::text, '\' ORDER BY CASE WHEN p_pattern = 1 THEN up.DEPTH ELSE -up.DEPTH END) AS S_DESCR,
            string_agg(COALESCE(G.LEVEL_CODE, '') || ' - ' || COALESCE(G.LEVEL_DESCRIPTION, ''), '\' ORDER BY CASE WHEN p_pattern = 1 THEN up.DEPTH ELSE -up.DEPTH END) AS S_CODE_DESCR,
            string_agg(COALESCE(G.LEVEL_DESCRIPTION, '') || ' - ' || COALESCE(G.LEVEL_CODE, ''), '\' ORDER BY CASE WHEN p_pattern = 1 THEN up.DEPTH ELSE -up.DEPTH END) AS S_DESCR_CODE
        FROM up JOIN GENEALOGY G ON G.GENO_KEY = up.GENO_KEY
        WHERE up.NODE IN (SELECT NODE FROM under) AND COALESCE(G.LEVEL_NUMBER, 0) >= 0
        GROUP BY up.NODE
    )
    UPDATE GENEALOGY G SET GEN_STR_DISP_STYLE_CODE = paths.S_CODE, GEN_STR_DISP_STYLE_DESCR = paths.S_DESCR,
            GEN_STR_DISP_STYLE_CODE_DESCR = paths.S_CODE_DESCR, GEN_STR_DISP_STYLE_DESCR_CODE = paths.S_DESCR_CODE,
            GENEALOGY_STRING = CASE COALESCE(v_view, 0) WHEN 1 THEN paths.S_DESCR WHEN 2 THEN paths.S_CODE_DESCR
                WHEN 3 THEN paths.S_DESCR_CODE ELSE paths.S_CODE END
        FROM paths WHERE G.GENO_KEY = paths.NODE AND G.OBJECT = p_object;
END
$$;

-- UPDATE_ALL_OBJS_GENO_STR: the path strings of every object's nodes, in each object's saved orientation.
CREATE FUNCTION UPDATE_ALL_OBJS_GENO_STR() RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    s record;
BEGIN
    FOR s IN SELECT OBJECT, GEN_STR_DISP_PATTERN FROM GENEALOGY_VIEW_SETTINGS LOOP
        PERFORM UPDATE_OBJ_GENO_STR(s.OBJECT, 0, COALESCE(s.GEN_STR_DISP_PATTERN, 0));
    END LOOP;
    UPDATE CONFIG_GENO SET CACHE_DIRTY = COALESCE(CACHE_DIRTY, 0) + 1;
END
$$;

-- Mails handed to the product's mail service (Nucleus_GateWay.cMail): one row per mail, its recipients, and the
-- sender account of a mail sent from another account than the organisation's (FROM_EMAIL_PWD encrypted).
CREATE TABLE MAIL_OUTBOX (
    MAIL_ID serial PRIMARY KEY,
    SUBJECT citext,
    MESSAGE citext,
    OBJECT_ID integer,
    OBJECT_TYPE integer,
    PRIORITY integer,
    OPERATION_ID integer,
    EXT_MAIL_TYPE integer,
    FROM_EMAIL_ID citext,
    FROM_EMAIL_PWD citext,
    STATUS integer DEFAULT 0,
    CREATED_BY citext,
    CREATED_ON timestamp
);

CREATE TABLE MAIL_OUTBOX_RECIPIENTS (
    MAIL_ID integer,
    LOGIN_NAME citext,
    EXTERNAL_MAIL_ID citext,
    MAIL_MODE integer
);

-- The organisation's strong-password policy (frmPasswordPolicy), one row.
CREATE TABLE PASSWORD_POLICY (
    MIN_LENGTH integer,
    MIN_UPPER_CASE integer,
    MIN_DIGITS integer,
    MIN_SPECIAL_CHARS integer,
    EXPIRY_DAYS integer,
    RECENT_PWD_COUNT integer
);
-- User administration: licence details as the product keeps them (no row is shipped) and the cached
-- options of the utility service (mails go to MAIL_OUTBOX above).
CREATE TABLE IF NOT EXISTS LICENSE_DETAILS (LICENSE_TYPE integer, TOTAL_NO_OF_LICENSE integer);
CREATE TABLE IF NOT EXISTS USER_CACHE_DETAILS (APPLICATION_ID integer, USER_ID integer, CACHE_NAME citext, CACHE_VALUE citext);
-- Checklists: the tree's id counter and the levels a checklist applies to.
ALTER TABLE SYS_COUNTERS ADD COLUMN IF NOT EXISTS NEXT_CHKL_ITEM_ID integer;
CREATE TABLE IF NOT EXISTS CHKL_GENEALOGY_LINK (CHKL_ID integer, GENO_KEY integer);
