using System;
namespace LogWriter
{
	/// <summary>
	/// Holds every message code, field separator and log file prefix shared by the log writer. All
	/// members are const, so their values are copied into each calling assembly at compile time,
	/// and changing one means rebuilding every assembly that uses it.
	/// </summary>
	public class Constants
	{
		/// <summary>
		/// LOG WRITER MESSAGE TYPES
		/// </summary>
		public enum LogWriter_MsgType
		{
			/// <summary>
			/// These numbers start at 1, so a default enum value of 0 matches no category. They
			/// also overlap the small MESSAGECODE_OMS_* codes further down, so a category and a
			/// message code must never be stored in the same field unmarked.
			/// </summary>
			NetNetRequest = 1,
			/// <summary>
			/// Categories come in request/response pairs. Each odd value is a request, and the next
			/// even value is its response.
			/// </summary>
			NetNetResponse = 2,
			/// <summary>
			/// The OMS pair has its own prefixes in both the ALL_ and the per-category sets of file
			/// names below.
			/// </summary>
			OMSRequest = 3,
			/// <summary>
			/// Each category here has a matching LOG_FILE_NAME_* prefix, so adding a category also
			/// needs a new prefix.
			/// </summary>
			OMSResponse = 4,
			/// <summary>
			/// BCAST is spelled "BCast" in the ALL_ file prefixes and "BCAST" in the per-category
			/// ones. Code that looks for files by prefix has to allow for both spellings.
			/// </summary>
			BCASTRequest = 5,
			/// <summary>
			/// This is the last category. Any value above 6 has no file prefix below.
			/// </summary>
			BCASTResponse = 6,
		}
		/// <summary><para>MBO MBP Record Broadcast value</para></summary>
		public const short SYSTEM_INFORMATION_OUT = 1601;

		/// <summary><para>Management Message for adding security to user profile</para></summary>
		public const short ADD_SCRIP_TO_PROFILE = 30000;

		/// <summary><para>Management Message for deleting security from user profile</para></summary>
		public const short DELETE_SCRIP_FROM_PROFILE = 30001;

		/// <summary><para>Management Message for deleting all securities from user profile</para></summary>
		public const short DELETE_ALL_SCRIPS_FROM_PROFILE = 30002;

		/// <summary><para>Management Message for getting security info from Odin</para></summary>
		public const short SECURITY_INFO_REQUEST = 30003;

		/// <summary><para>Management Message for getting Participant info from Odin</para></summary>
		public const short PARTICIPANT_INFO_REQUEST = 30004;

		/// <summary><para>Management Message for requesting logging on to Odin</para></summary>
		public const short CLIENT_LOGON_REQUEST = 30005;

		/// <summary><para>Management Message for getting logon confirmation from Odin</para></summary>
		public const short CLIENT_LOGON_RESPONSE = 30006;

		/// <summary><para>Message sent from Odin Administrator to all users</para></summary>
		public const short ADMIN_MESSAGE = 30007;

		/// <summary><para>Management message for requesting logging off from Odin</para></summary>
		public const short CLIENT_LOGOFF_REQUEST = 30008;

		/// <summary><para>Management message for requesting logging off from Odin</para></summary>
		public const short CLIENT_LOGOFF_RESPONSE = 30009;

		/// <summary><para>Reply for Admin message</para></summary>
		public const short ADMIN_MESSAGE_REPLY = 30010;

		/// <summary><para>Management Message for adding all securities to profile</para>        /// </summary>
		public const short ADD_ALL_SCRIPS_TO_PROFILE = 30011;

		/// <summary><para>Management Message for requesting market statistic from </para>        /// <para>Odin</para></summary>
		public const short MARKET_STATISTICS_REQUEST = 30012;

		/// <summary><para>Management Message to get user priveleges information, when</para>        /// <para>user logs on to the system.</para></summary>
		public const short USER_PRIVELEGES_DOWNLOAD_REQUEST = 30013;

		/// <summary><para>Management Message to request Dealer to client mapping information</para></summary>
		public const short DEALER_TO_CLIENT_MAP_REQUEST = 30014;

		/// <summary><para>Management Message to request Exposure Request</para></summary>
		public const short EXPOSURE_REQUEST = 30015;

		/// <summary><para>Management Message to request Add Odin Admin Session Id</para></summary>
		public const short ADD_OC_ADMIN_SESSION_ID = 30016;

		/// <summary><para>Management Message for requesting for addition of single scrip to touchline</para>        ///</summary>
		public const short ADD_TOUCHLINE_REQUEST = 30020;

		/// <summary><para>Management Message for requesting for removal of single scrip to touchline</para></summary>
		public const short REMOVE_TOUCHLINE_REQUEST = 30021;

		/// <summary><para>Management Message for requesting for 5 best buy and sell rates</para>        /// <para>for a given scrip</para></summary>
		public const short ADD_BEST_FIVE_REQUEST = 30022;

		/// <summary><para>Management Message for deleting scrip from best five list</para></summary>
		public const short REMOVE_BEST_FIVE_REQUEST = 30023;

		/// <summary><para>Management Message for requesting for addition of multiple scrips to touchline</para></summary>
		public const short ADD_MULTIPLE_TOUCHLINE_REQUEST = 30024;

		/// <summary><para>Management Message for requesting for removal of multiple scrips from touchline</para></summary>
		public const short REMOVE_MULTIPLE_TOUCHLINE_REQUEST = 30025;

		/// <summary><para>For Most Active Securities Information</para></summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITH_FILTER_ADD_REQUEST = 30026;
		/// <summary>
		/// This block runs through 30043 in a fixed pattern. Codes 30026 to 30037 are the twelve
		/// requests: volume then value, each with-filter, without-filter and top-10, each as add
		/// then delete. The six add responses follow from 30038. So the request for "value, top 10,
		/// delete" is 30026 + 11 = 30037.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_ADD_REQUEST = 30027;
		/// <summary>
		/// Top-10 variants take no filter, so a pair exists only for add and delete.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_TOP10_ADD_REQUEST = 30028;
		/// <summary>
		/// Delete requests have no matching response code in this block.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITH_FILTER_DELETE_REQUEST = 30029;
		/// <summary>
		/// The delete request for an entry is always 3 above its add request. For example, 30027 +
		/// 3 = 30030.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_DELETE_REQUEST = 30030;
		/// <summary>
		/// This is the last of the by-volume requests. By-value starts at 30032.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_TOP10_DELETE_REQUEST = 30031;
		/// <summary>
		/// Each by-value request is 6 above the matching by-volume request. For example, 30026 + 6
		/// = 30032.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITH_FILTER_ADD_REQUEST = 30032;
		/// <summary>
		/// Follows the same with, without, top-10 order as the volume block.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_ADD_REQUEST = 30033;
		/// <summary>
		/// Same layout as 30028, shifted by 6.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_TOP10_ADD_REQUEST = 30034;
		/// <summary>
		/// Same layout as 30029, shifted by 6.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITH_FILTER_DELETE_REQUEST = 30035;
		/// <summary>
		/// Same layout as 30030, shifted by 6.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_DELETE_REQUEST = 30036;
		/// <summary>
		/// This is the last request code before the responses.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_TOP10_DELETE_REQUEST = 30037;
		/// <summary>
		/// Responses cover add requests only, in the same volume then value, filter order. The
		/// response for a by-volume add request is 12 above it. For example, 30026 + 12 = 30038.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITH_FILTER_ADD_RESPONSE = 30038;
		/// <summary>
		/// Answers 30027.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_ADD_RESPONSE = 30039;
		/// <summary>
		/// Answers 30028.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_TOP10_ADD_RESPONSE = 30040;
		/// <summary>
		/// Answers 30032, which is a gap of 9, because the by-value responses follow straight after
		/// the three by-volume ones.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITH_FILTER_ADD_RESPONSE = 30041;
		/// <summary>
		/// Answers 30033.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_ADD_RESPONSE = 30042;
		/// <summary>
		/// This is the last code of the block. The BSE copy of the same layout starts at the next
		/// value.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_TOP10_ADD_RESPONSE = 30043;
		/// <summary><para>For Most Active Securities for BSE Information</para></summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITH_FILTER_FOR_BSE_ADD_REQUEST = 30044;
		/// <summary>
		/// This block repeats the 30026 to 30043 layout for BSE, shifted by 18. So every BSE code
		/// is its non-BSE code plus 18. For example, 30027 + 18 = 30045.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST = 30045;
		/// <summary>
		/// Equals 30028 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_TOP10_FOR_BSE_ADD_REQUEST = 30046;
		/// <summary>
		/// Equals 30029 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITH_FILTER_FOR_BSE_DELETE_REQUEST = 30047;
		/// <summary>
		/// Equals 30030 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_FOR_BSE_DELETE_REQUEST = 30048;
		/// <summary>
		/// Equals 30031 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_TOP10_FOR_BSE_DELETE_REQUEST = 30049;
		/// <summary>
		/// Equals 30032 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITH_FILTER_FOR_BSE_ADD_REQUEST = 30050;
		/// <summary>
		/// Equals 30033 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST = 30051;
		/// <summary>
		/// Equals 30034 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_TOP10_FOR_BSE_ADD_REQUEST = 30052;
		/// <summary>
		/// Equals 30035 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITH_FILTER_FOR_BSE_DELETE_REQUEST = 30053;
		/// <summary>
		/// Equals 30036 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_FOR_BSE_DELETE_REQUEST = 30054;
		/// <summary>
		/// This is the last BSE request. The responses follow.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_TOP10_FOR_BSE_DELETE_REQUEST = 30055;
		/// <summary>
		/// Equals 30038 + 18. It answers 30044.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITH_FILTER_FOR_BSE_ADD_RESPONSE = 30056;
		/// <summary>
		/// Equals 30039 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE = 30057;
		/// <summary>
		/// Equals 30040 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVOLUME_TOP10_FOR_BSE_ADD_RESPONSE = 30058;
		/// <summary>
		/// Equals 30041 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITH_FILTER_FOR_BSE_ADD_RESPONSE = 30059;
		/// <summary>
		/// Equals 30042 + 18.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE = 30060;
		/// <summary>
		/// Equals 30043 + 18. This ends the most-active range.
		/// </summary>
		public const short MOSTACTIVESEC_BYVALUE_TOP10_FOR_BSE_ADD_RESPONSE = 30061;
		/// <summary><para>For Top Gainers and Losers Securities Information</para></summary>
		public const short TOPGNLS_GAINERS_WITH_FILTER_ADD_REQUEST = 30062;
		/// <summary>
		/// Gainers and losers use the same eighteen-code layout as most-active, with gainers in
		/// place of by-volume and losers in place of by-value. So a code here is its most-active
		/// counterpart plus 36. For example, 30027 + 36 = 30063.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITHOUT_FILTER_ADD_REQUEST = 30063;
		/// <summary>
		/// Top-10 gainers add request.
		/// </summary>
		public const short TOPGNLS_GAINERS_TOP10_ADD_REQUEST = 30064;
		/// <summary>
		/// A delete is 3 above its add, as in the most-active block.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITH_FILTER_DELETE_REQUEST = 30065;
		/// <summary>
		/// Delete request for gainers without a filter.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITHOUT_FILTER_DELETE_REQUEST = 30066;
		/// <summary>
		/// This is the last gainers request.
		/// </summary>
		public const short TOPGNLS_GAINERS_TOP10_DELETE_REQUEST = 30067;
		/// <summary>
		/// Each losers request is 6 above the matching gainers request.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITH_FILTER_ADD_REQUEST = 30068;
		/// <summary>
		/// Equals 30063 + 6.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITHOUT_FILTER_ADD_REQUEST = 30069;
		/// <summary>
		/// Equals 30064 + 6.
		/// </summary>
		public const short TOPGNLS_LOSERS_TOP10_ADD_REQUEST = 30070;
		/// <summary>
		/// Equals 30065 + 6.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITH_FILTER_DELETE_REQUEST = 30071;
		/// <summary>
		/// Equals 30066 + 6.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITHOUT_FILTER_DELETE_REQUEST = 30072;
		/// <summary>
		/// This is the last losers request.
		/// </summary>
		public const short TOPGNLS_LOSERS_TOP10_DELETE_REQUEST = 30073;
		/// <summary>
		/// The add responses start here. Each is 12 above the gainers add request it answers.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITH_FILTER_ADD_RESPONSE = 30074;
		/// <summary>
		/// Answers 30063.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITHOUT_FILTER_ADD_RESPONSE = 30075;
		/// <summary>
		/// Answers 30064.
		/// </summary>
		public const short TOPGNLS_GAINERS_TOP10_ADD_RESPONSE = 30076;
		/// <summary>
		/// Answers the losers request 30068.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITH_FILTER_ADD_RESPONSE = 30077;
		/// <summary>
		/// Answers 30069.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITHOUT_FILTER_ADD_RESPONSE = 30078;
		/// <summary>
		/// This is the last non-BSE gainers/losers code.
		/// </summary>
		public const short TOPGNLS_LOSERS_TOP10_ADD_RESPONSE = 30079;
		/// <summary><para>For Top Gainers and Losers Securities Information from BSE</para></summary>
		public const short TOPGNLS_GAINERS_WITH_FILTER_FOR_BSE_ADD_REQUEST = 30080;
		/// <summary>
		/// This is the BSE copy of 30062 to 30079, shifted by 18. For example, 30063 + 18 = 30081.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST = 30081;
		/// <summary>
		/// Equals 30064 + 18.
		/// </summary>
		public const short TOPGNLS_GAINERS_TOP10_FOR_BSE_ADD_REQUEST = 30082;
		/// <summary>
		/// Equals 30065 + 18.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITH_FILTER_FOR_BSE_DELETE_REQUEST = 30083;
		/// <summary>
		/// Equals 30066 + 18.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITHOUT_FILTER_FOR_BSE_DELETE_REQUEST = 30084;
		/// <summary>
		/// Equals 30067 + 18.
		/// </summary>
		public const short TOPGNLS_GAINERS_TOP10_FOR_BSE_DELETE_REQUEST = 30085;
		/// <summary>
		/// Equals 30068 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITH_FILTER_FOR_BSE_ADD_REQUEST = 30086;
		/// <summary>
		/// Equals 30069 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST = 30087;
		/// <summary>
		/// Equals 30070 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_TOP10_FOR_BSE_ADD_REQUEST = 30088;
		/// <summary>
		/// Equals 30071 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITH_FILTER_FOR_BSE_DELETE_REQUEST = 30089;
		/// <summary>
		/// Equals 30072 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITHOUT_FILTER_FOR_BSE_DELETE_REQUEST = 30090;
		/// <summary>
		/// Equals 30073 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_TOP10_FOR_BSE_DELETE_REQUEST = 30091;
		/// <summary>
		/// Equals 30074 + 18.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITH_FILTER_FOR_BSE_ADD_RESPONSE = 30092;
		/// <summary>
		/// Equals 30075 + 18.
		/// </summary>
		public const short TOPGNLS_GAINERS_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE = 30093;
		/// <summary>
		/// Equals 30076 + 18.
		/// </summary>
		public const short TOPGNLS_GAINERS_TOP10_FOR_BSE_ADD_RESPONSE = 30094;
		/// <summary>
		/// Equals 30077 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITH_FILTER_FOR_BSE_ADD_RESPONSE = 30095;
		/// <summary>
		/// Equals 30078 + 18.
		/// </summary>
		public const short TOPGNLS_LOSERS_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE = 30096;
		/// <summary>
		/// Equals 30079 + 18. The ranges end here, and single codes resume at 30098.
		/// </summary>
		public const short TOPGNLS_LOSERS_TOP10_FOR_BSE_ADD_RESPONSE = 30097;

