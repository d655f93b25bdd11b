/*
 * Declares the fixed binary layouts that message bytes are marshalled into and out of through
 * CommonFunctions.StructToByte and BytesToStruct. Every type here uses sequential layout with Pack
 * = 1, so fields sit back to back with no padding. In each type that has the header, its four
 * Int16 fields fill bytes 0 to 7. Any further field starts at byte 8: a one-field count makes a
 * 10-byte type, and a password buffer reserves 20 ANSI bytes. Whether a type is a struct or a
 * class decides how a buffer that is too short shows up: a class can be tested for null, while the
 * unboxing cast to a struct throws.
 */
using System;
using System.Runtime.InteropServices;

namespace LogWriter
{
    // The messages that the log files are generated from. Each holds the header fields and only the
    // fields that this program reads by name; the records that follow a count carry no header.
    // Those checked for null after BytesToStruct are classes.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LimitDownloadRequestTag
    {
        /// <summary>
        /// MsgLength sits at byte offset 0. As an Int16 it holds at most 32767, so a wire value
        /// above that reads back as a negative number.
        /// </summary>
        public Int16 MsgLength;
        /// <summary>
        /// MsgCode is at offset 2. Codes used by the tests, such as 30301 or 30008, still fit under
        /// the Int16 limit of 32767.
        /// </summary>
        public Int16 MsgCode;
        /// <summary>
        /// ErrorCode is at offset 4. The marshaller copies raw bytes, so it is read in the
        /// machine's native byte order.
        /// </summary>
        public Int16 ErrorCode;
        /// <summary>
        /// MsgType at offset 6 closes the 8-byte header. Marshal.SizeOf therefore gives 8 for this
        /// type, and BytesToStruct needs at least 8 bytes to fill it.
        /// </summary>
        public Int16 MsgType;
    }

