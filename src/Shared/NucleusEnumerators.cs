using System;

namespace Shared
{
    /// <summary>
    /// Enumerations shared with the server-side services (security, mail, search, projects).
    /// Return codes are 1 for success and -1 for failure, as callers compare them with the
    /// results of Tools.GetData and Tools.ExecuteSQL.
    /// </summary>
    public class NucleusEnumerators
    {
        /// <summary>Return code of a service call.</summary>
        public enum ReturnCode_Nucleus
        {
            Success = 1, SUCCESS = 1, Successful = 1, Pass = 1, PROCESSED = 1, ReturnCodeSuccess = 1,
            Failure = -1, FAILURE = -1, FAILED = -1, Fail = -1, Error = -1, Unsuccessful = -1, ReturnCodeFailure = -1
        }

        /// <summary>Return code of the customisation and extension calls.</summary>
        public enum UR
        {
            Success = 1
        }

        /// <summary>Return code of the customisation and extension calls.</summary>
        public enum WEIErrorCodes
        {
            WEISucess = 1
        }

        /// <summary>Status of one processed item of a service response (1 = processed).</summary>
        public enum ProcessStatus
        {
            Succeed = 1
        }

        /// <summary>
        /// Secured objects, the first argument of the security check. The master lists are
        /// object 7 (the code also writes (Nucleus_Objects)7), keyed by their master ID. Module
        /// objects carry the numbers of Enumerators.Objects.
        /// </summary>
        public enum Nucleus_Objects
        {
            Masters = 7, MASTER = 7, MASTERS = 7, MASTER_NODE = 7,

            Parts = 2,
            ChangeMgt = 3,
            Report = 5,
            Scheduling = 6,
            Allocation = 11,
            Note = 12,
            Word = 13,
            User = 14,
            Transmittal = 16,
            System = 19,
            Minutes_of_Meeting = 20,
            Dashboard = 22,
            FactorySubsystem = 26,
            Search_Folders = 27,
            Submittal = 39,
            Package = 40,
            Cost = 54,
            FileManager = 65,
            DefectsAndNcr = 68,
            Risk = 72,
            LiveReview = 86,
            ETendering = 87,

            Actionpoint = 101,
            Attribute_Master = 102,
            BASICS = 103,
            BOARDS = 104,
            BOMGroups = 105,
            BOM_USAGE = 106,
            BoardMaster = 107,
            CALENDAR = 108,
            Check_points = 109,
            Code_Master = 110,
            Configurable_Report_Template = 111,
            GENERALMAIL = 112,
            Internal_Status_Codes = 113,
            MASTER_CHECKLIST = 114,
            Material_SourceMaster = 115,
            MessageQueue = 116,
            Modelling = 117,
            NUCLEUS_USER = 118,
            OBJ_SECURITY = 119,
            OBJ_SUBITEM = 120,
            ORDERS = 121,
            ORDER_TYPE_MSTR = 122,
            ORG_MASTER = 123,
            Party_Master_Launch = 124,
            Procurement = 125,
            ProjectPosition_BMBS = 126,
            REV_SERIES = 127,
            RevisionManagement = 128,
            SECURITY = 129,
            SECURITY_USERS = 130,
            SHAPEMASTER = 131,
            SYSTEM_ADMIN = 132,
            Security = 133,
            Security_Object = 134,
            Style_Master = 135,
            UMS = 136,
            USERS_MODULE = 137,
            UsersInGroup = 138,
            VENDOR = 139
        }

        /// <summary>Sub-objects of the basic data object.</summary>
        public enum Nucleus_Objects_Basics
        {
            LIFECYCLE_STATUS = 1
        }

        /// <summary>Sub-objects of the checkpoint object.</summary>
        public enum Nu_Check_Points_Object
        {
            Check_List_Items = 1
        }

        /// <summary>Security tasks.</summary>
        public enum Nucleus_SecurityTasks
        {
            SECREAD = 1
        }

        /// <summary>Functions checked against the party masters.</summary>
        public enum SecurityAccessFunction
        {
            AddOrAmend_Masters = 1
        }

        /// <summary>Actions checked on owned objects.</summary>
        public enum SecurityAction
        {
            Owner_Edit = 1
        }

        /// <summary>Security groups of the product-structure masters.</summary>
        public enum SecurityGroup
        {
            BOM_USAGE = 61
        }

        /// <summary>Access options; cast to WSecurity.CSecurity.SecurityAccess by the callers.</summary>
        public enum SecurityOptions
        {
            SECURITY_ACCESS_DELETE = 7
        }

        /// <summary>Objects of the global (cross-module) properties (OBJECT_TYPE).</summary>
        public enum Nucleus_Global_Objects
        {
            UserMaster = 1,
            Category = 2
        }

        /// <summary>Modules that own properties.</summary>
        public enum Nucleus_Module
        {
            MASTERS = 1
        }