		/// <summary>
		/// This is the first code after the generated ranges. Codes from here on are assigned one
		/// by one and follow no arithmetic pattern.
		/// </summary>
		public const short AUCTION_SCRIP_INFO_REQUEST = 30098;

		/// <summary><para>adding/updating concurrent admin log in previlige</para></summary>
		public const short ADD_UPDATE_ADMIN_PRIVILEGE = 30099;

		/// <summary><para>user requesting for his admin privileges information</para></summary>
		public const short ADMIN_PRIVILEGE_REQUEST = 30100;

		/// <summary><para>utility to manage default admin previliges</para></summary>
		public const short DEFAULT_ADMIN_PRIVILEGES = 30101;

		/// <summary><para>utility to manage default limit value</para></summary>
		public const short DEFAULT_LIMIT_VALUE = 30102;

		/// <summary><para>utility to manage default user privilages</para></summary>
		public const short DEFAULT_USER_PRIVILEGES = 30103;

		/// <summary><para>utility to manage default scrip basket</para></summary>
		public const short DEFAULT_SCRIP_BASKET = 30104;

		/// <summary><para>utility to manage default Alerts</para></summary>
		public const short DEFAULT_ALERTS = 30105;

		/// <summary><para>utility to manage default Limit periodicities</para></summary>
		public const short DEFAULT_LIMIT_PERIODICITES = 30106;

		/// <summary><para>login audit for users</para></summary>
		public const short CLIENT_LOGON_AUDIT_TRAIL = 30107;

		/// <summary><para>message to be broadcast for a net-net user logged on</para></summary>
		public const short NET_NET_USER_LOGGED_ON = 30108;

		/// <summary><para>message to be broadcast for a net-net user logged out</para></summary>
		public const short NET_NET_USER_LOGGED_OUT = 30109;

		/// <summary><para>netnet login response</para></summary>
		public const short NET_NET_USER_LOGON_RESPONSE = 30110;

		/// <summary><para>diet login response</para></summary>
		public const short DIET_USER_LOGON_RESPONSE = 30111;

		/// <summary><para>Add/Update facilities flags</para></summary>
		public const short ADD_UPDATE_FACILITIES_FLAGS = 30112;

		/// <summary><para>Facilities Flags data sent from Server</para></summary>
		public const short FACILITIES_FLAGS_DATA = 30113;

		/// <summary><para>Management Message for requesting transaction logon to Odin</para></summary>
		public const short CLIENT_TRANSACTION_LOGON_REQUEST = 30114;

		/// <summary><para>Management Message for getting transaction logon confirmation from Odin</para></summary>
		public const short CLIENT_TRANSACTION_LOGON_RESPONSE = 30115;

		/// <summary><para>RMS message for requesting user's position information</para></summary>
		public const short RMSQS_POSITION_QUERY_REQUEST = 30116;

		/// <summary><para>RMS message for reply for position query</para></summary>
		public const short RMSQS_POSITION_QUERY_RESPONSE = 30117;

		/// <summary><para>RMS message for requesting user's limit information</para></summary>
		public const short RMSQS_LIMITS_QUERY_REQUEST = 30118;

		/// <summary><para>RMS message for reply for limit query</para></summary>
		public const short RMSQS_LIMITS_QUERY_RESPONSE = 30119;

		/// <summary><para>RMS message for confirmation of stopping of PLQUERY thread</para></summary>
		public const short RMSQS_PLQUERY_STOPPED = 30120;

		/// <summary><para>Management Message, User has requested for Ticker and news headline facilities flages</para></summary>
		public const short CLIENT_FACILITIES_REQUEST = 30121;

		/// <summary><para>Flags for START OF FACILITIES FLAGS, that will be downloaded from Server</para></summary>
		public const short START_OF_FACILITIES_FLAGS_DOWNLOAD = 30122;

		/// <summary><para>Flags for END OF FACILITIES FLAGS, that will be downloaded from Server</para></summary>
		public const short END_OF_FACILITIES_FLAGS_DOWNLOAD = 30123;

		/// <summary><para>DP UPLOAD REQUEST FROM CLIENT</para></summary>
		public const short DP_UPLOAD_REQUEST = 30124;

		/// <summary><para>DP UPLOAD RESPONSE FROM CONTROL PROCESS</para></summary>
		public const short DP_UPLOAD_RESPONSE = 30125;

		/// <summary><para>Flags for START OF Scrip_Access_Rights DOWNLOAD, that will be downloaded from Server</para></summary>
		public const short START_OF_SAR_DOWNLOAD = 30126;

		/// <summary><para>Flags for END OF Scrip_Access_Rights DOWNLOAD, that will be downloaded from Server</para></summary>
		public const short END_OF_SAR_DOWNLOAD = 30127;

		/// <summary><para>Scrip_Access_Rights information sent from Server</para></summary>
		public const short SAR_INFO_DOWNLOAD = 30128;

		/// <summary>Scrip_Access_Rights information sent to Broadcast footprinting</summary>
		public const short SAR_INFO = 30129;

		/// <summary><para>Management Message, User has requested for Scrip_Access_Rights facilities</para></summary>
		public const short SAR_INFO_DOWNLOAD_REQUEST = 30130;

		/// <summary><para>Client_Risk_Preference informat myion sent to Broadcast footprinting</para></summary>
		public const short CLIENT_RISK_PREFERENCE = 30131;

		/// <summary><para>Add Client_Risk_Preference information</para></summary>
		public const short ADD_UPDATE_CLIENT_RISK_PREFERENCE = 30132;

		/// <summary><para>Management Message, User has requested for Client_Risk_Preference</para></summary>
		public const short CLIENT_RISK_PREFERENCE_REQUEST = 30133;

		/// <summary><para>Flags for START OF CLIENT_RISK_PREFERENCE DOWNLOAD, that will be downloaded from Server</para></summary>
		public const short START_OF_CLIENT_RISK_PREFERENCE_DOWNLOAD = 30134;

		/// <summary><para>CLIENT_RISK_PREFERENCE information sent from Server</para></summary>
		public const short CLIENT_RISK_PREFERENCE_DOWNLOAD = 30135;

		/// <summary><para>Flags for END OF CLIENT_RISK_PREFERENCE DOWNLOAD, that will be downloaded from Server</para></summary>
		public const short END_OF_CLIENT_RISK_PREFERENCE_DOWNLOAD = 30136;

		/// <summary><para>Message for sending Security Surveillance Information details to user going to Logoff</para></summary>
		public const short SURV_INFO_DUMP = 30137;

		/// <summary><para>Flags for START OF ODIN Timer settings details to client</para></summary>
		public const short START_ODIN_TIMER_SETTINGS_DOWNLOAD = 30138;

		/// <summary><para>Download of ODIN Timer settings details to client</para></summary>
		public const short ODIN_TIMER_SETTINGS_DOWNLOAD = 30139;

		/// <summary><para>Flags for END OF ODIN Timer settings details to client</para></summary>
		public const short END_ODIN_TIMER_SETTINGS_DOWNLOAD = 30140;

		/// <summary><para>Missed auto squareoff request sent to client before ODIN AUTO SQUARE OFF</para></summary>
		public const short ODIN_TIMER_TRIGGERED = 30141;

		/// <summary><para>Order for ODIN Auto squareoff</para></summary>
		public const short ODIN_AUTOSQROFF_ORDER_ENTRY = 30142;

		/// <summary><para>ODIN Auto squareoff request during ODIN_TIMER_TRIGGERED request sent to TWS</para></summary>
		public const short ODIN_EXECUTEAUTOSQROFF_REQUEST = 30143;

		/// <summary><para>Missed auto squareoff request response sent to TWS</para></summary>
		public const short ODIN_EXECUTEAUTOSQROFF_RESPONSE = 30144;

		/// <summary><para>Outside process to UserMessgage.dll one extra field in ODIN Auto squareoff request during ODIN_TIMER_TRIGGERED request</para></summary>
		public const short ODIN_INTERNAL_TIMER_DATA = 30145;

		/// <summary><para>Position COnversion info data</para></summary>
		public const short POSITION_CONVERSION_ORDER_REQUEST = 30160;

		/// <summary><para>Position COnversion info response</para></summary>
		public const short POSITION_CONVERSION_ORDER_RESPONSE = 30161;

		/// <summary><para>Management Message, User requested for Position Conversion Information</para></summary>
		public const short POSITION_CONVERSION_DOWNLOAD_REQUEST = 30162;

