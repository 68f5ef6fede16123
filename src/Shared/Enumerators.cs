using System;

namespace Shared
{
    /// <summary>
    /// Enumerations of the administration client. Values are those the code implies: the master
    /// IDs equal the navigator IDs of Masters.MasterClass.CreateNavData, object numbers match the
    /// OBJECT values the code reads from and writes to the database.
    /// </summary>
    public class Enumerators
    {
        /// <summary>
        /// Master lists. The navigator casts its row ID to this enum, and the security tree keys
        /// its master rows by it, so each list's value is its navigator ID. Values 1 to 17 are
        /// the groups of the security tree, 0 is its root.
        /// </summary>
        public enum MastersDetails
        {
            // Groups of the security tree (level 0)
            CMS = 1,
            Checklist = 2,
            CRMS = 3,
            CustomCharacteristics = 4,
            Document = 5,
            BLOG = 6,
            DefectsAndNCR = 7,
            NumberGeneration = 8,
            Others = 9,
            Part = 10,
            PrductStructure = 11,
            Project = 12,
            Resources = 13,
            Risk = 14,
            Scheduling = 15,
            UserAndPassword = 16,
            Workflow = 17,

            // Change management
            CAUSECODEDESCRIPTION = 21, CauseCode = 21,
            CHANGEREQNARR = 22, ChangeRequestNarrations = 22,
            CRREASON = 23, CPCategoryMaster = 23,
            REASONFORCHANGE = 24, ReasonForDefect = 24,

            // Checklist
            CHKLISTMASTER = 25, Checklists = 25,
            CHKITEMLIST = 26, ListOfCheckpoints = 26,

            // Certification (CRMS)
            CHARMASTER = 27, Cutting = 27,
            CLASSCHARLINK = 28, Assembling = 28,
            CERTMASTER = 29, Painting = 29,
            ITEMCLASSMASTER = 80,

            // Custom characteristics
            CHARACTECRITICSMASTER = 30, Characteristics = 30,
            OBJECTCHARSECURITY = 31, CharacteristicsSecurity = 31,
            CLASSCHARACTECRITICSLINK = 32, ClassCharacteristicsLink = 32,
            ClassCharacteristicsValues = 33,
            ITEMCLASSMASTERLIST = 34, Classes = 34,
            OBJECTGENEALOGY = 35, ObjectClassLink = 35,
            CHARACTERISTICSDEPENDENCY = 81,

            // Document
            APPROVALREQCODEMASTER = 36, ApprovalRequirementCode = 36,
            APPROVALSTATUSCODEMASTER = 37, ApprovalStatus = 37,
            ASSOCIATIONPURPOSEMASTER = 38, AssociationPurpose = 38,
            INTERNALSTATUSCODEMASTER = 39, InternalStatusCode = 39,
            LIFECYCLESTATUSMASTER = 40, LifeCycleStatus = 40,
            LINKFILETYPES = 41, LinkFileType = 41,
            SHEETSIZEMASTER = 42, SheetSizes = 42,
            TMPLTMASTER = 43, DocTemplate = 43,

            // Number generation
            BLOCKMASTERS = 44, BlockMaster = 44,
            TEMPLATEMASTERS = 45, NumberingTemplateMaster = 45,

            // Others
            ACTIONLIST = 46, ActionPoint = 46,
            TYPEOFACTION = 47, ActionType = 47,
            ACTIVITYMASTER = 48, ActivityMaster = 48,
            CUSTOMREPORTMASTERS = 49, CustomReportTemplate = 49,
            DISCIPLINEMASTER = 50, DisciplineMaster = 50,
            COMMENTMASTER = 51, Comments = 51,
            PRINTPURPOSE = 52, PrintPurpose = 52,
            REVISIONSERIESMASTER = 53, RevisionSeries = 53,
            TRANSMITTALTEMPLATE = 54, TemplateMappingMaster = 54,
            TRANSMITTALTYPE = 55, TypeMaster = 55,
            UOM = 56, UOMMaster = 56,
            CONFIGURABLEREPORTMASTERS = 74, ConfigurableReportTemplateMaster = 74,
            CALENDAR = 78, NotificationCalendarMaster = 78,
            MAILMASTER = 79, MailTemplate = 79,
            PLANTMASTER = 82, PlantMaster = 82,
            ATTRIBUTEMASTERS = 83, PlantAttributeMaster = 83,
            DISTRIBUTIONLIST = 86, DistributionListMaster = 86,
            SUBMITTALDOCTYPE = 87, DocumentType = 87,
            MEETINGTYPE = 118, MeetingType = 118,