        /// <summary>Modules of view definitions (VIEW_HEADER.MODULE).</summary>
        public enum ModuleType_Nucleus
        {
            WBS = 1
        }

        /// <summary>Who may use a view (VIEW_HEADER.ACCESSIBILITY).</summary>
        public enum ViewTypeAccessibility_Nucleus
        {
            ViewType_Public = 0,
            ViewType_User = 1
        }

        /// <summary>Message categories of Tools.GetMessage.</summary>
        public enum Category
        {
            Admin = 1,
            Masters = 2
        }

        /// <summary>Severity of a message passed to Tools.GetMessage.</summary>
        public enum ErrorCategory
        {
            Error = 1,
            Critical = 2
        }

        /// <summary>Licensing (LICENSE_TYPE): 0 none, 2 origin-wise.</summary>
        public enum LicenseType
        {
            None = 0,
            OriginWise = 2
        }

        /// <summary>Link types of mail settings (MAIL_CONFIG_DTLS.ORIGIN_TYPE; other unit = 2).</summary>
        public enum MESG_LINK_TYPE
        {
            SEND_TO_OTHER_UNIT = 2
        }

        /// <summary>Value-list types of characteristics (LOV_TYPE): 1 single list, 2 multiple.</summary>
        public enum LOVTypes
        {
            MULTIPLE = 2
        }

        /// <summary>Data types of characteristics (DATA_TYPE): 0 number, 1 text, 2 decimal, 3 date.</summary>
        public enum ValueTypes
        {
            DATE = 3
        }

        /// <summary>Data types of filter properties (same numbering as ValueTypes).</summary>
        public enum PropertyDataType
        {
            number = 0
        }

        /// <summary>Comparison operators of filter criteria.</summary>
        public enum TableOperator
        {
            Equal_To = 1
        }

        public enum CommonEnum
        {
            ONE = 1
        }

        /// <summary>Operation modes of the security manager.</summary>
        public enum Operation_Modes
        {
            Import_Excel = 1
        }

        /// <summary>Applications whose client cache is kept.</summary>
        public enum CacheApplications
        {
            WindowsExplorer = 1
        }

        public class DocInfo
        {
            /// <summary>File types of templates (MAPPING_FILE_EXTENTIONS.FILE_TYPE).</summary>
            public enum DocType
            {
                DOC = 1,
                XLS = 2,
                DWG = 3,
                DGN = 4,
                DFT = 5,
                SLDDRW = 6,
                IDW = 7,
                EMAIL = 8,
                XLSX = 9
            }
        }

        public class Document
        {
            /// <summary>Kinds of files stored by the document tools.</summary>
            public enum DocumentType
            {
                TEMPLATE = 1,
                APPSTAMPFILE = 2,
                ISC_STAMP = 3,
                CONFIGURABLE_RPT_TMP = 4,
                Drawing_Register = 5,
                com_sign = 6
            }
        }

        public class Mail
        {
            /// <summary>Operations of the mail service.</summary>
            public enum Operations
            {
                INSERT = 1,
                AddMail = 2,
                UpdateSMTPMail = 3,
                MailOut = 4,
                MailOutAsync = 5
            }

            /// <summary>Recipient modes (MAIL_MODE).</summary>
            public enum Modes
            {
                To = 1
            }
        }

        public class Project
        {
            /// <summary>Processes whose project details are read.</summary>
            public enum ProcessID
            {
                DOCUMENT_TEMPLATE = 1
            }

            /// <summary>Project properties that can be requested.</summary>
            public enum ProjectProperties
            {
                DOCUMENT_TEMPLATE_SELECTION = 1
            }
        }

        public class Search
        {
            /// <summary>Names of the tables and columns of a search request.</summary>
            public enum SearchInputTables
            {
                INPUT_MAIN,
                INPUT_CRITERIA_DETAILS,
                PROCESS_ID,
                ROW_COUNT,
                PAGE_NUMBER,
                FIELD_NAME,
                FIELD_VALUE
            }

            /// <summary>Objects the search service can search.</summary>
            public enum SearchableObject
            {
                USER_MASTER = 1,
                Meeting = 2
            }

            /// <summary>What a search returns.</summary>
            public enum SearchResultMode
            {
                SEARCH_RESULT_VIEW = 1,
                Both = 2
            }
        }

        public class Utilities
        {
            /// <summary>What follows an export (the cached WBS export option, stored by name).</summary>
            public enum WBS_ExportCopyOption
            {
                None = 0,
                Copy = 1,
                Open = 2,
                Folder = 3
            }

            /// <summary>User and group changes passed on to the file-sync security.</summary>
            public enum WrenchDriveSecurityOperation
            {
                AddUser = 1,
                USER_EDITED = 2,
                UpdateADUserToGrp = 3
            }
        }
    }
}