		/// <summary><para>Flag for start of Position Conversion Information</para></summary>
		public const short START_POSITION_CONVERSION_DOWNLOAD = 30163;

		/// <summary><para>Download of Position Conversion Information</para></summary>
		public const short POSITION_CONVERSION_DOWNLOAD = 30164;

		/// <summary><para>Flag for End of Position Conversion Information</para></summary>
		public const short END_POSITION_CONVERSION_DOWNLOAD = 30165;

		/// <summary><para>Updated DIET_PARTICIPANT_INFO to Broadcast footprinting M_IBCAST_FOOTPRINTING</para></summary>
		public const short DIET_PARTICIPANT_RESPONSE = 30170;

		/// <summary><para>Add/Update DIET_PRODUCT_WISE_SCRIP_BASKET information</para></summary>
		public const short ADD_UPDATE_PRODUCT_WISE_SCRIP_BASKET = 30171;

		/// <summary><para>Management Message, User has requested for Updated DIET_PRODUCT_WISE_SCRIP_BASKET</para></summary>
		public const short PRODUCT_WISE_SCRIP_BASKET_REQUEST = 30172;

		/// <summary><para>Flags for START OF Updated DIET_PRODUCT_WISE_SCRIP_BASKET Download, that will be downloaded from Server</para></summary>
		public const short START_OF_PRODUCT_WISE_SCRIP_BASKET_DOWNLOAD = 30173;

		/// <summary><para>Updated DIET_PRODUCT_WISE_SCRIP_BASKET Download, information from Server</para></summary>
		public const short PRODUCT_WISE_SCRIP_BASKET_DOWNLOAD = 30174;

		/// <summary><para>Flags for END OF Updated DIET_PRODUCT_WISE_SCRIP_BASKET Download, that will be downloaded from Server</para></summary>
		public const short END_OF_PRODUCT_WISE_SCRIP_BASKET_DOWNLOAD = 30175;

		/// <summary><para>Flags for End OF Updated DIET_PRODUCT_WISE_SCRIP_BASKET Download, that will be send to TWS</para></summary>
		public const short PRODUCT_WISE_SCRIP_BASKET_RESPONSE = 30176;

		/// <summary><para>Management Message for assigning a template to user</para></summary>
		public const short ASSIGN_USER_TEMPLATE = 30177;

		/// <summary><para>UI to Outside for assigning a template to user</para></summary>
		public const short USER_TEMPLATE_INFO = 30178;

		/// <summary><para>Management Message, User has requested for Scrip basket, downloaded from Server</para></summary>
		public const short SCRIP_BASKET_DOWNLOAD_REQUEST = 30179;

		/// <summary><para>Management Message for requesting transaction logon to Odin</para></summary>
		public const short RMSQS_TRANSACTION_REQUEST = 30180;

		/// <summary><para>All Licence user Broker allocation download</para></summary>
		public const short ALL_LIC_USER_BRODKER_ID_DOWNLOAD = 31201;
		/// <summary>
		/// Sits in the 312xx group with 31201, 31203 and 31205, not next to its name-mates in
		/// 301xx. Codes here cannot be found by name order.
		/// </summary>
		public const short ALL_LIC_USER_BROKER_ID_ASSIGN_RESPONSE = 31204;
		/// <summary><para>Management Message to indicate ODIN timer is triggered to client</para></summary>
		public const short ODIN_TIMER_TRIGGERED_RESPONSE = 31205;

		/// <summary>
		/// This one code is 30197, while the rest of its group runs from 30181 to 30185. Search by
		/// value, not by position in the file.
		/// </summary>
		public const short ADD_UPDATE_CLIENT_WISE_PRODUCT_WISE_SCRIP_BASKET = 30197;
		/// <summary>
		/// Starts a run of one-apart codes up to 30193.
		/// </summary>
		public const short CLIENT_WISE_PRODUCT_WISE_SCRIP_BASKET_REQUEST = 30181;
		/// <summary>
		/// The start, data and end download codes here are consecutive. For the default dealer
		/// group below, the order is start, end, data.
		/// </summary>
		public const short START_OF_CLIENT_WISE_PRODUCT_WISE_SCRIP_BASKET_DOWNLOAD = 30182;
		/// <summary>
		/// Data record of the client-wise product-wise basket download.
		/// </summary>
		public const short CLIENT_WISE_PRODUCT_WISE_SCRIP_BASKET_DOWNLOAD = 30183;
		/// <summary>
		/// End marker of that download.
		/// </summary>
		public const short END_OF_CLIENT_WISE_PRODUCT_WISE_SCRIP_BASKET_DOWNLOAD = 30184;
		/// <summary>
		/// Response for the client-wise basket update.
		/// </summary>
		public const short CLIENT_WISE_PRODUCT_WISE_SCRIP_BASKET_RESPONSE = 30185;
		/// <summary>
		/// In this group, end (30187) comes before the data code (30188). Do not assume start+1 is
		/// the data code.
		/// </summary>
		public const short START_OF_DEFAULT_DEALER_DOWNLOAD = 30186;
		/// <summary>
		/// End marker for the default dealer download.
		/// </summary>
		public const short END_OF_DEFAULT_DEALER_DOWNLOAD = 30187;
		/// <summary>
		/// Data record for the default dealer download.
		/// </summary>
		public const short DEFAULT_DEALER_DOWNLOAD = 30188;
		/// <summary>
		/// Request for the default dealer download.
		/// </summary>
		public const short DEFAULT_DEALER_DOWNLOAD_REQUEST = 30189;
		/// <summary>
		/// Add/update request for the default dealer.
		/// </summary>
		public const short ADD_UPDATE_DEFAULT_DEALER = 30190;
		/// <summary>
		/// Response to 30190.
		/// </summary>
		public const short ADD_UPDATE_DEFAULT_DEALER_RESPONSE = 30191;
		/// <summary>
		/// Request and response are one apart.
		/// </summary>
		public const short DP_DEALLOCATION_REQUEST = 30192;
		/// <summary>
		/// Response to 30192.
		/// </summary>
		public const short DP_DEALLOCATION_RESPONSE = 30193;
		/// <summary>
		/// The illiquid scrip type master codes run 30230 to 30234 in update, response, start,
		/// data, end order.
		/// </summary>
		public const short ADD_UPDATE_ILLIQUID_SCRIP_TYPE_MASTER = 30230;
		/// <summary>
		/// Response to 30230.
		/// </summary>
		public const short ILLIQUID_SCRIP_TYPE_MASTER_RESPONSE = 30231;
		/// <summary>
		/// Start of the illiquid master download.
		/// </summary>
		public const short START_OF_ILLIQUID_SCRIP_TYPE_MASTER_DOWNLOAD = 30232;
		/// <summary>
		/// Data record of that download.
		/// </summary>
		public const short ILLIQUID_SCRIP_TYPE_MASTER_DOWNLOAD = 30233;
		/// <summary>
		/// End of that download.
		/// </summary>
		public const short END_OF_ILLIQUID_SCRIP_TYPE_MASTER_DOWNLOAD = 30234;
		/// <summary>
		/// Request and response are one apart.
		/// </summary>
		public const short DEAL_TICKET_PRINT_REQUEST = 30235;
		/// <summary>
		/// Response to 30235.
		/// </summary>
		public const short DEAL_TICKET_PRINT_RESPONSE = 30236;
		/// <summary>
		/// A standalone code outside any run.
		/// </summary>
		public const short INTRADAY_SCRIPMASTER_MSG = 30369;
		/// <summary>
		/// A standalone broadcast code in the 303xx range.
		/// </summary>
		public const short BCAST_INDICES_INTL = 30379;
		/// <summary>
		/// Request and response are one apart.
		/// </summary>
		public const short CHANGE_USER_PASSWORD_REQUEST = 30381;
		/// <summary>
		/// Response to 30381.
		/// </summary>
		public const short CHANGE_USER_PASSWORD_RESPONSE = 30382;

		//SSO ADDITIONS STARTS
		public const short NET_NET_USER_LOGGED_ON_SSO = 30612;
		/// <summary>
		/// The SSO codes 30612 to 30615 are consecutive. The by-token logon codes are defined just
		/// below at 30609 and 30639.
		/// </summary>
		public const short NET_NET_USER_LOGGED_OUT_SSO = 30613;
		/// <summary>
		/// SSO logon response.
		/// </summary>
		public const short NET_NET_USER_LOGON_RESPONSE_SSO = 30614;
		/// <summary>
		/// SSO logoff response. This ends the SSO run.
		/// </summary>
		public const short NET_NET_USER_LOGOFF_RESPONSE_SSO = 30615;
		//SSO ADDITIONS ENDS

		/// <summary>
		/// <para>NETNET user login request by token. </para>
		/// </summary>
		public const short NET_NET_USER_LOGON_BY_TOKEN = 30609;

		/// <summary>
		/// <para> SSO related ids </para>
		/// </summary>
		public const short NET_NET_USER_LOGON_BY_TOKEN_IH = 30639;

		///<summary><para>code added to notify OC about the adding of new License key at run time</para></summary>
		public const short NEW_FEATURE_LICENSE = 30444;
		//CR 155086 - Algo Alerting

		/// <summary>
		/// To add/modify dealer alias id
		/// </summary>
		public const short UPDATE_DEALER_ALIASID_INFO = 30510;

		/// <summary>
		/// To download Dealer alias id from Server
		/// </summary>
		public const short DOWNLOAD_DEALER_ALIASID_INFO = 30511;

		/// <summary>
		/// To add/modify dealer CTCLID
		/// </summary>
		public const short UPDATE_DEALER_CTCLID_INFO = 30512;

		/// <summary>
		/// To download Dealer CTCLID from Server
		/// </summary>
		public const short DOWNLOAD_DEALER_CTCLID_INFO = 30513;
		/// <summary>
		/// To add/modify Dealer Party code mapping
		/// </summary>
		public const short UPDATE_DEALER_PART_CODE_INFO = 30514;
		/// <summary>
		/// To download Dealer to Part Code mapping
		/// </summary>
		public const short DOWNLOAD_DEALER_PART_CODE_INFO = 30515;

		/// <summary>
		/// To Add Error Code to Messages Mapping
		/// </summary>
		public const short ADD_ERROR_CODE_MASTER = 30516;

		/// <summary>
		/// To download Error Code to Message Description
		/// </summary>
		public const short DOWLOAD_ERROR_MASTER = 30517;

		/// <summary>
		/// For sending New Order Info
		/// </summary>
		public const short NEW_ORDER_INFO = 30518;

		/// <summary>
		/// For sending New SPD Order Info
		/// </summary>
		public const short NEW_SPD_ORDER_INFO = 30519;

		/// <summary>
		/// Update Currency Master - Live / Block / Delete
		/// </summary>
		public const short UPDATE_CURRENCY_MASTER = 30520;

		/// <summary>
		/// To Download the Currency Masters
		/// </summary>
		public const short DOWLOAD_CURRENCY_MASTER = 30521;

		/// <summary>
		/// To Add/Modify Dealer - Currency Mapping Info
		/// </summary>
		public const short UPDATE_CURRENCY_INFO = 30522;

		/// <summary>
		/// To Download Dealer - Currency Mapping Info
		/// </summary>
		public const short DOWNLOAD_CURRENCY_INFO = 30523;

		/// <summary>
		/// To indicate the start of download of Fetch Data
		/// </summary>
		public const short START_FETCH_DATA = 30544;

		/// <summary>
		/// To download record of Fetch Data
		/// </summary>
		public const short FETCH_DATA = 30545;

		/// <summary>
		/// To indicate the End of download of Fetch Data
		/// </summary>
		public const short END_FETCH_DATA = 30546;

		///<summary>To indicate the start of download of Super Dealer Master</summary>
		public const short START_SUPER_DEALER_MASTER = 30547;

		///<summary>Download of Super Dealer Master</summary>
		public const short DOWNLOAD_SUPER_DEALER_MASTER = 30548;

		///<summary>To indicate the end of download of Super Dealer Master</summary>
		public const short END_SUPER_DEALER_MASTER = 30549;

		/// <summary>
		/// To request for Super Dealer Master
		/// </summary>
		public const short SUPER_DEALER_MASTER_REQUEST = 30551;

