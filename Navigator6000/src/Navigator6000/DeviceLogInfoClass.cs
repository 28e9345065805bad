namespace Navigator6000 {

public class DeviceLogInfoClass : System.IComparable {

	// member fields ////////////////////////////////////////////////////////////////////////////
	public System.DateTime logDT;
	public string userID;
	public string fileName;
	public string selfDT;
	public bool isAdded;

	// constructors///////////////////////////////////////////////////////////////////////////////
	public DeviceLogInfoClass() {
	}

	// methods ///////////////////////////////////////////////////////////////////////////////////
	char[] charsep = new char[] { '-' };
	string start = "START";
	string end = "END";
	string display = "display";
	string config = "config";

	// compare by user, then log timestamp, then file name
	public int CompareTo(object obj) {

		// A null argument also fails this test and throws.
		if (!(obj is DeviceLogInfoClass)) {
			throw new System.InvalidCastException("This object is not of type DeviceLogInfoClass");
		}

		DeviceLogInfoClass compTo = (DeviceLogInfoClass)obj;

		// userID must be non-null on this instance, or this throws NullReferenceException.
		int result = this.userID.CompareTo(compTo.userID);

		// same userID, check timestamp string
		if (result == 0) {
			// Key is yyyy/MM/dd HH:mm followed by selfDT and compared as text, so year sorts
			// before month. For example, "2015/09/28 14:05" plus selfDT.
			string left = (this.logDT.Year).ToString("D4") + "/" + (this.logDT.Month).ToString("D2") + "/" + (this.logDT.Day).ToString("D2") + " " + (this.logDT.Hour).ToString("D2") + ":" + (this.logDT.Minute).ToString("D2") + this.selfDT;
			string right = (compTo.logDT.Year).ToString("D4") + "/" + (compTo.logDT.Month).ToString("D2") + "/" + (compTo.logDT.Day).ToString("D2") + " " + (compTo.logDT.Hour).ToString("D2") + ":" + (compTo.logDT.Minute).ToString("D2") + compTo.selfDT;

			result = left.CompareTo(right);

			// same timestamp, set order by filename
			if (result == 0) {

				string thisFile = this.fileName;
				if (thisFile.Contains("\\")) {
					// Only the part after the last backslash is split, so dashes in directory
					// names don't shift the indexes.
					thisFile = thisFile.Substring(thisFile.LastIndexOf("\\") + 1);
				}

				string thatFile = compTo.fileName;
				if (thatFile.Contains("\\")) {
					thatFile = thatFile.Substring(thatFile.LastIndexOf("\\") + 1);
				}

				// protect, just in case to ensure no array out of bounds exception
				// filename guarteed to be in "U7120215-20150928-START-config.log" format
				string[] thisFileArray = thisFile.Split(charsep);
				string[] thatFileArray = thatFile.Split(charsep);

				// "U7120215-20150928-START-config.log" splits into four parts: index 2 holds
				// START/END and index 3 "config.log". Names with fewer than three parts fall back
				// to comparing the full paths, directory included.
				if (thisFileArray.Length < 3 || thatFileArray.Length < 3) {
					result = this.fileName.CompareTo(compTo.fileName);
				}

				// start before end
				else if (thisFileArray[2].ToUpper().Equals(start) && thatFileArray[2].ToUpper().Equals(end)) {
					result = -1;
				}
					
				else if (thisFileArray[2].ToUpper().Equals(end) && thatFileArray[2].ToUpper().Equals(start)) {
					result = 1;
				}

				// end both, display before config
				else if (thisFileArray[2].ToUpper().Equals(end) && thatFileArray[2].ToUpper().Equals(end)) {

					// When both are END but not a display/config pair, result stays 0 and the two
					// entries rank equal.
					if (thisFileArray.Length > 3 && thatFileArray.Length > 3 && thisFileArray[3].ToLower().StartsWith(display) && thatFileArray[3].ToLower().StartsWith(config)) {
						result = -1;
					}
						
					else if (thisFileArray.Length > 3 && thatFileArray.Length > 3 && thisFileArray[3].ToLower().StartsWith(config) && thatFileArray[3].ToLower().StartsWith(display)) {
						result = 1;
					}										
				}

				// if none of the above, then compare filenames verbatim
				else {
					result = this.fileName.CompareTo(compTo.fileName);
				}
			}
		}

		return result;
	}

}  // end class DeviceLogInfoClass

}