            // Part
            PART_TYPE_MASTERS = 57, PartTypeMaster = 57,
            SHAPEMASTERS = 58, ShapeMaster = 58,
            SOURCE = 59, SourceMaster = 59,

            // Product structure
            BOM_GROUP_MASTERS = 60, BOMGroup = 60,
            BOMUSAGEMASTERS = 61, BOMUsage = 61,
            CONVERSIONTYPE = 62, ConversionType = 62,
            BUYGROUP = 63, SubItemSeries = 63,

            // Project
            PROJECTPOSITION = 64, ProjectPositionMaster = 64,
            PROJECTTYPE = 65, ProjectTypeMaster = 65,
            SYSTEMMASTER = 66, SystemMaster = 66,

            // Resources
            CUSTOMERMASTER = 67, Customers = 67,
            BOARDMASTER = 68, MeetingBoards = 68,
            OTHERUNIT = 69, OtherUnit = 69,
            APPROVERSETTINGS = 70, TimesheetApprovers = 70,
            VENDORMASTER = 71, Vendors = 71,

            // Scheduling
            TASKGENEALOGY = 72, TaskGenealogy = 72,
            TASKDRIVERTYPES = 73, WorkBreakdownStructure = 73,

            // Ideation
            BLOGMASTERS = 75, BLOGCategories = 75,
            BLOGCULTURE = 76, BLOGRatingCriteria = 76,
            MECHDESIGN = 77, BLOGRatingCriteriaGroup = 77,

            // Lists kept only in the security tree (no navigator entry)
            DefectCategory = 88,
            RFITypeMaster = 89,
            Specialisation = 90,
            Location = 91,
            WorkflowBlockPurposes = 92,
            BOQTypeMaster = 93,
            TimeZoneMaster = 94,
            AdditionsAndDeductions = 95,
            Currency = 96,
            RiskCategory = 97,
            RiskCause = 98,
            RiskConsequence = 99,
            RiskSource = 100,
            RiskProbability = 101,
            ValidResponse = 102,

            // User accounts, written as the master of user log entries
            USER_ACCOUNTS = 103,
            Password = 104
        }

        /// <summary>
        /// Object types: the OBJECT column of GENEALOGY, LEVEL_MASTER and the security tree.
        /// Part (2), BOM (8), certification (17) and factory orders (26) are the numbers the
        /// security tree selects; the fixed module nodes use the object number as their negative
        /// GENO_KEY where the two agree (Masters -28, Risk -72, ...).
        /// </summary>
        public enum Objects
        {
            Document = 0,
            Project = 1,
            Part = 2, PART = 2,
            ChangeMgt = 3,
            Drawing = 4,
            Report = 5,
            Scheduling = 6,
            MoM = 7,
            BOM = 8,
            PO = 9,
            SubTask = 10,
            Allocation = 11,
            Note = 12,
            Word = 13,
            User = 14,
            Transmittal = 16,
            CertificationBreakdownStructure = 17, CRMS = 17,
            DocumentType = 18,
            System = 19,
            Minutes_of_Meeting = 20,
            BLOG = 21,
            Dashboard = 22,
            FactorySubsystem = 26,
            Search_Folders = 27,
            Masters = 28,
            Submittal = 39,
            Package = 40,
            Cost = 54,
            FileManager = 65,
            DefectsAndNcr = 68,
            Risk = 72,
            LiveReview = 86,
            ETendering = 87
        }

        /// <summary>
        /// Positions of the fixed images in the security explorer's image list.
        /// </summary>
        public enum IconIndexes
        {
            DefaultIconIndex = 0,
            DocumentType = 1,
            Masters = 22,
            MastersChildNode = 23,
            Workflow = 23,
            iconMastersChecklist = 24,
            CRMS = 25,
            CustomChar = 26,
            iconMastersDocument = 27,
            NumbGen = 28,
            Other = 29,
            Vastu = 30,
            ProdStruc = 31,
            DocManager = 32,
            Resource = 33,
            Calender = 34,
            SubmittalIconIndex = 35,
            PackageIconIndex = 36,
            CostIconIndex = 37,
            FileManagerIconIndex = 38,
            RiskIconIndex = 39,
            iconRisk = 39,
            iconRiskCategory = 40,
            iconRiskCause = 41,
            iconRiskConsequences = 42,
            iconRiskSource = 43,
            iconRiskProbability = 44,
            iconDefectAndNCR = 45,
            iconETendering = 46,
            iconLiveReview = 47
        }