		/// <summary>
		/// To request for Fetch Dealer
		/// </summary>
		public const short FETCH_DEALER_REQUEST = 30552;


		/*************** Added by outside process *****************/

		/// <summary><para>To indicate that this message is an Order Information</para></summary>
		public const short ORDER_INFO = 31000;

		/// <summary><para>To indicate the start of Security Download</para></summary>
		public const short START_SECURITY_DOWNLOAD = 31001;

		/// <summary><para>To indicate the End of Security Download</para></summary>
		public const short END_SECURITY_DOWNLOAD = 31002;

		/// <summary><para>To indicate the start of Participant Download</para></summary>
		public const short START_PARTICIPANT_DOWNLOAD = 31003;

		/// <summary><para>To indicate the End of Participant Download</para></summary>
		public const short END_PARTICIPANT_DOWNLOAD = 31004;

		/// <summary>
		/// To request for MSG Download
		/// </summary>
		public const short MSG_DOWNLOAD_REQUEST = 31005;

		/// <summary>
		/// To indicate the start of MSG Download
		/// </summary>
		public const short START_OF_MSG_DOWNLOAD = 31006;

		/// <summary>
		/// To indicate the End of MSG Download
		/// </summary>
		public const short END_OF_MSG_DOWNLOAD = 31007;

		/// <summary>
		/// To Download MSG Data
		/// </summary>
		public const short MSG_DOWNLOAD = 31008;

		/// <summary>
		/// To communicate the master download of Dealer Info
		/// </summary>
		public const short DEALER_INFO = 31009;

		/// <summary>
		/// To communicate the master download of Scrip Basket Info
		/// </summary>
		public const short SCRIP_BASKET_INFO = 31010;

		/// <summary>
		/// To communicate the master download of Surveillance Info
		/// </summary>
		public const short SURV_INFO = 31011;

		/// <summary>
		/// To indicate Partial Order Response
		/// </summary>
		public const short PARTIAL_ORDER_RESPONSE = 31012;

		/// <summary>
		/// To User Staus Report Data
		/// </summary>
		public const short BCAST_MBO_MBP_TOUCHLINE = 31013;

		/// <summary>
		/// To download Exposure Info
		/// </summary>
		public const short EXPOSURE_INFO = 31014;

		/// <summary>
		/// To download Settlement Data
		/// </summary>
		public const short SETTLEMENT_INFO = 31015;

		/// <summary>
		/// To Download client exposure Data
		/// </summary>
		public const short CLIENT_EXPOSURE_INFO = 31016;

		/// <summary>
		/// To Download Dealer Map Data
		/// </summary>
		public const short DEALER_MAP_INFO = 31017;

		/// <summary>
		/// To Add Dealer Map
		/// </summary>
		public const short ADD_DEALER_MAP = 31018;

		/// <summary>
		/// To Modify Dealer Map
		/// </summary>
		public const short UPDATE_DEALER_MAP = 31019;

		/// <summary>
		/// To Remove Dealer Map
		/// </summary>
		public const short REMOVE_DEALER_MAP = 31020;

		/// <summary>
		/// To Broadcast Only MBP
		/// </summary>
		public const short BCAST_ONLY_MBP = 31021;

		/// <summary>
		/// To indicate any Process has Started and its Load status
		/// </summary>
		public const short START_OF_PROCESS = 31022;

		/// <summary>
		/// To indicate that this message is an Spread Order Information
		/// </summary>
		public const short SPREAD_ORDER_INFO = 31023;

		/// <summary>
		/// To indicate that this message has Exchange Preference Information
		/// </summary>
		public const short EXPL_INFO = 31024;

		/// <summary>
		/// To indicate the start of User Privileges Download
		/// </summary>
		public const short START_OF_USER_PRIV_DOWNLOAD = 31025;

		/// <summary>
		/// To indicate the End of User Privileges Download
		/// </summary>
		public const short END_OF_USER_PRIV_DOWNLOAD = 31026;

		/// <summary>
		/// To download User Info
		/// </summary>
		public const short USER_PRIV_DATA = 31027;

		/// <summary>
		/// To Broadcast Multiple Touchline - 20 scrips at a time
		/// </summary>
		public const short BCAST_MULTIPLE_TOUCHLINE = 31028;

		/// <summary>
		/// To indicate the Start of Dealer to Client Download
		/// </summary>
		public const short START_OF_DEALER_TO_CLIENT_DOWNLOAD = 31029;

		/// <summary>
		/// To indicate the End of Dealer to Client Download
		/// </summary>
		public const short END_OF_DEALER_TO_CLIENT_DOWNLOAD = 31030;

		/// <summary>
		/// Download available alert info
		/// </summary>

		public const short ALERT_INFO_DOWNLOAD = 31031;

		/// <summary>
		/// alerts being added or modified
		/// </summary>

		public const short ALERT_INFO_ADD_UPDATE = 31032;

		/// <summary>
		/// To indicate the Start of Exposure Download
		/// </summary>
		public const short START_OF_EXPOSURE_DOWNLOAD = 31033;

		/// <summary>
		/// To indicate the End of Exposure Download
		/// </summary>
		public const short END_OF_EXPOSURE_DOWNLOAD = 31034;

		/// <summary>
		/// To indicate the start of Limit Download
		/// </summary>
		public const short START_OF_LIMIT_DOWNLOAD = 31035;

		/// <summary>
		/// To indicate the End of Limit Download
		/// </summary>
		public const short END_OF_LIMIT_DOWNLOAD = 31036;

		/// <summary>
		/// To Indicate New Broadcast Only shows 5 MBP on each side of the book for Touchline
		/// </summary>
		public const short BCAST_MBO_MBP_TOUCHLINE_NEW = 31037;

		/// <summary>
		/// To Indicate New Broadcast Only shows 5 MBP on each side of the book
		/// </summary>
		public const short BCAST_MBO_MBP_NEW = 31038;

		/// <summary>
		/// To Indicate Indicating Broadcast Only contains Industry Index Information and data
		/// </summary>
		public const short BCAST_INDEX_INFORMATION = 31039;

		/// <summary>
		/// To indicate as request packet sent to control process on Odd Lot Buy Sell 
		/// </summary>
		public const short GRAB_ODD_LOT_BUYSELL_REQUEST = 31040;

		/// <summary>
		/// To indicate as response packet sent to client on Odd Lot Buy Sell 
		/// </summary>
		public const short GRAB_ODD_LOT_BUYSELL_REPLY = 31041;

		/// <summary>
		/// To indicate as Odd Lot orders packet sent by client 
		/// </summary>
		public const short BEST_ODD_LOT_ORDERS_INFO = 31042;

		/// <summary>
		/// To indicate the News Headlines Message
		/// </summary>
		public const short NEWS_HEADLINES = 31043;

		/// <summary>
		/// To indicate as query from client for news data
		/// </summary>
		public const short QUERY_NEWS_DATA_REQUEST = 31044;

		/// <summary>
		/// to indicate as query for news data response
		/// </summary>
		public const short QUERY_NEWS_DATA_REPLY = 31045;

		/// <summary>
		/// To indicate the start of News category Download
		/// </summary>
		public const short NEWS_CATEGORY_START_OF_DOWNLOAD = 31046;

		/// <summary>
		/// To indicate the download of News category Master
		/// </summary>
		public const short NEWS_CATEGORY_DOWNLOAD = 31047;

		/// <summary>
		/// To indicate the End of News category Download
		/// </summary>
		public const short NEWS_CATEGORY_END_OF_DOWNLOAD = 31048;

		/// <summary>
		/// To indicate the request for News category Download
		/// </summary>
		public const short NEWS_CATEGORY_DOWNLOAD_REQUEST = 31049;

		/// <summary>
		/// To indicate the refresh request for Odd Lot orders packet sent by client 
		/// </summary>
		public const short ODD_LOT_REFRESH_REQUEST = 31050;

		/// <summary>
		/// To indicate the Broadcast close price
		/// </summary>
		public const short BCAST_SECURITY_CLOSE_PRICE = 31051;

		/// <summary>
		/// To request for Index Master
		/// </summary>
		public const short INDEXMASTER_REQUEST = 31052;

		/// <summary>
		/// To indicate the start of indexmaster download
		/// </summary>
		public const short START_OF_INDEXMASTER_DOWNLOAD = 31053;

		/// <summary>
		/// To transfer the indexmaster info
		/// </summary>
		public const short INDEXMASTER_INFO = 31054;

		/// <summary>
		/// To indicate the end of indexmaster download
		/// </summary>
		public const short END_OF_INDEXMASTER_DOWNLOAD = 31055;

		// SPANS INTEGRATION
		public const short LIMIT_DOWNLOAD_REQUEST = 31056;

		/// <summary>
		/// Follows 31056 in the 310xx sequence.
		/// </summary>
		public const short INDEX_INFO_REQUEST = 31057;

		/// <summary>
		/// To indicate the start of BSE Auction Scrip Master
		/// </summary>
		public const short BSE_AUCTION_SCRIPS_START_OF_DOWNLOAD = 31058;

		/// <summary>
		/// To download the Auction Scrip Master
		/// </summary>
		public const short BSE_AUCTION_SCRIPS_DOWNLOAD = 31059;

		/// <summary>
		/// To indicate the end of BSE Auction Scrip Master
		/// </summary>
		public const short BSE_AUCTION_SCRIPS_END_OF_DOWNLOAD = 31060;

		/// <summary>
		/// To indicate the start of institutional order download
		/// </summary>
		public const short INST_ORDERS_START_OF_DOWNLOAD = 31061;

		/// <summary>
		/// To download InstOrders info
		/// </summary>
		public const short INST_ORDERS_INFO = 31062;

		/// <summary>
		/// To indicate the end of Inst orders download
		/// </summary>
		public const short INST_ORDERS_END_OF_DOWNLOAD = 31063;

		/// <summary>
		/// To download Security Mapping
		/// </summary>
		public const short SECURITY_MAPPING_DOWNLOAD_REQUEST = 31064;

		/// <summary>
		/// To Add Security Mapping
		/// </summary>
		public const short ADD_SECURITY_MAPPING = 31065;

		/// <summary>
		/// To Modify Security Mapping
		/// </summary>
		public const short MODIFY_SECURITY_MAPPING = 31066;

		/// <summary>
		/// To Delete Security Mapping
		/// </summary>
		public const short DELETE_SECURITY_MAPPING = 31067;

		/// <summary>
		/// To indicate the Security Mapping Download starts
		/// </summary>
		public const short START_SECURITY_MAPPING = 31068;

		/// <summary>
		/// To indicate the Security Mapping Download ends
		/// </summary>
		public const short END_SECURITY_MAPPING = 31069;

		/// <summary>
		/// To indicate Security Mapping Info
		/// </summary>
		public const short SECURITY_MAPPING_INFO = 31070;

		///<summary>
		///To indicate Market Wide Limits Info
		///</summary>
		public const short MKTWIDELIMTIS_DATA = 31071;

		/// <summary>
		/// To Inidcate MKTWIDE alerts information
		/// </summary>
		public const short MKTWIDELIMTIS_ALERTS_DATA = 31072;

		/// <summary>
		/// To Indicate Broadcast only contains NSE Equity data
		/// </summary>
		public const short BCAST_NSE_EQUITY = 31073;

		/// <summary>
		/// To Indicate Broadcast only contains NSE Dervative Info
		/// </summary>
		public const short BCAST_NSE_DERIVATIVES = 31074;

		/// <summary>
		/// To Indicate Broadcast only contains BSE Equity Info
		/// </summary>
		public const short BCAST_BSE_EQUITY = 31075;

		/// <summary>
		/// To Indicate Broadcast only contains Industry Index Information and data (optimized version)
		/// </summary>
		public const short BCAST_INDEX_INFORMATION_OPTIMIZED = 31076;

		/// <summary>
		/// To Indicate the System event report for MIS Report generation
		/// </summary>
		public const short SYSTEM_EVENT_REPORT_INFO = 31077;

		/// <summary>
		/// To indicate the shutdown of process
		/// </summary>
		public const short SHUT_DOWN_OF_PROCESS = 31078;

