/*
 * Defines per-channel plot settings (visibility, marker and line style, colors) and the line and
 * marker enums they use.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Navigator6000
{
	public struct ChannelsPropertyStruct
	{
		public int visible;
		public MarkerType markerType;
		public int markerSize;
		public LineType lineType;
		public int lineThickness;
		public Color chanColor;
		public Color alarmColor;
	}
	public enum LineType
	{
		Solid = 0,
		Dot = 1,
		Dash = 2,
		/// <summary>
		/// Aliases share values with the base members, so ToString on a shared value may return
		/// either name.
		/// </summary>
		Line_Solid = Solid,
		Line_Dot = Dot,
		Dotted = Dot,
		Line_Dash = Dash,
		Dashed = Dash,
	}
	public enum MarkerType
	{
		None = 0,
		Circle = 1,
		Square = 2,
		Diamond = 3,
		Triangle = 4,
		Marker_None = None,
		/// <summary>
		/// Marker_Box is an alias of Square, value 2.
		/// </summary>
		Marker_Box = Square,
		Marker_Diamond = Diamond,
		Marker_Triangle = Triangle,
	} 
}
