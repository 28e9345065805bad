using System;

namespace Navigator6000
{
	/// <summary>
	/// Ordinal values are User 0, Manager 1, Administrator 2, which differ from the bit values used
	/// in S_Password.Level.
	/// </summary>
	public enum Password_Level { User, Manager, Administrator }
	public struct S_6000Data
	{
		public float chanValue;	
		public byte status;
		public float lowScale;
		public float midScale;
		public float highScale;
		public float alarm1SetP;
		public float alarm2SetP;
		public float alarm3SetP;
		public float alarm4SetP;
		public float alarm5SetP;
		public byte alarm1Type;
		public byte alarm2Type;
		public byte alarm3Type;
		public byte alarm4Type;
		public byte alarm5Type;
	};	

	// Password Structure
	public struct S_Password
	{
		public bool Active;
		public string UserID;
		public string Psword;
		/// <summary>
		/// Flags combine as User 1, Manager 2, Administrator 4, so 6 means Manager plus
		/// Administrator.
		/// </summary>
		public byte Level;			// bit2 Administrator, bit1 Manager, bit0 User
		public DateTime ExpDate;	// expiry date of password
		public int AutoLogoutIndex;	// index into field for auto logout time in minutes
		public int Retries;
		public double AutoLogoutTime;
		public string OldPsword;
		public bool Login;
		public bool Logout;
		public int TriedCount;
		public string FirstName;
		public string LastName;
	}

	//Time structures for Trace Convert
	public struct S_TraceTime
	{
		public double start;
		public double end;
	}    
}