		/// <summary>
		/// To indicate the client of rms violation
		/// </summary>
		public const short USER_RMS_VIOLATION_MSG = 31079;

		/// <summary>
		/// To Start OOB Cut - API response of all requests and confirmation of entered orders
		/// </summary>
		public const short START_OOB_REQUEST_INFO = 31080;

		/// <summary>
		/// To Stop OOB Cut - API response of all requests and confirmation of entered orders
		/// </summary>
		public const short STOP_OOB_REQUEST_INFO = 31081;

		/// <summary>
		/// To Start OOB Cut - Users pending orders API 
		/// </summary>
		public const short START_OOB_PENDING_ORDER_INFO = 31082;

		/// <summary>
		/// To Stop OOB Cut - Users pending orders API
		/// </summary>
		public const short STOP_OOB_PENDING_ORDER_INFO = 31083;

		/// <summary>
		/// To send OOB Cut - API response of all requests and confirmation of entered orders
		/// </summary>
		public const short OOB_REQUEST_INFO = 31084;

		/// <summary>
		/// To send OOB Cut - Users pending orders API
		/// </summary>
		public const short OOB_ORDER_INFO = 31085;

		/// <summary>
		/// To Broadcast Only contains the NSE and BSE scrips whose has Normal/ABN bands for Market Order Protection facility
		/// </summary>
		public const short BCAST_DPR_INFO = 31086;

		/// <summary>
		/// To disconnect a specific user
		/// </summary>
		public const short USER_DISCONNECTION_REQUEST = 31087;

		/// <summary>
		/// To download Market Status Info 
		/// </summary>
		public const short MARKET_STATUS_INFO = 31088;

		/// <summary>
		/// To indicate Start of RMS update to CP
		/// </summary>
		public const short START_OF_RMS_UPDATE = 31089;

		/// <summary>
		/// To update RMS information to CP
		/// </summary>
		public const short RMS_UPDATE_INFO = 31090;

		/// <summary>
		/// To indicate End of RMS update to CP
		/// </summary>
		public const short END_OF_RMS_UPDATE = 31091;

		/// <summary>
		/// To download User permissions for square off 
		/// </summary>
		public const short SQUARE_OFF_PRIV_STATUS_UPDATE = 31092;

		/// <summary>
		/// To download User permissions for Order cancellation 
		/// </summary>
		public const short CANCELLATION_PRIV_STATUS_UPDATE = 31093;

		/// <summary>
		/// To Broadcast Only contains MCX scrips
		/// </summary>
		public const short BCAST_MCX_FUTURES = 31094;

		/// <summary>
		/// To send CP download count to Monitoring Tool. 
		/// </summary>
		public const short DOWNLOAD_COUNTS = 31095;

		///<summary>
		/// To inform CP that after marking Order to exchange, Order Entry ACCEPT time should be updated. 
		/// </summary>
		public const short ORDER_ENTRY_TIMESTAMP = 31096;

		///<summary>
		/// To inform API(OOB), that After Market Order has been ACCEPTED. 
		/// </summary>
		public const short AMO_ACCEPTANCE = 31097;

		///<summary>
		/// To inform API(OOB), that After Market Order has been ACCEPTED. 
		/// </summary>
		public const short AMO_ORDER_INFO = 31098;

		///<summary>
		///Optimized message to send Surv Info 
		/// </summary>
		public const short SURV_INFO_OPTIMIZED = 31099;

		///<summary>
		///Optimized message to send Dealer to Client Mappings 
		/// </summary>
		public const short DEALER_TO_CLIENT_MAPPING_OPTIMIZED = 31100;

		///<summary>
		///Optimized message to send Current Surv Info 
		/// </summary>
		public const short SURV_INFO_CURRENT_OPTIMIZED = 31101;

		///<summary>
		///To indicate start of Optimized Surv Info download.
		/// </summary>
		public const short START_SURV_INFO_OPTIMIZED = 31102;

		///<summary>
		///To indicate end of Optimized Surv Info download.
		/// </summary>
		public const short END_SURV_INFO_OPTIMIZED = 31103;

		///<summary>
		///To indicate start of Optimized Current Surv Info download.
		/// </summary>
		public const short START_SURV_INFO_CURRENT_OPTIMIZED = 31104;

		///<summary>
		///To indicate end of Optimized Surv Info download.
		/// </summary>
		public const short END_SURV_INFO_CURRENT_OPTIMIZED = 31105;

		///<summary>
		///To indicate start of Deleted Surv Info download.
		/// </summary>
		public const short START_DELETED_SURV_INFO_DOWNLOAD = 31106;

		///<summary>
		///Optimized message to send Surv Info 
		/// </summary>
		public const short DELETED_SURV_INFO = 31107;

		///<summary>
		///To indicate end of Deleted Surv Info download.
		/// </summary>
		public const short END_DELETED_SURV_INFO_DOWNLOAD = 31108;

		///<summary>
		///To indicate start of Dealer Scrip Basket Info download.
		/// </summary>
		public const short START_OF_SCRIP_BASKET_DOWNLOAD = 31109;

		///<summary>
		///To indicate end of Dealer Scrip Basket Info download.
		/// </summary>
		public const short END_OF_SCRIP_BASKET_DOWNLOAD = 31110;

		/// <summary>
		/// To send to client - Download of User Permission for Broker(UCC ID) allocation
		/// </summary>
		public const short ALL_LIC_USER_BROKER_ID_ASSIGNED_DETAILS_DOWNLOAD = 31203;

		///<summary>
		///To indicate start of Deleted Dealer Info download.
		/// </summary>
		public const short START_DELETED_DEALER_INFO_DOWNLOAD = 31111;

		///<summary>
		///Optimized message to send Dealer Info 
		/// </summary>
		public const short DELETED_DEALER_INFO = 31112;

		///<summary>
		///To indicate end of Deleted Dealer Info download.
		/// </summary>
		public const short END_DELETED_DEALER_INFO_DOWNLOAD = 31113;

		/// <summary>
		/// To send to Control Process a request to download the margin details. To Control Process from client and Outside.
		/// </summary>
		public const short MARGIN_INFO_REQUEST = 31114;

		/// <summary>
		/// To indicate the start of margin download. From Control Process to client. End packet details is received from RMS using message type Limit_Download_Request.
		/// </summary>
		public const short START_MARGIN_INFO_DOWNLOAD = 31115;

		/// <summary>
		/// Margin representing order and SPAN packets downloaded to Control Process and Client. From RMS to Control Process at start-up and then to clients as and when asked.
		/// </summary>
		public const short MARGIN_INFO = 31116;

		///<summary>
		///To indicate the end of margin download.
		/// </summary>
		public const short END_MARGIN_INFO_DOWNLOAD = 31117;

		///<summary>
		///To indicate end of Deleted Interim Msgs download.
		/// </summary>
		public const short END_OF_INTERIM_MSG_DOWNLOAD = 31118;

		///<summary>
		///To indicate the api started. from api_iob to call manager thru OC
		/// </summary>
		public const short CNTD_CALL_START = 31119;

		///<summary>
		///To indicate end of process activity. from api_iob to call manager thru OC
		/// </summary>
		public const short CNTD_CALL_END = 31120;

		/// <summary><para>Participant msg for scrip Pin Check.</para>        /// <para>Sent from CP to RMS</para></summary>
		public const short SECURITY_PIN_INFO = 31123;

		/// <summary><para>Client's Log In still secured.</para>        /// <para>Sent from TWS to CP, CP to API_IOB</para></summary>
		public const short CLIENT_SECURE_LOGON_REQUEST = 31124;

		/// <summary><para>Log In Response for the Client's Log In Secured Request.</para>        /// <para>Sent from CP to TWS, API_IOB to CP.</para></summary>
		public const short CLIENT_SECURE_LOGON_RESPONSE = 31125;

		/// <summary><para>Start of Download of ODIN version control details to client.</para>        /// <para>Sent from Control Process to TWS</para></summary>
		public const short START_ODIN_VERSION_CONTROL_DOWNLOAD = 31206;
		/// <summary><para>Download of ODIN version control details to client.</para>        /// <para>Sent from Control Process to TWS</para></summary>
		public const short ODIN_VERSION_CONTROL_DOWNLOAD = 31207;
		/// <summary><para>End of Download of ODIN version control details to client.</para>        /// <para>Sent from Control Process to TWS</para></summary>
		public const short END_ODIN_VERSION_CONTROL_DOWNLOAD = 31208;

		/// <summary>
		/// Same value as MESSAGECODE_API_IOB_MODIFY_WATCH_LIMITS further down. Both names refer to
		/// one code on the wire.
		/// </summary>
		public const short MODIFY_WATCH_LIMITS = 31209;
		/// <summary>
		/// Same value as MESSAGECODE_API_IOB_MODIFY_DPRPERCENT.
		/// </summary>
		public const short MODIFY_DPR_LIMITS = 31210;
		/// <summary>
		/// Follows 31210. It has no second name in this class.
		/// </summary>
		public const short MODIFY_INDEX_CKT_LIMITS = 31211;

		/// <summary><para>Dynamically Modify the type of packing order. For Option Chain</para>        /// <para> Sent from Control Process</para></summary>
		public const short DYNAMIC_TYPE_OF_PACKING_CHANGE = 31250;

		/// <summary>
		/// A 312xx code kept with the outside-process block.
		/// </summary>
		public const short AUCTION_SCRIPS_DOWNLOAD = 31253;

		/// <summary>
		/// A 303xx code placed in the 31xxx block.
		/// </summary>
		public const short CLIENT_NETNET_LOGON_REQUEST = 30301;


		/************** Added by Control Process *******************/

		/// <summary>
		/// To download trade ticker details
		/// </summary>
		public const short BCAST_TRADE_TICKER = 32001;

		/// <summary>
		/// To download NSE EQUITY Live Touchline data
		/// </summary>
		public const short NSE_EQUITY_TOUCHLINE = 32500;

		/// <summary>
		/// To download NSE DERIVATIVES Live Touchline data
		/// </summary>
		public const short NSE_DERV_TOUCHLINE = 32501;

		/// <summary>
		/// To download BSE EQUITY Live Touchline data
		/// </summary>
		public const short BSE_EQUITY_TOUCHLINE = 32502;

		/// <summary>
		/// To download MCX FUTURES Live Touchline data
		/// </summary>
		public const short MCX_FUTURES_TOUCHLINE = 32503;

		/// <summary>
		/// To download NSE EQUITY live data
		/// </summary>
		public const short NSE_EQUITY_BROADCAST = 32504;

		/// <summary>
		/// To download NSE DERIVATIVES live data
		/// </summary>
		public const short NSE_DERV_BROADCAST = 32505;

		/// <summary>
		/// To download BSE EQUITY live data
		/// </summary>
		public const short BSE_EQUITY_BROADCAST = 32506;

		/// <summary>
		/// To download MCX FUTURES LIVE data
		/// </summary>
		public const short MCX_FUTURES_BROADCAST = 32507;

		/// <summary>
		/// To download the optimized market indices live data
		/// </summary>
		public const short OPTIMIZED_BCAST_INDICES = 32508;

		/// <summary>
		/// To download the optimized broadcast messages
		/// </summary>
		public const short OPTIMIZED_BCAST_MSG_STRING = 32509;

		/// <summary>
		/// To download Optimized market indices, trade ticker, day open, close and high, low live data
		/// </summary>
		public const short OPTIMIZED_MARKET_STATISTICS_REPORT = 32510;

		/// <summary>
		/// To download the Optimized Round Robin live data
		/// </summary>
		public const short OPTIMIZED_BCAST_MW_ROUND_ROBIN = 32511;

		/// <summary>
		/// To download the optimized MBO MBP for any broadcast only user upto 20 levels on both side
		/// </summary>
		public const short OPTIMIZED_BCAST_MBO_MBP = 32512;

		/// <summary>
		/// To download the optimized MINI TOUCHLINE live data to display in the TWS for observation
		/// </summary>
		public const short MINI_TOUCHLINE = 32515;

		/// <summary>
		/// To download MINI TOUCHLINE live stp bit data to display in the STP bit.
		/// </summary>
		public const short MINI_TOUCHLINE_PLAIN = 32516;