        /// <summary>What an entry form is opened for.</summary>
        public enum Actions
        {
            New = 0, ADD = 0,
            Edit = 1, EDIT = 1,
            View = 2, VIEW = 2
        }

        /// <summary>Operations recorded in the activity log.</summary>
        public enum LogOperations
        {
            Add = 1,
            Edit = 2
        }

        /// <summary>Result of a call: 1 is success.</summary>
        public enum Execution
        {
            Success = 1
        }

        /// <summary>Status of one processed item of a service response (1 = processed).</summary>
        public enum ProcessStatus
        {
            Success = 1
        }

        /// <summary>Origin types (ORIGIN_TYPE): customer 0, vendor 1, other unit 2, internal 3.</summary>
        public enum OriginsReferred
        {
            Customer = 0,
            Vendor = 1,
            OtherUnit = 2,
            Internal = 3
        }

        /// <summary>Forms whose texts Tools.Localize applies.</summary>
        public enum FormID
        {
            UserMaster = 1,
            frmCauseCodeList = 2,
            ChangeRequestList = 3,
            OrgBrandMaster = 4,
            SIZE_MASTER = 5,
            SYS_MASTER_LIST = 6,
            UnitofMeasurementList = 7,
            _frmCustomerContact = 8,
            frmUploadEmployees = 9
        }

        /// <summary>Searches the common search dialog offers.</summary>
        public enum SearchIds
        {
            Uom = 1
        }

        /// <summary>How many rows the search dialog returns.</summary>
        public enum SearchSelection
        {
            Single = 0
        }

        /// <summary>Mail server types; the combo index is stored as MAIL_SERVER_TYPE.</summary>
        public enum MailServerType
        {
            POP3 = 0,
            IMAP = 1
        }

        /// <summary>SSL modes; the combo index is stored as SSL_MODE (1 to 4 select a mode).</summary>
        public enum SSLMode
        {
            None = 0,
            OnConnect = 1,
            UseStartTls = 2,
            UseStartTlsIfSupported = 3,
            Manual = 4
        }

        public class ControlData
        {
            /// <summary>Database engines the data layer can talk to.</summary>
            public enum DatabaseType
            {
                SqlServer = 0,
                Oracle = 1
            }
        }

        public class Mail
        {
            /// <summary>Recipient lists that are not mail addresses.</summary>
            public enum ExternalMailList
            {
                SendToAllLoggedInUsers = 1
            }
        }
    }

    /// <summary>Enumerations shared by the search and checklist screens.</summary>
    public class CommonEnumerators
    {
        /// <summary>Which screen opened the search control.</summary>
        public enum CalledFrom
        {
            CheckSheet = 1,
            Rule = 2
        }
    }

    /// <summary>Data types of custom characteristics (DATA_TYPE).</summary>
    public class CInt_Enums
    {
        public enum CSDataType
        {
            // 0 number, 1 text, 2 decimal, 3 date
            Date = 3
        }
    }

    /// <summary>Message ids passed to Tools.GetMessage.</summary>
    public class ErrorCodes
    {
        public enum ApplicationErrors
        {
            AE_DATAREADERROR = 1200001
        }

        public enum UserMessages
        {
            UM_CR_CAUSE_READ = 1100001
        }
    }

    public class General
    {
        public class GeneralEnumerators
        {
            /// <summary>Object types of view definitions (VIEW_HEADER.OBJECT_TYPE, CUSTOM_VIEWS.OBJECT_TYPE).</summary>
            public enum ObjectType
            {
                WBS = 1
            }
        }
    }

    /// <summary>Screens checked against master security by their master ID.</summary>
    public class Searches
    {
        public enum SearchNucleusScreens
        {
            frmAssociationPURPOSEList = 38
        }
    }

    /// <summary>Objects of the genealogy view settings (GENEALOGY_VIEW_SETTINGS.OBJECT); same numbers as Enumerators.Objects.</summary>
    public enum enumObject
    {
        DOCUMENT = 0,
        PROJECT = 1,
        PART = 2,
        TASK = 10
    }

    /// <summary>Template kinds (TRANSMITTAL_TEMPLATE.OBJECT_TYPE).</summary>
    public enum DocumentType
    {
        TRANSMITTAL_COVER_TEMPLATE = 1
    }

    /// <summary>Return and position constants.</summary>
    public static class Constants
    {
        public const int FUNCTION_SUCCESS = 1;
        public const int FUNCTION_FAIL = -1;
        public const int FIRST = 0;
    }
}
