// Stand-in for the Iocomp instrumentation library (commercial, not served by any registry):
// the enums, delegates and event arguments that Navigator6000 names, written from its callers.
using System;
using System.Drawing;

namespace Iocomp.Types
{
	public enum PlotPenStyle { Solid, Dash, Dot, psSolid = Solid, psDash = Dash, psDot = Dot }
	public enum PlotMarkerStyle { Circle, Square, Diamond, Triangle, Box, Point, msCircle = Circle, msSquare = Square, msDiamond = Diamond }
	public enum PlotDataCursorMultipleStyle { ValueXY, ValueX, ValueY, DeltaX, DeltaY, InverseDeltaY, XY, PeriodX, PeakY, CursorValue, CursorPeriod, Period, Peak }
	public enum PlotToolBarCommandStyle { NoneCommand, ZoomInCommand, ZoomOutCommand, ZoomBoxCommand, ZoomAxesCommand, SelectCommand, ScrollAxesCommand, SaveCommand, PrintCommand, PreviewCommand, PauseTrackingCommand, ResumeTrackingCommand, PageSetupCommand, EditCommand, DataCursorCommand, CopyToClipboardCommand }
	public enum PrintOrientation { Portrait, Landscape, poPortrait = Portrait, poLandscape = Landscape }
	public enum PlotPrintSizingStyle { None, FullPageMargins, pzStretchFit }
	public enum PlotDockStyleAll { Top, TopStack }
	public enum AlignmentQuadSide { Left, Center, Right }
	public enum TextFormatDoubleStyle { Decimal, Double, DateTime, FixedPoint, Number }
	public enum PrecisionStyle { Fixed, Floating, MinDecimalDigits, Precision, SignificantADP, Absolute, SignificantDigits, FixedDecimalPoints }
	public enum PointerStyleGauge { Barrel }
	public enum PlotDataViewAxesControlStyle { All }
}

namespace Iocomp.Classes
{
	/// <summary>A double value as the gauges take it.</summary>
	public struct ValueDouble
	{
		readonly double value;
		public ValueDouble(double value) { this.value = value; }
		public static explicit operator ValueDouble(double value) => new ValueDouble(value);
		public static implicit operator double(ValueDouble v) => v.value;
		public override string ToString() => value.ToString();
	}

	public class PropertyChangedEventArgs : EventArgs
	{
		public PropertyChangedEventArgs(string propertyName) { PropertyName = propertyName; }
		public string PropertyName { get; }
	}

	/// <summary>Raised when a print job starts or ends.</summary>
	public class PrintEventArgs : EventArgs { }

	/// <summary>Raised before each page is drawn; PageNumber counts from 1.</summary>
	public class PrintPageEventArgs : EventArgs
	{
		public int PageNumber { get; set; }
		public bool HasMorePages { get; set; }
		public Graphics Graphics { get; set; }
	}

	public class PlotDataCursorCustomizeHintTextEventArgs : EventArgs
	{
		public string Text { get; set; }
	}

	public class PlotDataViewZoomBoxEventArgs : EventArgs
	{
		public Rectangle Rectangle { get; set; }
		public bool Cancel { get; set; }
	}

	public class PlotChannelDataPointClickEventArgs : EventArgs
	{
		public PlotChannelTrace Channel { get; set; }
		public int Index { get; set; }
	}
}

namespace Iocomp.Delegates
{
	public delegate void PropertyChangeEventHandler(object sender, Iocomp.Classes.PropertyChangedEventArgs e);
	public delegate void PrintEventHandler(object sender, Iocomp.Classes.PrintEventArgs e);
	public delegate void PrintPageEventHandler(object sender, Iocomp.Classes.PrintPageEventArgs e);
	public delegate void PlotDataCursorCustomizeHintTextEventHandler(object sender, Iocomp.Classes.PlotDataCursorCustomizeHintTextEventArgs e);
	public delegate void PlotDataViewZoomBoxEventHandler(object sender, Iocomp.Classes.PlotDataViewZoomBoxEventArgs e);
	public delegate void PlotChannelDataPointClickEventHandler(object sender, Iocomp.Classes.PlotChannelDataPointClickEventArgs e);
}