		/// <summary>
		/// To download NSE EQUITY Live Touchline data to run in the STP bit.
		/// </summary>
		public const short STPBIT_NSE_EQUITY_TOUCHLINE = 32520;

		/// <summary>
		/// To download NSE DERIVATIVES Live Touchline data to run in the STP bit.
		/// </summary>
		public const short STPBIT_NSE_DERV_TOUCHLINE = 32521;

		/// <summary>
		/// To download BSE EQUITY Live Touchline data to run in the STP bit.
		/// </summary>
		public const short STPBIT_BSE_EQUITY_TOUCHLINE = 32522;

		/// <summary>
		/// To download MCX FUTURES Live Touchline data to run in the STP bit.
		/// </summary>
		public const short STPBIT_MCX_FUTURES_TOUCHLINE = 32523;

		/// <summary>
		/// To download NSE EQUITY live data to run in the STP bit.
		/// </summary>
		public const short STPBIT_NSE_EQUITY_BROADCAST = 32524;

		/// <summary>
		/// To download NSE DERIVATIVES live data to run in the STP bit.
		/// </summary>
		public const short STPBIT_NSE_DERV_BROADCAST = 32525;

		/// <summary>
		/// To download BSE EQUITY live data to run in the STP bit.
		/// </summary>
		public const short STPBIT_BSE_EQUITY_BROADCAST = 32526;

		/// <summary>
		/// To download MCX FUTURES LIVE data to run in the STP bit.
		/// </summary>
		public const short STPBIT_MCX_FUTURES_BROADCAST = 32527;

		/// <summary>
		/// To download the optimized MINI TOUCHLINE live data to run in the STP bit.
		/// </summary>
		public const short STPBIT_MINI_TOUCHLINE = 32528;

		/// <summary>
		/// A control-process code that sits after the STP bit touchline run.
		/// </summary>
		public const short TRADE_EXEC_RANGE = 32534;

		/// <summary>
		/// The mini touchline subscription codes 30330 to 30333 follow the order of the touchline
		/// requests 30020 to 30025: add single, remove single, add multiple, remove multiple.
		/// </summary>
		public const short ADD_MINI_TOUCHLINE_REQUEST = 30330;
		/// <summary>
		/// Remove single mini touchline.
		/// </summary>
		public const short REMOVE_MINI_TOUCHLINE_REQUEST = 30331;
		/// <summary>
		/// Add multiple mini touchlines.
		/// </summary>
		public const short ADD_MULTIPLE_MINI_TOUCHLINE_REQUEST = 30332;
		/// <summary>
		/// Remove multiple mini touchlines.
		/// </summary>
		public const short REMOVE_MULTIPLE_MINI_TOUCHLINE_REQUEST = 30333;

		/******************** Constants related to ApiIob *********************/

		/// <summary><para>Ask TWS to kill all API applications</para></summary>
		public const short KEEP_ALIVE_MESSAGE = -10001;

		/// <summary>
		/// The exchange-style codes below are in the 2000 to 9999 range. They sit apart from the
		/// 30000+ management codes, so the two groups do not collide.
		/// </summary>
		public const short SP_BOARD_LOT_IN = 2100;
		/// <summary>
		/// The out code is the in code plus 1.
		/// </summary>
		public const short SP_BOARD_LOT_OUT = 2101;

		/// <summary>
		/// Confirmation codes here are not derived from the in/out codes and must be taken as
		/// listed.
		/// </summary>
		public const short SP_ORDER_CONFIRMATION = 2124;
		/// <summary>
		/// Order error for the SP codes.
		/// </summary>
		public const short SP_ORDER_ERROR = 2154;
		/// <summary>
		/// Cancel confirmation for the SP codes.
		/// </summary>
		public const short SP_ORDER_CXL_CONFIRM = 2130;

		/// <summary>
		/// The cancel in/out pair follows the same plus 1 pattern.
		/// </summary>
		public const short SP_ORDER_CAN_IN = 2106;
		/// <summary>
		/// Out code for cancel.
		/// </summary>
		public const short SP_ORDER_CAN_OUT = 2107;
		/// <summary>
		/// Cancel confirmation.
		/// </summary>
		public const short SP_ORDER_CAN_CONFIRM = 2132;
		/// <summary>
		/// Cancel reject. It is lower than the confirm code, so these codes are not ordered by
		/// outcome.
		/// </summary>
		public const short SP_ORDER_CAN_REJECT = 2127;

		/// <summary>
		/// The modify in/out pair follows the same plus 1 pattern.
		/// </summary>
		public const short SP_ORDER_MOD_IN = 2118;
		/// <summary>
		/// Out code for modify.
		/// </summary>
		public const short SP_ORDER_MOD_OUT = 2119;
		/// <summary>
		/// Modify confirmation.
		/// </summary>
		public const short SP_ORDER_MOD_CONFIRM = 2136;
		/// <summary>
		/// Modify reject.
		/// </summary>
		public const short SP_ORDER_MOD_REJECT = 2133;

		/// <summary>
		/// Batch cancel, listed with the SP codes. BATCH_ORDER_CANCEL (9002) is a separate value.
		/// </summary>
		public const short SP_BATCH_ORDER_CANCEL = 9004;

		/// <summary>
		/// Each response is its request plus 1: 2000 to 2001 and 2040 to 2041.
		/// </summary>
		public const short ORDER_ENTRY_REQUEST = 2000;
		/// <summary>
		/// Answered by 2041.
		/// </summary>
		public const short ORDER_MODIFY_REQUEST = 2040;

		/// <summary>
		/// Answered by 2071.
		/// </summary>
		public const short ORDER_CANCEL_REQUEST = 2070;
		/// <summary>
		/// Shares its range with HEART_BEAT (3001) and MBO_MBP (3004).
		/// </summary>
		public const short ORDER_CANCEL_XMITTED_REQUEST = 3000;

		/// <summary>
		/// The response to 2000.
		/// </summary>
		public const short ORDER_ENTRY_RESPONSE = 2001;
		/// <summary>
		/// The response to 2040.
		/// </summary>
		public const short ORDER_MODIFICATION_RESPONSE = 2041;

		/// <summary>
		/// The response to 2070.
		/// </summary>
		public const short ORDER_CANCEL_RESPONSE = 2071;

		/// <summary>
		/// Confirmations 2073 to 2075 are consecutive for entry, modify and cancel.
		/// </summary>
		public const short ORDER_CONFIRMATION = 2073;
		/// <summary>
		/// Modify confirmation.
		/// </summary>
		public const short ORDER_MODIFICATION_CONFIRMATION = 2074;
		/// <summary>
		/// Cancel confirmation.
		/// </summary>
		public const short ORDER_CANCELLED = 2075;

		/// <summary>
		/// A freeze code, kept separate from the confirmation codes.
		/// </summary>
		public const short ORDER_FREEZE = 2170;

		/// <summary>
		/// The error code for entry.
		/// </summary>
		public const short ORDER_ERROR = 2231;

		/// <summary>
		/// The error codes are request plus 2: 2040 + 2 = 2042.
		/// </summary>
		public const short ORDER_MODIFICATION_ERROR = 2042;
		/// <summary>
		/// Request plus 2: 2070 + 2 = 2072.
		/// </summary>
		public const short ORDER_CANCEL_ERROR = 2072;

		/// <summary>
		/// Market order price confirmation.
		/// </summary>
		public const short MKT_ORDER_PRICE_CONFIRMATION = 2012;

		/// <summary>
		/// The logoff request and its response are not adjacent values.
		/// </summary>
		public const short LOGOFF_REQUEST = 1008;

		/// <summary>
		/// Response to 1008.
		/// </summary>
		public const short LOGOFF_RESPONSE = 2321;

		/// <summary>
		/// Trade confirmation.
		/// </summary>
		public const short TRADE_CONFIRMATION = 2222;
		/// <summary>
		/// Trade modify confirmation.
		/// </summary>
		public const short TRADE_MODIFY_CONFIRM = 2287;
		/// <summary>
		/// Trade cancel confirmation.
		/// </summary>
		public const short TRADE_CANCEL_CONFIRM = 2282;

		/// <summary>
		/// Trade error.
		/// </summary>
		public const short TRADE_ERROR = 2223;
		/// <summary>
		/// A string message code.
		/// </summary>
		public const short MESSAGE_STRING = 5295;
		/// <summary>
		/// Stop-loss triggered.
		/// </summary>
		public const short SL_ORDER_TRIGGERED = 2212;

		/// <summary>
		/// Bracket requests are multiples of 10 from 3100, and each response is its request plus 1.
		/// </summary>
		public const short BRACKET_ORDER_REQUEST = 3100;
		/// <summary>
		/// Response to 3100.
		/// </summary>
		public const short BRACKET_ORDER_RESPONSE = 3101;
		/// <summary>
		/// Bracket modify request.
		/// </summary>
		public const short BRACKET_MODIFY_REQUEST = 3110;
		/// <summary>
		/// Response to 3110.
		/// </summary>
		public const short BRACKET_MODIFY_RESPONSE = 3111;
		/// <summary>
		/// Bracket exit request.
		/// </summary>
		public const short BRACKET_EXIT_REQUEST = 3120;
		/// <summary>
		/// Response to 3120.
		/// </summary>
		public const short BRACKET_EXIT_RESPONSE = 3121;

		/// <summary>
		/// Bracket info codes start at 3200.
		/// </summary>
		public const short BRACKET_ORDER_INFO = 3200;
		/// <summary>
		/// Follows 3200.
		/// </summary>
		public const short BRACKET_SURVFAILED_INFO = 3201;

		/// <summary>
		/// The EX_PL codes 4000 to 4023 are listed as given, not derived from each other.
		/// </summary>
		public const short EX_PL_ENTRY_IN = 4000;
		/// <summary>
		/// EX_PL error out.
		/// </summary>
		public const short EX_PL_ERROR_OUT = 4000;
		/// <summary>
		/// EX_PL entry out.
		/// </summary>
		public const short EX_PL_ENTRY_OUT = 4001;
		/// <summary>
		/// EX_PL confirmation.
		/// </summary>
		public const short EX_PL_CONFIRMATION = 4002;
		/// <summary>
		/// EX_PL modify in.
		/// </summary>
		public const short EX_PL_MOIN = 4005;
		/// <summary>
		/// EX_PL modify confirmation.
		/// </summary>
		public const short EX_PL_MOCONFIRMATION = 4007;
		/// <summary>
		/// EX_PL cancel in.
		/// </summary>
		public const short EX_PL_CXL_IN = 4008;
		/// <summary>
		/// EX_PL cancel out.
		/// </summary>
		public const short EX_PL_CXL_OUT = 4009;
		/// <summary>
		/// EX_PL cancel confirmation.
		/// </summary>
		public const short EX_PL_CXL_CONFIRMATION = 4010;
		/// <summary>
		/// The rejections are 4021 to 4023, in entry, modify, cancel order.
		/// </summary>
		public const short EX_PL_ENTRY_REJECTION = 4021;
		/// <summary>
		/// Modification rejection.
		/// </summary>
		public const short EX_PL_MODIFICATION_REJECTION = 4022;
		/// <summary>
		/// Cancel rejection.
		/// </summary>
		public const short EX_PL_CANCEL_REJECTION = 4023;