    /// <summary>
    /// Same 8-byte header-only layout as LimitDownloadRequestTag, so bytes made from either type
    /// marshal into the other field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LogonResponseTag
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Being a struct, this type cannot hold the null that BytesToStruct returns for fewer than 8
    /// bytes; casting that result to it throws NullReferenceException.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParticipantInfoRequestTag
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagAMOAcceptance
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Declared as a class, so a buffer shorter than 8 bytes comes back from BytesToStruct as null
    /// and can be tested before any field is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagAdminMessage
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagAuctionMarketOpen
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagAuctionScripMasterInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagAuthenticationTemplate
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Marshals to 28 bytes: the 8-byte header followed by one 20-byte password buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagBKDealerRecordOMS
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// ByValTStr with SizeConst = 20 reserves bytes 8 to 27. The marshaller writes at most 19
        /// characters plus a terminating zero, so a longer string is cut to 19 characters when it
        /// is turned into bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string PassWord;
    }

    /// <summary>
    /// No fields are declared, so this type gives no offsets or names to read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBKParticipantDetails
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagBKParticipantInfo_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// The count sits at offset 8, right after the header, which makes the marshalled size 10
        /// bytes. Nothing in the type bounds it: any Int16, including a negative one, passes
        /// through unchanged.
        /// </summary>
        public Int16 nNoOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBSEAuctionScripInfoRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBSEEqBestFive
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Declares no fields, so nothing in it can be read by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastIndexInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastIndices
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Same 10-byte layout as tagBcastIndices_LW: header plus one Int16 count at offset 8. Bytes
    /// from one marshal into the other unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagBcastIndicesDFM_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// NoOfRecords occupies bytes 8 and 9; a buffer of only 8 bytes is shorter than this class,
        /// so BytesToStruct returns null for it.
        /// </summary>
        public Int16 NoOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagBcastIndices_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// Same slot and size as the count in tagBcastIndicesDFM_LW, so both classes need at least
        /// 10 bytes.
        /// </summary>
        public Int16 NoOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastMBOOrMBPTouchlineNew
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastMarketOpen
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastMessageString
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastMiniTouchline_Plain
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastOptimizedTouchline
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// An empty struct; it fixes no field positions of its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastTradeInfoDFM
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastTradeTicker
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastUpdateSecurityInfo_FromODIN
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// A class with only the header, so an 8-byte buffer is enough and a shorter one gives null
    /// rather than an exception.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagBestFiveRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagBracketOrderInfo_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// The leg count takes the same offset 8 that the other counted headers use for their
        /// record count, so the class is 10 bytes long.
        /// </summary>
        public Int16 nNoOfLegs;
    }

    /// <summary>
    /// Declares no fields, so no leg value can be read from it by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBracketOrderLeg
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBracketOrderRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Marshals to 48 bytes: header at 0 to 7, OldPassword at 8 to 27, Password at 28 to 47.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagChangePasswordRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// OldPassword is a fixed 20-byte ANSI buffer, so at most 19 characters survive a round
        /// trip through StructToByte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string OldPassword;
        /// <summary>
        /// Starts at offset 28, directly after OldPassword's 20 bytes, because Pack = 1 leaves no
        /// gap between fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Password;
    }

    /// <summary>
    /// 28 bytes in all: the header plus one 20-byte Password buffer at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagChangePasswordResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// Same offset and width as the password in tagBKDealerRecordOMS, so that field of either
        /// class reads the same bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Password;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagChatMessageRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagChatMessageRequestDK
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagChatMessageResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagClientLogoffRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// 48 bytes: header, Password at 8 to 27, NewPassword at 28 to 47. The tests build logon
    /// requests through StructToByte on this kind of layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagClientLogonRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// Password fills bytes 8 to 27. A password of six characters leaves the rest of the buffer
        /// zero-filled after the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Password;
        /// <summary>
        /// NewPassword follows at offset 28. An unset string field marshals as an empty buffer,
        /// which is why a line can end with "NewPassword:" and nothing after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string NewPassword;
    }

    /// <summary>
    /// Declares no fields; it adds no readable values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagCrossCurrencyAssetToken
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagCrossCurrencyAssetTokenInfo_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// The record count at offset 8 makes this class 10 bytes, like the other counted headers.
        /// </summary>
        public Int16 NoOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagDPRInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// A header-only class, so the null returned for fewer than 8 bytes can be checked before use.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagDataToDefragment
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagDefaultDealerInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagDynTradeExecRng
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagEndofAuctionScripMasterDownload
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Empty, so nothing can be read from it by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagErrorCodeDetails
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagErrorCodeMaster_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// The count of error codes sits at offset 8, the same slot as NoOfRecords in the other
        /// counted headers.
        /// </summary>
        public Int16 NoOfErrorCodes;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagExNPositionRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagExPLInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagExPLResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagExchangeOrderNumber
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagExchangeTradeNumber
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Declares no fields, so no flag bits can be read from it by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagFacilitiesControlBitWise
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagFacilitiesControlFlags_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// Record count at offset 8; the class needs 10 bytes from BytesToStruct.
        /// </summary>
        public Int16 NoOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagFeatureLicense
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagFetchDealerRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagGTDOrderInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagGenericMessage
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagGlobalBcastSecurityInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagGlobalContracts
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagGlobalIndices
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagGlobalOrderValidityConfigue
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// Same 10-byte layout as tagBKParticipantInfo_LW, down to the field name nNoOfRecords.
        /// </summary>
        public Int16 nNoOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagIOBOrder
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// A class holding only the header: 8 bytes, and null from BytesToStruct when fewer are
    /// supplied.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagInitializeBCastClient
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagIntraDayScripMaster
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// A class, so the test's round trip through StructToByte and BytesToStruct can cast the result
    /// with a plain reference cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagJcsErrMessage
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        /// <summary>
        /// Named ErrCode rather than ErrorCode, but it still sits at offset 4. It reads the same
        /// two bytes that ErrorCode reads in every other header, which is the value the tests set
        /// to 802 or 5.
        /// </summary>
        public Int16 ErrCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagKeepAliveMessage
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMCXBestFive
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMISNewsStoryURLUpdate
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMISNewsStruct_DJ
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMISNewsStruct_TPN
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// The bare header as a class. Any buffer of 8 bytes or more fills these four fields, because
    /// BytesToStruct copies only the first 8 bytes and ignores the rest.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagMessageHeader
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Declares no fields, so it marks no offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMgrLicDetails
    {
    }

    /// <summary>
    /// Header-only class; an 8-byte buffer fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagMostActiveRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMostActiveResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMsgDownLoadRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagMultipleTouchLineRequest_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// The count sits at offset 8 under the name NumberOfRecords rather than NoOfRecords, but
        /// the layout matches the other 10-byte counted headers.
        /// </summary>
        public Int16 NumberOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNSEDervBestFive
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNSEEqBestFive
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNetNetLogoffResponseSSO
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// 48 bytes, with the same field order and widths as tagClientLogonRequest, so the same bytes
    /// marshal into either class.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagNetNetLogonRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string NewPassword;
    }

    /// <summary>
    /// Identical 48-byte layout to tagNetNetLogonRequest; only the type name differs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagNetNetLogonRequestNew
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string NewPassword;
    }

    /// <summary>
    /// Identical 48-byte layout to the other logon requests; the two 20-byte buffers sit at offsets
    /// 8 and 28.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagNetNetLogonRequestSSO
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string NewPassword;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNetNetLogonResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNetNetLogonResponseNew
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// 28 bytes: the header then one 20-byte password buffer, the same layout as
    /// tagChangePasswordResponse.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagNetNetLogonResponseSSO
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Password;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNewSpreadOrderInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNewSpreadOrderRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Declares no fields; it adds nothing that can be read by name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOdinTimerInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOdinTimerSettingsRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagOdinTimerSettings_LW
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// Record count at offset 8; the class needs at least 10 bytes.
        /// </summary>
        public Int16 NoOfRecords;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOdinTimerTrigger
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOrderError_ErrorDetails
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOrderInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOrderRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOrderTimeStampInfo
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagPaymentGatewayDeposit
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagPositionConversionRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagRMSFundAllocationResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagRetailOrderRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagSecurityInfoRequestTag
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagSegmentWiseGTDConfig
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagStartFetchData
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagStartOfAuctionScripMasterDownload
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagSysInfoResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagTAPIDetailsDownload
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
        /// <summary>
        /// Record count at offset 8; a shorter buffer yields null, which a class can hold.
        /// </summary>
        public Int16 NoOfRecords;
    }

    /// <summary>
    /// Header-only class, so it needs only 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagTopGainersLosersRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTopGainersLosersResponse
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Header-only class; 8 bytes fill it, and a shorter buffer gives null rather than an
    /// exception.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class tagTouchLineRequest
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    /// <summary>
    /// Declares no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTouchlineRequestData
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTradeConfirmation
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagUserTemplate
    {
        public Int16 MsgLength;
        public Int16 MsgCode;
        public Int16 ErrorCode;
        public Int16 MsgType;
    }
    #region Flags and terms shown by GenerateFileData
    /// <summary>
    /// Exactly 2 bytes with Pack = 1, so two bytes of message data marshal straight into nTerms.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagOrderTerms
    {
        /// <summary>
        /// Each bit is read on its own, so any mix of the 16 terms fits in one field, and an
        /// all-zero value means no term is set.
        /// </summary>
        public UInt16 nTerms;     //16 term bits: AON, IOC, GTC, Day, MIT, SL, Market, ATO, FAK, GTM, PreOpen, Frozen, Modified, Traded, MatchedInd, MF
    }

    // No message here carries these, so they hold no flag fields and GetData has nothing to list.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBracketOrderModifiedTerms
    {
        /// <summary>
        /// A method adds nothing to the marshalled layout. With no fields there is nothing to
        /// format, so anything appending this result adds no text.
        /// </summary>
        public string GetData() { return string.Empty; }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TagLicenseInformationBits
    {
        /// <summary>
        /// Returns the empty string, so the license bits add nothing to a generated line.
        /// </summary>
        public string GetData() { return string.Empty; }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagNewFeatureLicenseInformationBits
    {
        /// <summary>
        /// Always empty; no feature bits are declared in this struct.
        /// </summary>
        public string GetData() { return string.Empty; }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagBcastMBOOrMBPIndicator
    {
        /// <summary>
        /// No indicator fields are declared, so the text is empty.
        /// </summary>
        public string GetData() { return string.Empty; }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMBOMBPFlags
    {
        /// <summary>
        /// Empty result, for the same reason as the other flag structs in this region.
        /// </summary>
        public string GetData() { return string.Empty; }
    }
    #endregion
}
