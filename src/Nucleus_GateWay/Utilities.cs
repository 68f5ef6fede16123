using System.Collections.Generic;

// Request and reply shapes shared by the web API operations, as the program sends and reads them
// (JSON, one property per member, under the member's own name).
namespace Nucleus_GateWay.Utilities
{
    /// <summary>Every request carries the session token of the logged-in user.</summary>
    public class BaseRequest
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// Every reply carries a token: the one the request had, or an empty one when the server
    /// refused it (the callers then log in again and resend once).
    /// </summary>
    public class BaseResponse
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// Reads a list: filterCriteria narrow the rows, objectProperties pass named arguments of the
    /// operation.
    /// </summary>
    public class DataRequest : BaseRequest
    {
        public List<FilterCriteria> filterCriteria { get; set; }
        public List<ObjectProperty> objectProperties { get; set; }
    }

    /// <summary>
    /// One condition "PROPERTY OPERATOR PROPERTY_VALUE"; OPERATOR and DATA_TYPE take the values of
    /// Data_Operator / RelationalOperators and Data_Types / eDataTypes.
    /// </summary>
    public class FilterCriteria
    {
        public int SL_NO { get; set; }
        public string PROPERTY { get; set; }
        public int OPERATOR { get; set; }
        public int DATA_TYPE { get; set; }
        public string PROPERTY_VALUE { get; set; }
    }

    public class ObjectProperty
    {
        public string PROPERTY { get; set; }
        public object PROPERTY_VALUE { get; set; }
    }

    /// <summary>Reply of a read: the lists by name, and the outcome in ProcessDetails[0].</summary>
    public class DataResponse : BaseResponse
    {
        public Dictionary<string, List<Dictionary<string, object>>> DataList { get; set; }
        public List<ProcessDetail> ProcessDetails { get; set; }
    }

    /// <summary>
    /// Reply of a change: one ProcessDetail per record sent (matched by PROCESS_ID), and one
    /// ObjectInfo per record done, with its id.
    /// </summary>
    public class ProcessResponse : BaseResponse
    {
        public List<ProcessDetail> ProcessDetails { get; set; }
        public List<ObjectInfo> ObjectInfo { get; set; }
    }

    /// <summary>The reply shape under the name the units of measure entry uses.</summary>
    public class ProcessRespose : ProcessResponse
    {
    }

    /// <summary>Outcome of one record: ProcessStatus 1 done, -1 failed with its ErrorDetails.</summary>
    public class ProcessDetail
    {
        public int ProcessId { get; set; }
        public int ProcessStatus { get; set; }
        public string ProcessDesc { get; set; }
        public int ObjectId { get; set; }
        public string ObjectDesc { get; set; }
        public List<ErrorDetail> ErrorDetails { get; set; }
    }

    public class ErrorDetail
    {
        public int ErrorCode { get; set; }
        public string ErrorMsg { get; set; }
    }

    public class ObjectInfo
    {
        public int ProcessId { get; set; }
        public int ObjectId { get; set; }
    }

    /// <summary>One error of a record, as the units of measure entry lists them.</summary>
    public class ErrorMessage
    {
        public int ObjectId { get; set; }
        public string ObjectDescription { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
    }

    /// <summary>Origin licence figures, read through Master/GetOriginList.</summary>
    public class LicenseAllocatedOriginDetails
    {
    }

    /// <summary>Operators of a FilterCriteria (the checklist filters).</summary>
    public enum Data_Operator
    {
        EqualsTo = 1
    }

    /// <summary>Operators of a FilterCriteria (the meeting type search).</summary>
    public enum RelationalOperators
    {
        LIKE = 5
    }

    /// <summary>Data types of a FilterCriteria value.</summary>
    public enum Data_Types
    {
        Number = 0
    }

    public enum eDataTypes
    {
        STRING = 1
    }

    public enum eProcessStatus
    {
        PASSED = 1
    }

    public enum ProcessStatusType
    {
        IsSuccessful = 1
    }

    /// <summary>OPERATION_ID of a record sent for removal.</summary>
    public enum ePageAction
    {
        DELETE = 2
    }

    /// <summary>Which levels a meeting type removal touched: 0 types, 1 subtypes, 2 both.</summary>
    public enum AddDelete
    {
        BOTH = 2
    }

    /// <summary>ITEM_TYPE of a checklist row: 1 a checklist heading, 2 a sub-heading, 0 a checkpoint.</summary>
    public enum CHKL_ITEM_TYPE
    {
        ENDNODE = 0,
        HEADING = 1,
        SUBHEAD = 2
    }

    public class Nucleus_Enum
    {
        /// <summary>MasterId of Master/ManageMaster.</summary>
        public enum NucleusMasters
        {
            ImportCustomer = 90
        }
    }
}