		/// <summary>
		/// API IOB codes run in the 250xx range. Each response is its request plus 1.
		/// </summary>
		public const short API_IOB_ORDER_GRAB_REQUEST = 25015;
		/// <summary>
		/// Response to 25015.
		/// </summary>
		public const short API_IOB_ORDER_GRAB_RESPONSE = 25016;
		/// <summary>
		/// Grab reject.
		/// </summary>
		public const short API_IOB_ORDER_GRAB_REJECT = 25017;
		/// <summary>
		/// Request and response are one apart.
		/// </summary>
		public const short API_IOB_ORDER_MODIFY_ACCEPT_REQUEST = 25018;
		/// <summary>
		/// Response to 25018.
		/// </summary>
		public const short API_IOB_ORDER_MODIFY_ACCEPT_RESPONSE = 25019;
		/// <summary>
		/// Modify reject request.
		/// </summary>
		public const short API_IOB_ORDER_MODIFY_REJECT_REQUEST = 25020;
		/// <summary>
		/// Response to 25020.
		/// </summary>
		public const short API_IOB_ORDER_MODIFY_REJECT_RESPONSE = 25021;
		/// <summary>
		/// Cancel accept request.
		/// </summary>
		public const short API_IOB_ORDER_CANCEL_ACCEPT_REQUEST = 25022;
		/// <summary>
		/// Response to 25022.
		/// </summary>
		public const short API_IOB_ORDER_CANCEL_ACCEPT_RESPONSE = 25023;
		/// <summary>
		/// Cancel reject request.
		/// </summary>
		public const short API_IOB_ORDER_CANCEL_REJECT_REQUEST = 25024;
		/// <summary>
		/// Response to 25024.
		/// </summary>
		public const short API_IOB_ORDER_CANCEL_REJECT_RESPONSE = 25025;
		/// <summary>
		/// Done for day request.
		/// </summary>
		public const short API_IOB_ORDER_DONE_FOR_DAY_REQUEST = 25026;
		/// <summary>
		/// Response to 25026.
		/// </summary>
		public const short API_IOB_ORDER_DONE_FOR_DAY_RESPONSE = 25027;
		/// <summary>
		/// Unsolicited responses 25028 to 25031 have no request code.
		/// </summary>
		public const short API_IOB_ORDER_UNSOLICIATED_CANCEL_RESPONSE = 25028;
		/// <summary>
		/// Unsolicited modify response.
		/// </summary>
		public const short API_IOB_ORDER_UNSOLICIATED_MODIFY_RESPONSE = 25029;
		/// <summary>
		/// Unsolicited reactivate response.
		/// </summary>
		public const short API_IOB_ORDER_UNSOLICIATED_REACTIVATE_RESPONSE = 25030;
		/// <summary>
		/// Mark uncomplete response.
		/// </summary>
		public const short API_IOB_ORDER_MARK_UNCOMPLETE_RESPONSE = 25031;
		/// <summary>
		/// Falls outside the 250xx range, next to the batch cancel codes.
		/// </summary>
		public const short API_IOB_ORDER_DUMMY_TRADE_RESPONSE = 9999;
		/// <summary>
		/// A separate value from SP_BATCH_ORDER_CANCEL (9004).
		/// </summary>
		public const short BATCH_ORDER_CANCEL = 9002;

		/// <summary>
		/// Modify grab response.
		/// </summary>
		public const short API_IOB_ORDER_MODIFY_GRAB_RESPONSE = 25039;
		/// <summary>
		/// Modify grab reject.
		/// </summary>
		public const short API_IOB_ORDER_MODIFY_GRAB_REJECT = 25040;

		/// <summary>
		/// Modify response for all orders.
		/// </summary>
		public const short API_IOB_ORDER_MODIFY_RESPONSE_ALL = 25041;
		/// <summary>
		/// Grab reject for all orders.
		/// </summary>
		public const short API_IOB_ORDER_GRAB_REJECT_ALL = 25042;

		/// <summary>
		/// Request and response are one apart.
		/// </summary>
		public const short API_IOB_ORDER_GRAB_REJECT_REQUEST = 25043;
		/// <summary>
		/// Response to 25043.
		/// </summary>
		public const short API_IOB_ORDER_GRAB_REJECT_RESPONSE = 25044;


		/******************** Constants related to Odin Diet ***********************/

		public const short API_DISPATCHER_ORDER_ENTRY_ACCEPT_RESPONSE = 25035;
		/// <summary>
		/// Dispatcher accept and reject responses are two apart.
		/// </summary>
		public const short API_DISPATCHER_ORDER_ENTRY_REJECT_RESPONSE = 25037;
		/// <summary>
		/// Route accept response.
		/// </summary>
		public const short API_IOB_ORDER_ROUTE_ACCEPT_RESPONSE = 25063;
		/// <summary>
		/// Entry response in the 250xx range.
		/// </summary>
		public const short API_IOB_ORDER_ENTRY_RESPONSE = 25010;
		/// <summary>
		/// Dispatcher entry responses.
		/// </summary>
		public const short API_DISPATCHER_ORDER_ENTRY_RESPONSES = 25033;

		//Added For 6 Types Of order
		public const short API_IOB_ORDER_SALES_TRADER_ENTRY_RESPONSE = 25071;
		/// <summary>
		/// Sales trader codes 25071 to 25073 are consecutive.
		/// </summary>
		public const short API_IOB_ORDER_SALES_TRADER_ASSIGN_REJECT = 25072;
		/// <summary>
		/// Sales trader trade confirmation.
		/// </summary>
		public const short API_IOB_ORDER_SALES_TRADER_TRADE_CONFIRM = 25073;

		/// <summary>
		/// These OMS dealer codes reuse 1 to 5. They only make sense where an OMS dealer message is
		/// already known, because the same numbers appear in LogWriter_MsgType.
		/// </summary>
		public const short MESSAGECODE_OMS_ADD_DEALER = 1;
		/// <summary>
		/// Update dealer.
		/// </summary>
		public const short MESSAGECODE_OMS_UPDATE_DEALER = 2;
		/// <summary>
		/// Remove dealer.
		/// </summary>
		public const short MESSAGECODE_OMS_REMOVE_DEALER = 3;
		/// <summary>
		/// Suspend dealer.
		/// </summary>
		public const short MESSAGECODE_OMS_SUSPEND_DEALER = 4;
		/// <summary>
		/// Activate dealer.
		/// </summary>
		public const short MESSAGECODE_OMS_ACTIVATE_DEALER = 5;

		//Telephone Limits
		public const short MESSAGECODE_API_IOB_MODIFY_WATCH_LIMITS = 31209;
		/// <summary>
		/// Same value as MODIFY_DPR_LIMITS.
		/// </summary>
		public const short MESSAGECODE_API_IOB_MODIFY_DPRPERCENT = 31210;

		//CR 110585 OutsideProcess- optimized message for IOB-OMS
		public const short MESSAGECODE_OMS_API_IOB_DK_MESSAGE_REQUEST = 24000;


		/// <summary>
		/// Manual fill request.
		/// </summary>
		public const short API_IOB_MANUAL_FILL_REQUEST = 25081;
		public const short API_IOB_MANUAL_FILL_RESPONSE = 25082;
		/// <summary>
		/// Manual fill cancel request.
		/// </summary>
		public const short API_IOB_MANUAL_FILL_CANCEL_REQUEST = 25083;

		/// <summary>
		/// JCS error message.
		/// </summary>
		public const short JCS_ERR_MSG = 10004;





		/************************** Control Process ************************************/

		public const short USER_WISE_LOGON_RESPONSE = 12301;
		/// <summary>
		/// User-wise logon and logoff responses are 12301 and 12321, 20 apart. This matches the gap
		/// between LOGON_RESPONSE (2301) and LOGOFF_RESPONSE (2321).
		/// </summary>
		public const short USER_WISE_LOGOFF_RESPONSE = 12321;

		/// <summary>
		/// Same low digits as USER_WISE_LOGON_RESPONSE, minus 10000.
		/// </summary>
		public const short LOGON_RESPONSE = 2301;


		/************************** MsgServer Constants ************************************/

		/// <summary>
		/// To Download the Heart Beat Message from Control Process to Clients
		/// </summary>
		public const short BCAST_HEART_BEAT = 6541;

		/// <summary>
		/// To Download the Market Open Message
		/// </summary>
		public const short BCAST_MARKET_OPEN = 6511;

		/// <summary>
		/// To Download the Market Close Message
		/// </summary>
		public const short BCAST_MARKET_CLOSE = 6521;

		/// <summary>
		/// To Download the Pre Open ended Message
		/// </summary>
		public const short BCAST_PRE_OPEN_ENDED = 6571;

		/// <summary>
		/// To download Pre or Post Day Message
		/// </summary>
		public const short BCAST_PRE_POST_DAY_MESSAGE = 6531;

		/// <summary>
		///To download Pre or Post Close Message
		/// </summary>
		public const short BCAST_POST_CLOSE = 6522;

		/// <summary>
		/// To download data in the format MBO or MBP
		/// </summary>
		public const short BCAST_MBO_MBP = 7200;

		/// <summary>
		/// To download the Trade Information 
		/// </summary>
		public const short BCAST_TRADE_MESSAGE = 7202;

		/// <summary>
		/// To download the Updated Security Information
		/// </summary>
		public const short BCAST_UPDATESEC_INFO = 7305;

		/// <summary>
		/// To download the Updated Participant Information
		/// </summary>
		public const short BCAST_UPDATEPART_INFO = 7306;

		/// <summary>
		/// To download the Exchange messages in String format
		/// </summary>
		public const short BCAST_MSG_STRING = 6501;

		/// <summary>
		/// To download the Opening price of the securities
		/// </summary>
		public const short BCAST_SECURITY_OPEN_PRICE = 6013;

		/// <summary>
		/// To download the Industry Index Information
		/// </summary>
		public const short BCAST_INDUSTRY_INDEX = 7203;

		///<summary>To download to the call auction status.</summary>
		public const short BCAST_AUCTION_STATUS_CHANGE = 6581;

		///<summary>To download to the call auction inquiry sent by exchange.</summary>
		public const short BCAST_AUCTION_INQUIRY = 6582;

		///<summary>To indicate trading session for the symbol series.</summary>
		public const short BCAST_SECURITY_STATUS_CHG = 7320;

		///<summary>To indicate status of pre-opening session.</summary>
		public const short BCAST_SECURITY_STATUS_CHG_PREOPEN = 7210;

		///<summary>To indicate turnover-limit exceeded for the day. Sent by exchange once/twice/thrice.</summary>
		public const short BCAST_TURNOVER_EXCEEDED = 9010;

		/// <summary>
		/// Follows BCAST_TURNOVER_EXCEEDED (9010).
		/// </summary>
		public const short BCAST_BROKER_REACTIVATED = 9011;

		///<summary>
		///To download MW round robin
		///</summary>
		public const short BCAST_MW_ROUND_ROBIN = 7201;

		/// <summary>
		/// To download the exchange dependent Day Open, High, Low, Close and Trade Ticker Information. Exchange dependant broadcast is sent out taking into consideration the user's profile.  This message is applicable in BSE, BOLT and HKEX.
		/// </summary>
		public const short BCAST_SYSTEM_INFORMATION_OUT = 7206;

		/// <summary>
		/// To download market wide max 3 indices Information. Exchange dependant broadcast is sent out taking into consideration the user's profile.This message is applicable in BSE, BOLT and HKEX.
		/// </summary>
		public const short BCAST_INDICES = 7207;


		/// <summary>
		/// To download the multiple/exchange independent MBp for touchline
		/// </summary>
		public const short MULTIPLE_BCAST_ONLY_MBP = 7208;

		/// <summary>
		/// To download the market statistics report
		/// </summary>
		public const short SPD_MARKET_STATISTICS_REPORT = 1862;

		/// <summary>
		/// To Broadcast Global Index Information
		/// </summary>
		public const short GLOBAL_INDICES = 7732;

		/// <summary>
		/// Length of indexName in Global Index Information structure
		/// </summary>
		public const short GLOBAL_INDEX_NAME_LEN = 50;

		/// <summary>
		/// Length of Global Symbol in Global indices structure
		/// </summary>
		public const short GLOBAL_SYMBOL_LEN = 16;

		/// <summary>
		/// Broadcast of Global Contacts info
		/// </summary>
		public const short GLOBAL_CONTACTS = 7733;

		/// <summary>
		/// To Broadcast Global Security Info
		/// </summary>
		public const short UPDATE_GLOBAL_SECURITY_INFO = 7309;

		/// <summary>
		/// This is a field length, not a message code. It matches GLOBAL_INDEX_NAME_LEN (50).
		/// </summary>
		public const short GLOBAL_SCRIP_NAME_LEN = 50;

		/// <summary>
		/// To download Heart Beat message for no delta feed
		/// </summary>
		public const short HEART_BEAT = 3001;

