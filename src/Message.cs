using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LogWriter
{
    /// <summary>
    /// With Pack = 1 there is no padding: 4 + 4 bytes, then the packet as a fixed 1500-character
    /// field. Under the default ANSI marshaling that field is 1500 bytes and the text ends at the
    /// first zero, so at most 1499 characters come through. The total is 1508 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CLogMsg
    {
        public UInt32 m_nTime;  // Time stamp of message
        public uint m_nWorkId;  // Message Id
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1500)]
        public string m_cPacket; // Packet containing request or response
    };

    /// <summary>
    /// Must match, field for field, the header the sender puts in front of each message. Pack = 1
    /// makes it 2 + 2 + 2 + 8 = 14 bytes with no padding, so changing a field shifts where the
    /// payload starts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagMessageHeaderLog
    {
        public Int16 MsgLength;	        //Length of the message
        public Int16 MsgCode;	        //Request or Responsee
        public Int16 nMsgType;
        public Int64 TimeStamp;
    };

    /// <summary>
    /// Written with BinaryFormatter into the .dat files and read back later. Renaming, removing or
    /// retyping a field makes files written earlier unreadable.
    /// </summary>
    [Serializable()]
    public struct stLogData
    {
        public Int16 MsgLength;	        //Length of the message
        public Int16 MsgCode;	        //Request or Responsee
        public Int16 ErrorCode;	        //Error Code for response, -1 for request
        public Int16 RecordCount;	    //Record Count of data
        public Int16 nMsgType;          //OMS or NetNette or BCAST
        public Int64 TimeStamp;
        /// <summary>
        /// 1 means MsgData holds compressed bytes and MsgLength is their count.
        /// </summary>
        public Int16 nMsgDataType;  //0 is UnCompress
        public byte[] MsgData;          //Actual message data
    }


    /// <summary>
    /// For Chat Message...
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagChatMessage
    {
        public Int16 MsgLength;   //Length of the message
        public Int16 MsgCode;     //40001
        public Int16 ErrorCode;   //0
        public Int16 MsgType;     //802

        /// <summary>
        /// Only the header fields are filled. MsgLength is the ASCII byte count of strString; the
        /// text itself is not stored.
        /// </summary>
        public tagChatMessage(string strString)
        {
            this = new tagChatMessage();

            byte[] buffer = Encoding.ASCII.GetBytes(strString);

            MsgLength = (Int16)buffer.Length;
            // 40001 is above Int16.MaxValue, so unchecked keeps the low 16 bits: 40001 − 65536 =
            // −25535.
            MsgCode = unchecked((Int16)40001);
            ErrorCode = 0;
            MsgType = 802;
        }

        public override string ToString()
        {
            return string.Format("MsgLength {0};\n MsgCode {1};\n nErrCode {2};\n nMsgType {3};\n",
                MsgLength, MsgCode, ErrorCode, MsgType);
        }
    }

    /// <summary>
    /// Four Int16 fields, 8 bytes with Pack = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagJcsErrMessage_Chat
    {
        public Int16 MsgLength;   //Length of the message
        public Int16 MsgCode;     //Request or Responsee
        public Int16 ErrCode;     //Error Code for response, -1 for request
        public Int16 MsgType;     //only for request
    }

    #region Orders and Status
    public enum STATUS
    {
        STATUS_NONE = 0,                	//None-Default available if status is not found.

        STATUS_ORDERCONFIRMATION = 1,   	//Order confirmation-Is set once order received from thw ODIN Server.
        STATUS_PENDING = 2,             	//Pending-Intermediate status not used at present as confirmation is set  
                                        	//once order is received.
        STATUS_REQUEST_FOR_CANCEL = 3,  	// Response to modify Order & Request for cancel.

        STATUS_INITIATE_MODIFY = 5,		 	//Request to modify order(initiated at Network Blackbox).

        /// <summary>
        /// Order status codes start at 0x100 = 256. PARTIAL_CONFIRM is 257, MODIFIED 262 and
        /// OUTSTANDING 264; 263 is not assigned.
        /// </summary>
        STATUS_ORDER = 0X100,           	// USER ORDER STATUS CODES
        STATUS_PARTIAL_CONFIRM = (STATUS_ORDER + 1),
        STATUS_CONFIRMED = (STATUS_ORDER + 2),
        STATUS_PARTIAL_TRADE = (STATUS_ORDER + 3),
        STATUS_TRADED = (STATUS_ORDER + 4),
        STATUS_CANCELLED = (STATUS_ORDER + 5),
        STATUS_MODIFIED = (STATUS_ORDER + 6),
        STATUS_OUTSTANDING = (STATUS_ORDER + 8),        // Outstanding FP order after market open

        /// <summary>
        /// 0x200 is 512, and the next block below starts at 0x300, which is 768.
        /// </summary>
        STATUS_REJECT = 0X200,          	// Rejection Reason

        STATUS_SPECIFIC_FP = 0X300,    		// Status specific to Fictituous Pending Orders...

        STATUS_NOT_EXIST = -1,          	//Not available in the Status table of the database.

        //Timer Specific for Forward Pending
        STATUS_TIMER_DN = 1000,       		// Forward Pending Dn order status must to client.
        STATUS_TIMER_BELETED = 1001,  		// Forward Pending Dn order belated status code.
        STATUS_TIMER_TRIGGERED_DN = 1002,	// Forward Pending Dn order Triggered status code.

        ERROR_STATUS_UPSTREAM = 20000,		//AMO/MF/ BOD order upstream error
        ERROR_ALREADY_LOGON = 20001,  		//User already logged-on

        STATUS_INITIATE_NEW_PENDING_REQUEST = 9000,// For submission of new request to Cancel or modify pending order.
        STATUS_INITIATE_CANCEL_PENDING_REQUEST = 9001,
        STATUS_INITIATE_NEW_PENDING_STATUS = 9002,// Pending order for request to cancel or modify..

        R_OUTSTANDING = 24,
        R_CANCELLED = 25,
        R_CONFIRMED_RECEIPT = 26,
        R_CRITERION_SLEEPING = 28,
        R_MODIFIED = 29,
        MOD_OF_R_MODIFIED = 30,                                        // Order modification acknowledgement
        MOD_OF_R_OUTSTANDING = 31,
        R_TRADED = 32,
        R_CANCELLED_TRADED = 33,
        R_MODIFIED_TRADED = 34,
        R_CANCELLED_PARTIALTRADE = 35,
        R_MODIFIED_PARTIALTRADE = 36,
        MOD_PRORATE = 37,
        MOD_IOL = 38,
        MOD_MIT = 39,
        MOD_OFFLINE = 40,
        PRORATE_OUTSTANDING = 41,
        IOL_OUTSTANDING = 42,
        MIT_OUTSTANDING = 43,
        OFFLINE_OUTSTANDING = 44,
        MOD_TRIGGER = 45,
        R_CANCELLED_PARTIALCONFIRM = 46,
        R_MODIFIED_PARTIALCONFIRM = 47,
        MOD_R_MODIFIED = 48,
        MOD_R_OUTSTANDING = 49,
        MOD_WITHIN_MFILL = 50,
        TRIGGER = 51,
        ON_HOLD_STATUS = 52,
        EXCHANGE_HOLDING_BACK_STATUS = 53,
        HOLD_AND_RELEASE_REQUEST = 54,
        RELEASED_STATUS = 55,
        CANCEL_REQUEST_ON_HOLDING_ORDER = 56,
        MOD_RELEASED_STATUS = 57,
        NOT_INFORM_TO_EXCHANGE = 99,
        PARTIAL_TRADE_ON_HOLD_STATUS = 100,
        MF_WHOLE_MARGIN_ON_HOLD = 101,
        MF_WHOLE_MARGIN_PARTIAL_TRADE_ON_HOLD = 102,

        STATUS_INITIATE_NEW_GTD = 22000, //before tranefer to multibanking and etc and also set the ref orderid in status table already
        STATUS_INITIATE_CANCEL_GTD = 22001,
        STATUS_INITIATE_MODIFY_GTD = 22002,
        STATUS_CONFIRM_NEW_GTD = 22003,  //after order successfully transfer to multibanking and etc
        STATUS_CONFIRM_CANCEL_GTD = 22004,
        STATUS_CONFIRM_MODIFY_GTD = 22005,
        STATUS_OUTSTANDING_NEW_GTD = 22006,
        STATUS_OUTSTANDING_CANCEL_GTD = 22007,
        STATUS_OUTSTANDING_MODIFY_GTD = 22008,
        STATUS_AMO_TIMER = 22009,

        STATUS_INITIATE_NEW_SL_STOP_ODR = 41000, // Request status for Stop Loss Order
        STATUS_INITIATE_CANCEL_SL_STOP_ODR = 41001,
        STATUS_INITIATE_MODIFY_SL_STOP_ODR = 41002,
        STATUS_CONFIRM_NEW_SL_STOP_ODR = 41003,  // Acknowledge status of request for Stop Loss Order
        STATUS_CONFIRM_CANCEL_SL_STOP_ODR = 41004,
        STATUS_CONFIRM_MODIFY_SL_STOP_ODR = 41005,
        STATUS_OUTSTANDING_FOR_SL_STOP_ODR = 41006, // OUTSTANDING for Stop Loss Order

    };
    #endregion
}
