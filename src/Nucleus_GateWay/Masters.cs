using System;
using System.Collections.Generic;
using Nucleus_GateWay.Utilities;

// Request and reply shapes of the master data operations (Master/... and Meeting/...).
namespace Nucleus_GateWay.Masters
{
    public class cAPIGateway
    {
        /// <summary>Operation of Master/ManageMaster: 0 add, 1 update, 2 remove.</summary>
        public enum DBOperation
        {
            Add = 0,
            Update = 1,
            Delete = 2
        }

        /// <summary>MasterId of Master/ManageMaster and Master/GetMasterData.</summary>
        public enum MasterNames
        {
            CHECK_POINT_MASTER = 26
        }
    }

    /// <summary>
    /// Master/ManageMaster: the records of master MasterId (26 checkpoints, 56 units of measure,
    /// 90 origins such as disciplines) to add, update or remove (Operation 0, 1, 2), each record a
    /// set of named fields with its PROCESS_ID.
    /// </summary>
    public class MasterDataRequest : BaseRequest
    {
        public int MasterId { get; set; }
        public int Operation { get; set; }
        public List<List<Dictionary<string, object>>> InputMasterData { get; set; }
    }

    public class MasterDataResponse : ProcessResponse
    {
    }

    /// <summary>Master/GetMasterData: the rows of master MasterId.</summary>
    public class GetMasterDataRequest : BaseRequest
    {
        public int MasterId { get; set; }
    }

    /// <summary>The units of measure entry's reply of Master/ManageMaster.</summary>
    public class UOMResponse : ProcessRespose
    {
    }

    public class UOMMasterInput
    {
        public List<UOMMasters> uomMasters { get; set; }
    }

    public class UOMMasters
    {
        public string UOMCode { get; set; }
        public string UOMDescription { get; set; }
        public int IncludeInWeightCalc { get; set; }
        public int OperationType { get; set; }
    }

    public class SaveUOMMasterResponse
    {
        public string Token { get; set; }
        public IList<ErrorMessage> ErrorMsg { get; set; }
    }

    /// <summary>Master/ManageOrigin: customers (ORIGIN_TYPE 0), vendors (1) and other units (2).</summary>
    public class OriginMasterRequest : BaseRequest
    {
        public List<OriginMaster> originMaster { get; set; }
    }

    /// <summary>One origin; OPERATION_ID 0 add, 1 update, 2 remove (by ORIGIN_ID).</summary>
    public class OriginMaster
    {
        public int PROCESS_ID { get; set; }
        public int OPERATION_ID { get; set; }
        public int? ORIGIN_ID { get; set; }
        public int ORIGIN_TYPE { get; set; }
        public string ORIGIN_CODE { get; set; }
        public string ORIGIN_NAME { get; set; }
        public string ADDRESS1 { get; set; }
        public string ADDRESS2 { get; set; }
        public string ADDRESS3 { get; set; }
        public string CITY { get; set; }
        public string PHONE { get; set; }
        public string MOBILE { get; set; }
        public string FAX { get; set; }
        public string EMAIL { get; set; }
        public string ADDL_CONTACT_DETAILS { get; set; }
        public long MAXIMUM_ALLOWED_FILE_SIZE { get; set; }
        public int DEFAULT_USER_ID { get; set; }
        public List<OriginSpecialistaionLink> originSpecialistaionLink { get; set; }
        public List<OriginLocationLink> originLocationLink { get; set; }
    }

    /// <summary>A vendor's specialisation; OPERATION_ID 0 link, 2 unlink.</summary>
    public class OriginSpecialistaionLink
    {
        public int OPERATION_ID { get; set; }
        public int SPECIALISATION_ID { get; set; }
    }

    /// <summary>A vendor's location; OPERATION_ID 0 link, 2 unlink.</summary>
    public class OriginLocationLink
    {
        public int OPERATION_ID { get; set; }
        public int LOCATION_ID { get; set; }
    }

    /// <summary>Master/CreateMeetingType, UpdateMeetingType and RemoveMeetingType.</summary>
    public class MeetingTypeRequest : BaseRequest
    {
        public List<MeetingType> meetingTypeMaster { get; set; }
    }

    /// <summary>A meeting type (parent 0) or subtype.</summary>
    public class MeetingType
    {
        public int PROCESS_ID { get; set; }
        public int OPERATION_ID { get; set; }
        public int MEETING_TYPE_ID { get; set; }
        public string MEETING_TYPE_NAME { get; set; }
        public int MEETING_TYPE_PARENT_ID { get; set; }
    }

    public class MeetingTypeErrors
    {
        public int MEETING_TYPE_ID { get; set; }
        public string MEETING_TYPE_NAME { get; set; }
        public int MEETING_TYPE_PARENT_ID { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>Meeting/ManageMeetingTypeOperationLink.</summary>
    public class MeetingTypeMailOperationlinkRequest : BaseRequest
    {
        public List<MeetingTypeMailOperationlinks> meetingTypeMailOperationlinks { get; set; }
    }

    public class MeetingTypeMailOperationlinks
    {
        public int PROCESS_ID { get; set; }
        public List<MeetingTypeMailOperationlink> meetingTypeMailOperationlinks { get; set; }
    }

    /// <summary>
    /// The mail template used for one meeting operation of a meeting type; OPERATION_ID 39 links
    /// it, 40 removes the operation's link.
    /// </summary>
    public class MeetingTypeMailOperationlink
    {
        public int MEETING_TYPE_ID { get; set; }
        public int OPERATION_ID { get; set; }
        public int MEETING_OPERATION_ID { get; set; }
        public int MEETING_TEMPLATE_ID { get; set; }
    }

    /// <summary>Master/UpdateUser and Master/RemoveUser.</summary>
    public class UserRequest : BaseRequest
    {
        public List<User> oUser { get; set; }
    }

    public class User
    {
        public int PROCESS_ID { get; set; }
        public UserInfo userInfo { get; set; }
        public List<UserCostDetails> userCostDetails { get; set; }
    }

    public class UserInfo
    {
        public int USER_ID { get; set; }
    }

    /// <summary>A user's internal cost per hour from a date on; OPERATION_ID 0 sets it.</summary>
    public class UserCostDetails
    {
        public int OPERATION_ID { get; set; }
        public decimal COST_INTERNAL { get; set; }
        public DateTime WITH_EEFECT_FROM { get; set; }
    }

    /// <summary>Master/DisableUser.</summary>
    public class DisableUserRequest : BaseRequest
    {
        public List<DisableUser> disableUser { get; set; }
    }

    public class DisableUser
    {
        public int PROCESS_ID { get; set; }
        public int USER_ID { get; set; }
        public int OPERATION_ID { get; set; }
    }
}