		/// <summary>
		/// To download MBO/MBP data in NSE for derivatives
		/// </summary>
		public const short MBO_MBP = 3004;

		/// <summary>
		/// Instrument master mpdification broadcast
		/// </summary>
		public const short BCAST_INST_MSTR_CHG = 7324;

		// Global Option Chain
		public const short BCAST_SPD_MBP_DELTA = 7211;
		/// <summary>
		/// Open interest broadcast. Its records are limited by MAX_OPEN_INTEREST_RECORDS.
		/// </summary>
		public const short UNDERLYING_OPEN_INTEREST = 7130;

		/// <summary>
		/// Max records of Open Interest Structure
		/// </summary>
		public const short MAX_OPEN_INTEREST_RECORDS = 77;

		/// <summary>
		/// To download Most Active Securities by Volume/Value 
		/// </summary>
		public const short BCAST_MOST_ACTIVE_VOLUME_VALUE_CONTRACTS_INFO = 7215;

		/// <summary>
		/// To download Top Gainers and Losers
		/// </summary>
		public const short BCAST_TOP_GAINERS_LOSERS_CONTRACTS_INFO = 7216;

		/// <summary>
		/// Payment gateway and fund allocation codes are 13000 to 13002.
		/// </summary>
		public const short PAYMENT_GATEWAY_DEPOSIT = 13000;
		/// <summary>
		/// Request and response are one apart.
		/// </summary>
		public const short RMSFUND_ALLOCATION_REQUEST = 13001;
		/// <summary>
		/// Response to 13001.
		/// </summary>
		public const short RMSFUND_ALLOCATION_RESPONSE = 13002;
		/// <summary>
		/// This is a buffer length, not a message code, in the same numeric space.
		/// </summary>
		public const short RMSFUND_ALLOCATION_ERRMSG_LEN = 256;
		/// <summary>
		/// This is a field length, not a message code.
		/// </summary>
		public const short RMS_N0_LEN = 25;

		///<summary>
		///For Identifying the type of Message
		///</summary>
		public const short MESSAGECODE_NEWS_BCAST_TPIL = 30401;
		/// <summary>
		/// News broadcast codes are consecutive from 30401.
		/// </summary>
		public const short MESSAGECODE_NEWS_BCAST_DJ = 30402;
		//CR 110585 NEWS Category Message code
		public const short MESSAGECODE_NEWS_BCAST_StoryURL_Update = 30421;
		//CR 110585 NEWS Category Message code to client
		public const short MESSAGECODE_ADD_NEWS_SUBSCRIPTION = 30415;


		/// <summary>
		/// Call auction market open.
		/// </summary>
		public const short BCAST_CALL_AUCTION_MARKET_OPEN = 4125;
		/// <summary>
		/// Call auction market close.
		/// </summary>
		public const short BCAST_CALL_AUCTION_MARKET_CLOSE = 4150;

		/// <summary>
		/// To download the client successful disconnection event information
		/// </summary>
		public const short BCAST_CLI_SUCCESSFUL_DISCONNECT_EVENT_NOTIFY = 5015;

		/// <summary>
		/// To download the client successful connection event information
		/// </summary>
		public const short BCAST_CLI_SUCCESSFUL_CONNECT_EVENT_NOTIFY = 5013;

		/// <summary>
		/// To download the client successful disconnection event information in newsbcast
		/// </summary>
		public const short NEWSBCAST_CLI_SUCCESSFUL_DISCONNECT_EVENT_NOTIFY = 6015;

		/// <summary>
		/// To download the client successful connection event information in newsbcast
		/// </summary>
		public const short NEWSBCAST_CLI_SUCCESSFUL_CONNECT_EVENT_NOTIFY = 6013;

		/// <summary><para>Management Message for requesting login to Odin free of cost till 22-February-2013. API IOB Client will login to IOGI UI Process through NETNET Process.</para></summary>
		public const short API_NETNET_LOG_REQUEST = -101;

		/// <summary><para>Response for Management Message for requesting login to Odin free of cost till 22-February-2013. API IOB Client will login to IOGI UI Process through NETNET Process.</para></summary>
		public const short API_NETNET_LOG_RESPONSE = -102;

		/// <summary>
		/// Field seperator used for line by line log
		/// </summary>
		public const string FIELD_SEPERATOR = " ";

		/// <summary>
		/// Field seperator used for deatils in as single line
		/// </summary>
		public const string FIELD_SEPERATOR_LINE = "|";

		/// <summary>
		/// Seperator used for seperating field name and value
		/// </summary>
		public const string FIELD_VALUE_SEPERATOR = ":";

		/// <summary>
		/// Seperator used for surroundering nested field names
		/// </summary>
		public const string NESTED_FIELD_SEPERATOR = ".";

		/// <summary>
		/// Opening nested field separator.
		/// </summary>
		public const string NESTED_FIELD_SEPERATOR_OPEN = "[";

		/// <summary>
		/// Closing nested field separator.
		/// </summary>
		public const string NESTED_FIELD_SEPERATOR_CLOSE = "] ";

		/// <summary>
		/// File name of the file in which to dump All Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA = "OC_ALL_";
		/// <summary>
		/// File name of the file in which to dump All NetNetRequest Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_NETNET_REQUEST = "ALL_NetNetRequest_";
		/// <summary>
		/// File name of the file in which to dump All NetNetResponse Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_NETNET_RESPONSE = "ALL_NetNetResponse_";
		/// <summary>
		/// File name of the file in which to dump All OMSRequest Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_OMS_REQUEST = "ALL_OMSRequest_";
		/// <summary>
		/// File name of the file in which to dump All OMSResponse Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_OMS_RESPONSE = "ALL_OMSResponse_";
		/// <summary>
		/// File name of the file in which to dump All BCASTRequest Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_BCAST_REQUEST = "ALL_BCastRequest_";
		/// <summary>
		/// File name of the file in which to dump All BCASTResponse Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_BCAST_RESPONSE = "ALL_BCastResponse_";
		/// <summary>
		/// File name extension for logging IOBOMS messages triggered at particular location
		/// </summary>
		public const string LOG_FILE_NAME_OMS_ALLMSGCODES = "ALL_MsgCodes_";
		/// <summary>
		/// File name extension for logging IOBOMS messages triggered at particular location
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_CLIENTCHANNELDATA = "ALL_ClientChannelData_";
		/// <summary>
		/// File name extension for logging OutsideProcess messages triggered for NetNet events like (LOGON,.....)
		/// </summary>
		public const string LOG_FILE_NAME_ALLDATA_NETNET_REST_MSG = "ALL_NetNet_Rest_Msg";

		/// <summary>
		/// File name of the file in which to dump All NetNetRequest Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_NETNET_REQUEST = "NETNET_REQUEST_";
		/// <summary>
		/// File name of the file in which to dump All NetNetResponse Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_NETNET_RESPONSE = "NETNET_RESPONSE_";
		/// <summary>
		/// File name of the file in which to dump All BCASTRequest Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_BCAST_REQUEST = "BCAST_REQUEST_";
		/// <summary>
		/// File name of the file in which to dump All BCASTResponse Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_BCAST_RESPONSE = "BCAST_RESPONSE_";
		/// <summary>
		/// File name of the file in which to dump All OMSRequest Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_OMS_REQUEST = "OMS_REQUEST_";
		/// <summary>
		/// File name of the file in which to dump All OMSResponse Data from the LogWriter for the day
		/// </summary>
		public const string LOG_FILE_NAME_OMS_RESPONSE = "OMS_RESPONSE_";
		/// <summary>
		/// File name extension for logging IOB-OMS messages sent to clients(TWS,StpBit,ApiIob,Dispaterxx)
		/// </summary>
		public const string LOG_FILE_NAME_CLIENT_CHANNEL = "CLIENT_CHANNEL_";
		/// <summary>
		/// File name extension for logging OutsideProcess messages in RestMessage(       )
		/// </summary>
		public const string LOG_FILE_NAME_NETNET_REST_MSG = "NETNET_REST_MSG";
		/// <summary>
		/// Message type for rest messages
		/// </summary>
		public const short MSG_TYPE_REST_MSGS = 9;

		//added in version 5.1.1.4
		/// <summary>
		/// CROSS CURRENCY FX REFERENCE RATE DOWNLOAD
		/// </summary>
		public const short CROSS_CURRECY_REF_RATE_DOWNLOAD = 31260;

		/// <summary>
		/// CROSS CURRENCY FX REFERENCE RATE
		/// </summary>
		public const short CROSS_CURRECY_REF_RATE = 31261;

		/// <summary><para>Internal chat and group chat messages</para></summary>
		public const short CHAT_MESSAGE_REQUEST = 801;
		/// <summary>
		/// Follows CHAT_MESSAGE_REQUEST (801).
		/// </summary>
		public const short INTERNAL_CHAT_REQUEST = 802;

		/// <summary><para>To start the Download of TAPI details</para></summary>
		public const short DOWNLOAD_TAPI_DETAILS_START = 30607;

		/// <summary><para>To Request the Download of TAPI details</para></summary>
		public const short REQ_AND_DOWNLOAD_TAPI_DETAILS = 30606;

		/// <summary><para>To End the Download of the TAPI details</para></summary>
		public const short DOWNLOAD_TAPI_DETAILS_END = 30608;

		/// <summary><para>To Indicate the start of logon configuration data and global configuration details</para></summary>
		public const short DOWNLOAD_GLOBAL_CONFIG_DETAILS_START = 30628;

		/// <summary><para>To Request logon configuration data and global configuration details</para></summary>
		public const short REQ_AND_DOWNLOAD_GLOBAL_CONFIG_DETAILS = 30629;

		/// <summary><para>To End the download of logon configuration data and global configuration details</para></summary>
		public const short DOWNLOAD_GLOBAL_CONFIG_DETAILS_END = 30630;

		/*ADDED AS PART OF CR110584- Good Till Date (GTD) order */
		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_ORDER_REQUEST = 6000;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_ORDER_MODIFY_REQUEST = 6040;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_WITHDRAW_REQUEST = 6070;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_ORDER_CONFIRM = 6073;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_MODIFY_CONFIRM = 6074;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_WITHDRAW_CONFIRM = 6075;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_ORDER_REJECT = 6631;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_ORDER_MODIFY_REJECT = 6042;

		/// <summary><para>// OMS messages for user orders</para></summary>
		public const short GTD_WITHDRAW_REJECT = 6072;

		/// <summary>
		/// GTD changes new message type added for GTC order confirmation.
		/// CR_NSE_2010_06_09_01: Good Till Date (GTD) Order
		/// </summary>
		public const short NEW_GTD_ORDER_INFO = 30631;

		//IOB-ST to IOB communication begins here
		public const short IOB_ORDER_ENTRY_REQUEST = 25001;
		/// <summary>
		/// IOB codes 25001 to 25008 pair each request with the next value as its response. For
		/// example, 25003 is answered by 25004.
		/// </summary>
		public const short IOB_ORDER_MODIFY_REQUEST = 25003;
		/// <summary>
		/// Answered by 25006.
		/// </summary>
		public const short IOB_SYSTEM_MODIFY_REQUEST = 25005;
		/// <summary>
		/// Response to 25001.
		/// </summary>
		public const short IOB_ORDER_ENTRY_RESPONSE = 25002;
		/// <summary>
		/// Response to 25003.
		/// </summary>
		public const short IOB_ORDER_MODIFY_RESPONSE = 25004;
		/// <summary>
		/// Response to 25005.
		/// </summary>
		public const short IOB_SYSTEM_MODIFY_RESPONSE = 25006;
		/// <summary>
		/// Link request.
		/// </summary>
		public const short IOB_ORDER_LINK_REQUEST = 25007;
		/// <summary>
		/// Response to 25007.
		/// </summary>
		public const short IOB_ORDER_LINK_RESPONSE = 25008;

		/// <summary>
		/// Update and download of the generic struct are one apart.
		/// </summary>
		public const short ADD_UPDATE_GENERIC_STRUCT_INFO = 30383;
		/// <summary>
		/// Download of generic struct info, paired with 30383.
		/// </summary>
		public const short DOWNLOAD_GENERIC_STRUCT_INFO = 30384;

	}
}
