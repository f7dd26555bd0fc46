/*
 * Groups the enums used by the request and response messages; each member carries EnumMember, so
 * data-contract serialization writes it by name.
 */
using System.Runtime.Serialization;

namespace ENPMessagingContract
{
    public class ENPEnums
    {
        [DataContract(Name = "RequestType")]
        public enum RequestType
        {
            /// <summary>
            /// Starts at 1, so Update is 2 and the default value 0 names no request type.
            /// </summary>
            [EnumMember]
            Activation = 1,

            [EnumMember]
            Update
        }

        [DataContract(Name = "SystemType")]
        public enum SystemType
        {
            [EnumMember]
            Master = 0,

            [EnumMember]
            Backup,

            [EnumMember]
            Reserve,

            /// <summary>
            /// Set to 4, so no member has the value 3; Backup is 1 and Reserve 2.
            /// </summary>
            [EnumMember]
            Failure = 4
        }

        [DataContract(Name = "ProcessResult")]
        public enum ProcessResult
        {
            [EnumMember]
            Success = 1,

            [EnumMember]
            Failure
        }

        [DataContract(Name = "LicenceType")]
        public enum LicenceType
        {
            [EnumMember]
            None,

            [EnumMember]
            Full,

            [EnumMember]
            Trial,

            [EnumMember]
            Demonstrator = 4,

            [EnumMember]
            Training = 6,

            [EnumMember]
            Promotional = 8,

            [EnumMember]
            RnD = 9,

            /// <summary>
            /// Null is -1, apart from None, which is 0 and so is the default of an unset field.
            /// </summary>
            [EnumMember]
            Null = -1
        }
    }
}
