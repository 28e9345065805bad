/*
 * Mirrors DigitalIoSpace.DigitalData field for field, with every field, flags and numbers
 * included, held as a string.
 */
namespace DigitalIoSpaceCompair 
{
	public struct DigitalData 
    {
		public string OutEnable;
		public string InEnable;		
		public string RelayNo;
		public string Inverse;				
		public string Closed;
		public string Resettable;
		public string RelayType;		
		public string InputFunction;

		public string RelayStatus;
		public string EventMessage;		
	}
}
