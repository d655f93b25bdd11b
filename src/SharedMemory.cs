using System;
using LogWriter;
using System.Data.SqlClient;
namespace LogWriter
{
	//Abstract class which has method SendData and RecvData to interact with shared memory.
	public abstract  class SharedMemory
	{
		/// <summary>
		/// Pure contract with no state; each subclass decides what nType and bReadOnly mean.
		/// </summary>
		public abstract void Initialize(string strName, int nType, UInt32 nAppSpecificId, bool bReadOnly);
		public abstract bool SendData(byte [] pBuff);
		public abstract bool RecvData();
		public abstract void Close();
	}
    
	
}
