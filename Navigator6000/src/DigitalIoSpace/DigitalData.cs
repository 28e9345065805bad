/*
 * Holds one relay's digital input and output settings and its status as a value type.
 */
namespace DigitalIoSpace 
{
	public struct DigitalData 
    {
		public bool OutEnable;
		public bool InEnable;		
		public byte RelayNo;
		public bool Inverse;				
		public bool Closed;
		public bool Resettable;
		public string RelayType;		
		public string InputFunction;

		public uint RelayStatus;
		public string EventMessage;		
	}
}
