/*
 * Queues log records as rows of an in-memory DataTable and writes them to a SQL Server table in
 * one SqlBulkCopy call. BulkInsert owns the table and the copier. Each subclass differs only in
 * its destination table name: it adds the same eight columns in its constructor and turns one
 * stLogData into one row in CollectBulkItem. The expected order is to construct, call
 * CollectBulkItem any number of times, then call PerformBulkInsert, which sends every queued row
 * and empties the table for the next batch. ByteToStruct stands apart from this flow and turns raw
 * bytes into a marshalled structure.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace LogWriter
{
    public abstract class BulkInsert
    {
        // Collection from struct object to DataRow
        protected DataTable DataTableToInsert;
        /// <summary>
        /// Kept only to build bcpTable. Nothing here opens or closes it, so it must already be open
        /// when PerformBulkInsert runs, because SqlBulkCopy over an existing connection needs an
        /// open connection.
        /// </summary>
        private SqlConnection Connection;
        /// <summary>
        /// Holds the row most recently built by CollectBulkItem. Each call replaces it, and after
        /// Rows.Add it refers to a queued row that the next PerformBulkInsert clears.
        /// </summary>
        public DataRow DataRowT;
        /// <summary>
        /// No column mappings are added, so SqlBulkCopy matches DataTable columns to destination
        /// columns by position. The order of the dc.Add calls in each subclass must therefore
        /// follow the destination table's column order.
        /// </summary>
        protected SqlBulkCopy bcpTable;
        /// <summary>
        /// Copies the bytes into an unmanaged block from AllocCoTaskMem, lets PtrToStructure build
        /// a boxed instance of structType from that block using the type's marshalling layout, then
        /// frees the block. The caller must cast the result. The critical-region calls tell the
        /// runtime host that an abort between them may affect other work in the application domain.
        /// </summary>
        public object ByteToStruct(byte[] byteArray, Type structType)
        {
            System.Threading.Thread.BeginCriticalRegion();
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(byteArray.Length);
            System.Runtime.InteropServices.Marshal.Copy(byteArray, 0, buffer, byteArray.Length);
            object returnObj = System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, structType);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(buffer);
            System.Threading.Thread.EndCriticalRegion();
            return returnObj;
        }
        /// <summary>
        /// Holds the text of the last failed PerformBulkInsert. A later successful call does not
        /// reset it, so GetErrorMsg reports the most recent failure, or an empty string if none has
        /// happened since construction.
        /// </summary>
        protected String sErrMsg = String.Empty;
        public BulkInsert(SqlConnection connObj, String sTableName)
        {
            this.Connection = connObj;
            // The DataTable is named after the destination table and starts with no columns;
            // subclasses add the columns after this constructor returns.
            this.DataTableToInsert = new DataTable(sTableName);
            bcpTable = new SqlBulkCopy(Connection);
            // Number of seconds before WriteToServer gives up; a value of zero would mean no
            // limit.
            bcpTable.BulkCopyTimeout = 180;
            bcpTable.DestinationTableName = sTableName;

            // clear all previous value assign to string value
            this.sErrMsg = String.Empty;
        }

        /* Method to perform Bulk Insertion*/
        public BulkInsertConstant PerformBulkInsert()
        {
            try
            {
                // An empty queue makes no server call but still reports CommitSuccessful. Rows are
                // cleared after WriteToServer returns, and after a failure too, so a row the
                // server rejects is not sent again with every later batch.
                if (DataTableToInsert.Rows.Count > 0)
                {
                    // Writes given data in DataTableToInsert to Table(Which is passsed during initialization)
                    bcpTable.WriteToServer(DataTableToInsert);

                    //Removing all records in DataTable.
                    this.DataTableToInsert.Rows.Clear();
                }
                // Reached both after a successful write and when nothing was queued.
                return BulkInsertConstant.CommitSuccessful;
            }
            catch (Exception oException)
            {
                // Keeps the exception's type, message and stack trace for GetErrorMsg.
                sErrMsg = oException.ToString();
                this.DataTableToInsert.Rows.Clear();
                // The caller learns of the failure only through this value; the exception text is
                // available from GetErrorMsg.
                return BulkInsertConstant.CommitFailed;
            }
        }
        //Return the error message
        public String GetErrorMsg()
        {
            return this.sErrMsg;
        }

        //Abstract method to Collect the Bulk Insert Record.
        public abstract BulkInsertConstant CollectBulkItem(stLogData item);
    }
    #region Class defined for NetNetGateway Logdata
    /// <summary>
    /// Request log rows for one destination table. The five classes below repeat the same columns
    /// and row mapping, each with a different table name.
    /// </summary>
    public class ALLNetNetRequestBulkInsert : BulkInsert
    {
        // Constructor
        public ALLNetNetRequestBulkInsert(SqlConnection connObj)
            : base(connObj, "tbl_ALL_NetNetRequest")
        {
            #region Initalize Table Column With Attribute
            // Eight columns in this order. When CollectBulkItem assigns stLogData fields, each
            // value is converted to its column's type, and a value that cannot be converted makes
            // the assignment throw.
            DataColumnCollection dc = this.DataTableToInsert.Columns;
            dc.Add("dTimeStamp", typeof(DateTime));
            dc.Add("TimeStamp", typeof(System.Int64));
            dc.Add("MsgCode", typeof(System.Int16));
            dc.Add("ErrorCode", typeof(System.Int16));
            dc.Add("MsgLength", typeof(System.Int16));
            dc.Add("nMsgType", typeof(System.Int16));
            dc.Add("nMsgDataType", typeof(System.Int16));
            dc.Add("MsgData", typeof(System.Byte[]));
            #endregion
        }

        //Abstract method to Collect the Bulk Insert Record.
        public override BulkInsertConstant CollectBulkItem(stLogData ostLogData)
        {
            // NewRow gives a detached row with this table's columns. It is only queued once
            // Rows.Add runs, so an exception while filling it leaves the queue unchanged.
            this.DataRowT = this.DataTableToInsert.NewRow();

            // dTimeStamp is the local time of collection, not of the message; TimeStamp carries
            // the message's own value.
            this.DataRowT["dTimeStamp"] = System.DateTime.Now;
            this.DataRowT["TimeStamp"] = ostLogData.TimeStamp;
            this.DataRowT["MsgCode"] = ostLogData.MsgCode;
            this.DataRowT["ErrorCode"] = ostLogData.ErrorCode;
            this.DataRowT["MsgLength"] = ostLogData.MsgLength;
            this.DataRowT["nMsgType"] = ostLogData.nMsgType;
            this.DataRowT["nMsgDataType"] = ostLogData.nMsgDataType;
            this.DataRowT["MsgData"] = ostLogData.MsgData;
            // Rows accumulate with no limit until PerformBulkInsert sends and clears them.
            this.DataTableToInsert.Rows.Add(this.DataRowT);
            // Returns CollectSuccessful whenever it returns; any failure surfaces as an exception
            // rather than a result code.
            return BulkInsertConstant.CollectSuccessful;
        }
    }
    /// <summary>
    /// Same layout and row mapping as the request class, writing to the response table.
    /// </summary>
    public class ALLNetNetResponseBulkInsert : BulkInsert
    {
        // Constructor
        public ALLNetNetResponseBulkInsert(SqlConnection connObj)
            : base(connObj, "tbl_ALL_NetNetResponse")
        {
            #region Initalize Table Column With Attribute
            DataColumnCollection dc = this.DataTableToInsert.Columns;
            dc.Add("dTimeStamp", typeof(DateTime));
            dc.Add("TimeStamp", typeof(System.Int64));
            dc.Add("MsgCode", typeof(System.Int16));
            dc.Add("ErrorCode", typeof(System.Int16));
            dc.Add("MsgLength", typeof(System.Int16));
            dc.Add("nMsgType", typeof(System.Int16));
            dc.Add("nMsgDataType", typeof(System.Int16));
            dc.Add("MsgData", typeof(System.Byte[]));
            #endregion
        }

        //Abstract method to Collect the Bulk Insert Record.
        public override BulkInsertConstant CollectBulkItem(stLogData ostLogData)
        {
            // Same sequence as the request class: build a detached row, fill all eight columns,
            // then queue it.
            this.DataRowT = this.DataTableToInsert.NewRow();

            this.DataRowT["dTimeStamp"] = System.DateTime.Now;
            this.DataRowT["TimeStamp"] = ostLogData.TimeStamp;
            this.DataRowT["MsgCode"] = ostLogData.MsgCode;
            this.DataRowT["ErrorCode"] = ostLogData.ErrorCode;
            this.DataRowT["MsgLength"] = ostLogData.MsgLength;
            this.DataRowT["nMsgType"] = ostLogData.nMsgType;
            this.DataRowT["nMsgDataType"] = ostLogData.nMsgDataType;
            this.DataRowT["MsgData"] = ostLogData.MsgData;
            this.DataTableToInsert.Rows.Add(this.DataRowT);
            return BulkInsertConstant.CollectSuccessful;
        }
    }
    /// <summary>
    /// Same eight columns and mapping, for the OMS request table.
    /// </summary>
    public class ALLOMSRequestBulkInsert : BulkInsert
    {
        // Constructor
        public ALLOMSRequestBulkInsert(SqlConnection connObj)
            : base(connObj, "tbl_ALL_OMSRequest")
        {
            #region Initalize Table Column With Attribute
            DataColumnCollection dc = this.DataTableToInsert.Columns;
            dc.Add("dTimeStamp", typeof(DateTime));
            dc.Add("TimeStamp", typeof(System.Int64));
            dc.Add("MsgCode", typeof(System.Int16));
            dc.Add("ErrorCode", typeof(System.Int16));
            dc.Add("MsgLength", typeof(System.Int16));
            dc.Add("nMsgType", typeof(System.Int16));
            dc.Add("nMsgDataType", typeof(System.Int16));
            dc.Add("MsgData", typeof(System.Byte[]));
            #endregion
        }

        //Abstract method to Collect the Bulk Insert Record.
        public override BulkInsertConstant CollectBulkItem(stLogData ostLogData)
        {
            this.DataRowT = this.DataTableToInsert.NewRow();

            this.DataRowT["dTimeStamp"] = System.DateTime.Now;
            this.DataRowT["TimeStamp"] = ostLogData.TimeStamp;
            this.DataRowT["MsgCode"] = ostLogData.MsgCode;
            this.DataRowT["ErrorCode"] = ostLogData.ErrorCode;
            this.DataRowT["MsgLength"] = ostLogData.MsgLength;
            this.DataRowT["nMsgType"] = ostLogData.nMsgType;
            this.DataRowT["nMsgDataType"] = ostLogData.nMsgDataType;
            this.DataRowT["MsgData"] = ostLogData.MsgData;
            this.DataTableToInsert.Rows.Add(this.DataRowT);
            return BulkInsertConstant.CollectSuccessful;
        }
    }
    /// <summary>
    /// Same eight columns and mapping, for the OMS response table.
    /// </summary>
    public class ALLOMSResponseBulkInsert : BulkInsert
    {
        // Constructor
        public ALLOMSResponseBulkInsert(SqlConnection connObj)
            : base(connObj, "tbl_ALL_OMSResponse")
        {
            #region Initalize Table Column With Attribute
            DataColumnCollection dc = this.DataTableToInsert.Columns;
            dc.Add("dTimeStamp", typeof(DateTime));
            dc.Add("TimeStamp", typeof(System.Int64));
            dc.Add("MsgCode", typeof(System.Int16));
            dc.Add("ErrorCode", typeof(System.Int16));
            dc.Add("MsgLength", typeof(System.Int16));
            dc.Add("nMsgType", typeof(System.Int16));
            dc.Add("nMsgDataType", typeof(System.Int16));
            dc.Add("MsgData", typeof(System.Byte[]));
            #endregion
        }

        //Abstract method to Collect the Bulk Insert Record.
        public override BulkInsertConstant CollectBulkItem(stLogData ostLogData)
        {
            this.DataRowT = this.DataTableToInsert.NewRow();

            this.DataRowT["dTimeStamp"] = System.DateTime.Now;
            this.DataRowT["TimeStamp"] = ostLogData.TimeStamp;
            this.DataRowT["MsgCode"] = ostLogData.MsgCode;
            this.DataRowT["ErrorCode"] = ostLogData.ErrorCode;
            this.DataRowT["MsgLength"] = ostLogData.MsgLength;
            this.DataRowT["nMsgType"] = ostLogData.nMsgType;
            this.DataRowT["nMsgDataType"] = ostLogData.nMsgDataType;
            this.DataRowT["MsgData"] = ostLogData.MsgData;
            this.DataTableToInsert.Rows.Add(this.DataRowT);
            return BulkInsertConstant.CollectSuccessful;
        }
    }
    /// <summary>
    /// Same eight columns and mapping, for the broadcast request table.
    /// </summary>
    public class ALLBCastRequestBulkInsert : BulkInsert
    {
        // Constructor
        public ALLBCastRequestBulkInsert(SqlConnection connObj)
            : base(connObj, "tbl_ALL_BCastRequest")
        {
            #region Initalize Table Column With Attribute
            DataColumnCollection dc = this.DataTableToInsert.Columns;
            dc.Add("dTimeStamp", typeof(DateTime));
            dc.Add("TimeStamp", typeof(System.Int64));
            dc.Add("MsgCode", typeof(System.Int16));
            dc.Add("ErrorCode", typeof(System.Int16));
            dc.Add("MsgLength", typeof(System.Int16));
            dc.Add("nMsgType", typeof(System.Int16));
            dc.Add("nMsgDataType", typeof(System.Int16));
            dc.Add("MsgData", typeof(System.Byte[]));
            #endregion
        }

        //Abstract method to Collect the Bulk Insert Record.
        public override BulkInsertConstant CollectBulkItem(stLogData ostLogData)
        {
            this.DataRowT = this.DataTableToInsert.NewRow();

            this.DataRowT["dTimeStamp"] = System.DateTime.Now;
            this.DataRowT["TimeStamp"] = ostLogData.TimeStamp;
            this.DataRowT["MsgCode"] = ostLogData.MsgCode;
            this.DataRowT["ErrorCode"] = ostLogData.ErrorCode;
            this.DataRowT["MsgLength"] = ostLogData.MsgLength;
            this.DataRowT["nMsgType"] = ostLogData.nMsgType;
            this.DataRowT["nMsgDataType"] = ostLogData.nMsgDataType;
            this.DataRowT["MsgData"] = ostLogData.MsgData;
            this.DataTableToInsert.Rows.Add(this.DataRowT);
            return BulkInsertConstant.CollectSuccessful;
        }
    }
    /// <summary>
    /// Same eight columns and mapping, for the broadcast response table.
    /// </summary>
    public class ALLBCastResponseBulkInsert : BulkInsert
    {
        // Constructor
        public ALLBCastResponseBulkInsert(SqlConnection connObj)
            : base(connObj, "tbl_ALL_BCastResponse")
        {
            #region Initalize Table Column With Attribute
            DataColumnCollection dc = this.DataTableToInsert.Columns;
            dc.Add("dTimeStamp", typeof(DateTime));
            dc.Add("TimeStamp", typeof(System.Int64));
            dc.Add("MsgCode", typeof(System.Int16));
            dc.Add("ErrorCode", typeof(System.Int16));
            dc.Add("MsgLength", typeof(System.Int16));
            dc.Add("nMsgType", typeof(System.Int16));
            dc.Add("nMsgDataType", typeof(System.Int16));
            dc.Add("MsgData", typeof(System.Byte[]));
            #endregion
        }

        //Abstract method to Collect the Bulk Insert Record.
        public override BulkInsertConstant CollectBulkItem(stLogData ostLogData)
        {
            this.DataRowT = this.DataTableToInsert.NewRow();

            this.DataRowT["dTimeStamp"] = System.DateTime.Now;
            this.DataRowT["TimeStamp"] = ostLogData.TimeStamp;
            this.DataRowT["MsgCode"] = ostLogData.MsgCode;
            this.DataRowT["ErrorCode"] = ostLogData.ErrorCode;
            this.DataRowT["MsgLength"] = ostLogData.MsgLength;
            this.DataRowT["nMsgType"] = ostLogData.nMsgType;
            this.DataRowT["nMsgDataType"] = ostLogData.nMsgDataType;
            this.DataRowT["MsgData"] = ostLogData.MsgData;
            this.DataTableToInsert.Rows.Add(this.DataRowT);
            return BulkInsertConstant.CollectSuccessful;
        }
    }
    #endregion
}
