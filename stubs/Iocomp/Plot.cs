// Stand-in for the Iocomp instrumentation library's Plot (commercial, not served by any
// registry), written from Navigator6000's calls. Not a renderer: the Plot keeps what the code
// sets (points, axes, cursors, annotations, labels) and answers from it; zoom, fit and the
// pixel conversions are computed from the data and the control size; traces are drawn as
// plain polylines across their axes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Delegates;
using Iocomp.Types;

namespace Iocomp.Classes
{
	/// <summary>Base of every object a Plot holds.</summary>
	public class PlotObject
	{
		bool visible = true;
		internal Iocomp.Instrumentation.Plotting.Plot Plot;
		public string Name { get; set; }
		public string TitleText { get; set; }
		public bool Enabled { get; set; } = true;
		/// <summary>
		/// UserCanEdit, ContextMenuEnabled and the Plot's ContextMenusEnabled are only stored. This
		/// stub opens no editor and shows no context menu, both of which Iocomp offers on its plot
		/// objects.
		/// </summary>
		public bool UserCanEdit { get; set; }
		public bool ContextMenuEnabled { get; set; }
		public int DockOrder { get; set; }
		public virtual Color Color { get; set; } = Color.Black;
		public virtual bool Visible { get { return visible; } set { visible = value; Changed("Visible"); } }
		public event PropertyChangeEventHandler PropertyChanged;
		internal virtual string NamePrefix => "Object ";
		protected void Changed(string property)
		{
			Plot?.Invalidate();
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
		}
		protected void Redraw() { Plot?.Invalidate(); }
	}

	/// <summary>The objects of one kind in a Plot; an added object without a name gets one.</summary>
	public class PlotList<T> : Collection<T> where T : PlotObject
	{
		internal Iocomp.Instrumentation.Plotting.Plot Owner;
		protected override void InsertItem(int index, T item)
		{
			item.Plot = Owner;
			if (string.IsNullOrEmpty(item.Name)) item.Name = item.NamePrefix + (Count + 1);
			base.InsertItem(index, item);
			Owner?.Invalidate();
		}
		protected override void RemoveItem(int index) { base.RemoveItem(index); Owner?.Invalidate(); }
		protected override void ClearItems() { base.ClearItems(); Owner?.Invalidate(); }
		internal T Find(string name)
		{
			foreach (T item in this) if (item.Name == name) return item;
			return Count > 0 ? this[0] : null;
		}
	}

	/// <summary>Items of a list read as one of its derived types.</summary>
	public class PlotTypedList<T> where T : class
	{
		readonly System.Collections.IList list;
		internal PlotTypedList(System.Collections.IList list) { this.list = list; }
		public T this[int index] => (T)list[index];
		public int Count => list.Count;
	}

	public class PlotPen
	{
		public PlotPenStyle Style { get; set; }
		public int Thickness { get; set; } = 1;
		public Color Color { get; set; } = Color.Red;
		public bool Visible { get; set; } = true;
	}

	public class PlotMarker
	{
		public bool Visible { get; set; }
		public PlotMarkerStyle Style { get; set; }
		public int Size { get; set; } = 2;
		public PlotFill Fill { get; } = new PlotFill();
	}

	public class PlotBrush
	{
		public bool Visible { get; set; } = true;
		public Color SolidColor { get; set; } = Color.White;
	}

	public class PlotFill
	{
		public PlotBrush Brush { get; } = new PlotBrush();
		public PlotPen Pen { get; } = new PlotPen { Color = Color.Black };
	}

	public class PlotDataPointYDouble
	{
		public double Y { get; set; }
	}

	public class PlotDataPointTrace : PlotDataPointYDouble
	{
		public double X { get; set; }
		public bool Null { get; set; }
		/// <summary>This point's own pen and marker, drawn when the channel draws custom attributes.</summary>
		public PlotPen Trace { get; set; }
		public PlotMarker Marker { get; set; }
	}

	/// <summary>The points of a channel; channels may share one.</summary>
	public class PlotDataCollection : List<PlotDataPointTrace> { }

	/// <summary>
	/// Axis titles are kept but never drawn in this stub, whatever Visible says. Iocomp draws a
	/// visible title beside its axis.
	/// </summary>
	public class PlotAxisTitle
	{
		public bool Visible { get; set; } = true;
		public string Text { get; set; } = "";
		public double MarginOuter { get; set; }
		public double MarginSpacing { get; set; }
	}

	/// <summary>
	/// Grid lines are never drawn here, even when Visible is true. In Iocomp a visible grid is
	/// drawn across the data area at the axis ticks.
	/// </summary>
	public class PlotGridLines { public bool Visible { get; set; } }

	public class PlotAxisTracking
	{
		readonly PlotAxis axis;
		internal PlotAxisTracking(PlotAxis axis) { this.axis = axis; }
		/// <summary>While enabled, an X axis follows points added past its end.</summary>
		public bool Enabled { get; set; } = true;
		public void ZoomToFitAll() { axis.FitToData(); }
		/// <summary>Tracking resumes from the axis as it stands; nothing more is kept.</summary>
		public void UpdateResumeValues() { }
	}

	/// <summary>An axis: a range of values laid across the plot's data area.</summary>
	public abstract class PlotAxis : PlotObject
	{
		protected PlotAxis()
		{
			ScaleRange.Changed += Redraw;
			Tracking = new PlotAxisTracking(this);
		}
		public ScaleRange ScaleRange { get; } = new ScaleRange();
		public ScaleDisplay ScaleDisplay { get; } = new ScaleDisplay();
		public TextFormatDouble TextFormatting { get; } = new TextFormatDouble();
		public PlotAxisTitle Title { get; } = new PlotAxisTitle();
		public PlotGridLines GridLines { get; } = new PlotGridLines();
		public PlotAxisTracking Tracking { get; }
		public double Min { get { return ScaleRange.Min; } set { ScaleRange.Min = value; } }
		public double Span { get { return ScaleRange.Span; } set { ScaleRange.Span = value; } }
		public double Max { get { return ScaleRange.Max; } set { ScaleRange.Max = value; } }
		public new string TitleText { get { return Title.Text; } set { Title.Text = value; } }

		internal abstract bool Horizontal { get; }
		Rectangle Area => Plot == null ? new Rectangle(0, 0, 100, 100) : Plot.DataArea(Plot.ClientRectangle);

		internal float ToPixel(double value, Rectangle area)
		{
			double f = Span == 0 ? 0 : (value - Min) / Span;
			return Horizontal ? (float)(area.Left + f * area.Width) : (float)(area.Bottom - f * area.Height);
		}
		internal double FromPixel(double pixel, Rectangle area)
		{
			double f = Horizontal ? (pixel - area.Left) / Math.Max(1, area.Width) : (area.Bottom - pixel) / Math.Max(1, area.Height);
			return Min + f * Span;
		}

		public double PercentToValue(double percent) => Min + percent * Span;
		public double ValueToPercent(double value) => Span == 0 ? 0 : (value - Min) / Span;
		public double PixelsToValue(int pixels) => FromPixel(pixels, Area);
		public int ValueToPixels(double value) => (int)Math.Round(ToPixel(value, Area));
		public int ValueToSpanPixels(double value) =>
			Span == 0 ? 0 : (int)Math.Round(Math.Abs(value / Span) * (Horizontal ? Area.Width : Area.Height));
		/// <summary>Moves the range by a fraction of its span.</summary>
		public void Scroll(double percent) { Min += percent * Span; }
		/// <summary>Sets the range to the part of the data area a pixel rectangle covers.</summary>
		public void Zoom(Rectangle r)
		{
			double a = Horizontal ? PixelsToValue(r.Left) : PixelsToValue(r.Bottom);
			double b = Horizontal ? PixelsToValue(r.Right) : PixelsToValue(r.Top);
			if (b == a) return;
			Min = Math.Min(a, b);
			Span = Math.Abs(b - a);
		}
		/// <summary>Multiplies the span by factor around the middle of the range.</summary>
		internal void ZoomBy(double factor)
		{
			double mid = Min + Span / 2;
			Span *= factor;
			Min = mid - Span / 2;
		}
		public void Focus() { Plot?.Focus(); }

		/// <summary>Sets the range to the extent of the points of the channels on this axis.</summary>
		internal void FitToData()
		{
			if (Plot == null) return;
			double lo = double.MaxValue, hi = double.MinValue;
			foreach (PlotChannelTrace c in Plot.Channels)
			{
				if (!c.Visible || Plot.AxisOf(c, Horizontal) != this) continue;
				foreach (PlotDataPointTrace p in c.DataCollection)
				{
					if (p.Null) continue;
					double v = Horizontal ? p.X : p.Y;
					lo = Math.Min(lo, v);
					hi = Math.Max(hi, v);
				}
			}
			if (lo > hi) return;
			if (hi == lo) { double d = lo == 0 ? 1 : Math.Abs(lo) * 0.1; lo -= d; hi += d; }
			Min = lo;
			Span = hi - lo;
		}
	}

	public class PlotXAxis : PlotAxis
	{
		internal override bool Horizontal => true;
		internal override string NamePrefix => "X-Axis ";
	}

	public class PlotYAxis : PlotAxis
	{
		internal override bool Horizontal => false;
		internal override string NamePrefix => "Y-Axis ";
	}

	/// <summary>A channel of (X, Y) points drawn as a trace.</summary>
	public class PlotChannelTrace : PlotObject
	{
		PlotDataCollection data = new PlotDataCollection();
		internal override string NamePrefix => "Channel ";
		public PlotPen Trace { get; } = new PlotPen();
		public PlotMarker Markers { get; } = new PlotMarker();
		public override Color Color { get { return Trace.Color; } set { Trace.Color = value; Redraw(); } }
		public string XAxisName { get; set; }
		public string YAxisName { get; set; }
		public int RingBufferCount { get; set; }
		public bool DrawCustomDataPointAttributes { get; set; }
		public event PlotChannelDataPointClickEventHandler DataPointDoubleClick;

		public PlotDataCollection DataCollection => data;
		public void ShareDataCollection(PlotDataCollection collection) { data = collection; Redraw(); }

		public int Count => data.Count;
		public PlotDataPointTrace this[int index] => data[index];

		public int AddXY(double x, double y) => Add(new PlotDataPointTrace { X = x, Y = y });
		public int AddXY(DateTime x, double y) => AddXY(x.ToOADate(), y);
		public int AddNull(double x) => Add(new PlotDataPointTrace { X = x, Null = true });
		public int AddNull(DateTime x) => AddNull(x.ToOADate());
		public void Clear() { data.Clear(); Redraw(); }

		int Add(PlotDataPointTrace p)
		{
			data.Add(p);
			if (RingBufferCount > 0 && data.Count > RingBufferCount) data.RemoveRange(0, data.Count - RingBufferCount);
			Plot?.PointAdded(this, p.X);
			return data.Count - 1;
		}

		double Extreme(bool x, bool max)
		{
			double r = max ? double.MinValue : double.MaxValue;
			bool any = false;
			foreach (PlotDataPointTrace p in data)
			{
				if (p.Null) continue;
				double v = x ? p.X : p.Y;
				r = max ? Math.Max(r, v) : Math.Min(r, v);
				any = true;
			}
			return any ? r : 0;
		}
		public double XMin => Extreme(true, false);
		public double XMax => Extreme(true, true);
		public double YMin => Extreme(false, false);
		public double YMax => Extreme(false, true);
		public double YMean
		{
			get
			{
				double sum = 0; int n = 0;
				foreach (PlotDataPointTrace p in data) if (!p.Null) { sum += p.Y; n++; }
				return n == 0 ? 0 : sum / n;
			}
		}
		/// <summary>Index of the first point at or after the start of the X axis, -1 if none.</summary>
		public int IndexDrawStart
		{
			get
			{
				PlotAxis ax = Plot?.AxisOf(this, true);
				for (int i = 0; i < data.Count; i++) if (ax == null || data[i].X >= ax.Min) return i;
				return -1;
			}
		}
		/// <summary>Index of the last point at or before the end of the X axis, -1 if none.</summary>
		public int IndexDrawStop
		{
			get
			{
				PlotAxis ax = Plot?.AxisOf(this, true);
				if (ax == null) return data.Count - 1;
				int last = -1;
				for (int i = 0; i < data.Count; i++) if (data[i].X <= ax.Max) last = i;
				return last;
			}
		}
		internal void RaiseDataPointDoubleClick(int index) =>
			DataPointDoubleClick?.Invoke(this, new PlotChannelDataPointClickEventArgs { Channel = this, Index = index });
	}

	public class PlotChannelCollection : PlotList<PlotChannelTrace>
	{
		public PlotChannelCollection Trace => this;
	}

	public class PlotDataView : PlotObject
	{
		Cursor cursor = Cursors.Default;
		internal override string NamePrefix => "Data-View ";
		public PlotFill FillInside { get; } = new PlotFill();
		public bool AxesControlEnabled { get; set; }
		public PlotDataViewAxesControlStyle AxesControlMouseStyle { get; set; }
		public Cursor CursorSelectMode { get { return cursor; } set { cursor = value; if (Plot != null) Plot.Cursor = value; } }
		public event PlotDataViewZoomBoxEventHandler BeforeZoomBox;
		internal bool RaiseBeforeZoomBox(Rectangle r)
		{
			PlotDataViewZoomBoxEventArgs e = new PlotDataViewZoomBoxEventArgs { Rectangle = r };
			BeforeZoomBox?.Invoke(this, e);
			return e.Cancel;
		}
	}

	public class PlotDataCursorPointer
	{
		double position = 0.5;
		internal Action Moved;
		/// <summary>Place across the data area, 0 to 1.</summary>
		public double Position
		{
			get { return position; }
			set { position = value; Moved?.Invoke(); PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Position")); }
		}
		public event PropertyChangeEventHandler PropertyChanged;
	}

	public class PlotDataCursorWindow
	{
		public int Size { get; set; }
		public bool Visible { get; set; } = true;
	}

	public class PlotDataCursorHint
	{
		public bool Hide { get; set; }
		public bool Visible { get; set; } = true;
		public string Text { get; set; }
	}

	public class PlotDataCursorStyleMenuItems
	{
		public bool ShowDeltaX { get; set; } = true;
		public bool ShowDeltaY { get; set; } = true;
		public bool ShowInverseDeltaX { get; set; } = true;
		public bool ShowInverseDeltaY { get; set; } = true;
		public bool ShowValueX { get; set; } = true;
		public bool ShowValueY { get; set; } = true;
		public bool ShowValueXY { get; set; } = true;
	}

	/// <summary>A data cursor: one or two pointers across the data area, and a hint text.</summary>
	public class PlotDataCursorBase : PlotObject
	{
		PlotDataCursorMultipleStyle style = PlotDataCursorMultipleStyle.ValueXY;
		internal override string NamePrefix => "Data-Cursor ";
		public PlotDataCursorBase()
		{
			base.Visible = false;
			Color = Color.Yellow;
			Pointer1.Moved = Pointer2.Moved = () => UpdateHint();
			Pointer1.Position = 0.4;
			Pointer2.Position = 0.6;
		}
		public PlotDataCursorMultipleStyle Style { get { return style; } set { style = value; Changed("Style"); UpdateHint(); } }
		public PlotDataCursorPointer Pointer1 { get; } = new PlotDataCursorPointer();
		public PlotDataCursorPointer Pointer2 { get; } = new PlotDataCursorPointer();
		public PlotDataCursorWindow Window { get; } = new PlotDataCursorWindow();
		public PlotDataCursorHint Hint { get; } = new PlotDataCursorHint();
		public PlotDataCursorStyleMenuItems StyleMenuItems { get; } = new PlotDataCursorStyleMenuItems();
		public bool SnapToPoint { get; set; }
		public bool MasterControl { get; set; }
		public string ChannelName { get; set; }
		public string YAxisName { get; set; }
		public override bool Visible { get { return base.Visible; } set { base.Visible = value; if (value) UpdateHint(); } }
		public event PlotDataCursorCustomizeHintTextEventHandler CustomizeHintText;

		/// <summary>
		/// In this stub, Style only decides how many pointer lines are drawn and in which
		/// direction. The hint always gives the value at Pointer1, so delta and inverse-delta
		/// styles show no difference between the two pointers as Iocomp's do.
		/// </summary>
		internal bool TwoPointers => style != PlotDataCursorMultipleStyle.ValueXY && style != PlotDataCursorMultipleStyle.ValueX
			&& style != PlotDataCursorMultipleStyle.ValueY && style != PlotDataCursorMultipleStyle.XY && style != PlotDataCursorMultipleStyle.CursorValue;
		internal bool AcrossY => style == PlotDataCursorMultipleStyle.DeltaY || style == PlotDataCursorMultipleStyle.InverseDeltaY
			|| style == PlotDataCursorMultipleStyle.ValueY || style == PlotDataCursorMultipleStyle.PeakY || style == PlotDataCursorMultipleStyle.Peak;

		/// <summary>The hint is "X, Y" of the cursor's channel at Pointer1, "Invalid" where it has no point.
		/// Raised on each change and each time the plot draws the cursor (then without a new redraw).</summary>
		internal void UpdateHint(bool redraw = true)
		{
			if (Plot == null || !Visible) return;
			PlotChannelTrace channel = null;
			foreach (PlotChannelTrace c in Plot.Channels)
				if (c.Name == (ChannelName ?? Name)) channel = c;
			PlotAxis xAxis = Plot.XAxes.Count > 0 ? Plot.XAxes[0] : null;
			if (channel != null) xAxis = Plot.AxisOf(channel, true);
			string text = "Invalid, Invalid";
			if (xAxis != null)
			{
				double x = xAxis.PercentToValue(Pointer1.Position);
				string y = "Invalid";
				if (channel != null)
				{
					int best = -1;
					for (int i = 0; i < channel.Count; i++)
						if (!channel[i].Null && (best < 0 || Math.Abs(channel[i].X - x) < Math.Abs(channel[best].X - x))) best = i;
					if (best >= 0)
					{
						if (SnapToPoint) x = channel[best].X;
						y = Plot.AxisOf(channel, false)?.TextFormatting.Format(channel[best].Y) ?? channel[best].Y.ToString();
					}
				}
				text = xAxis.TextFormatting.Format(x) + ", " + y;
			}
			PlotDataCursorCustomizeHintTextEventArgs e = new PlotDataCursorCustomizeHintTextEventArgs { Text = text };
			CustomizeHintText?.Invoke(this, e);
			Hint.Text = e.Text;
			if (redraw) Redraw();
		}
	}

	public class PlotDataCursorChannel : PlotDataCursorBase { }
	public class PlotDataCursorChannels : PlotDataCursorChannel { }

	public class PlotDataCursorCollection : PlotList<PlotDataCursorBase>
	{
		public PlotDataCursorCollection()
		{
			Channel = new PlotTypedList<PlotDataCursorChannel>(this);
			Channels = new PlotTypedList<PlotDataCursorChannels>(this);
		}
		public PlotTypedList<PlotDataCursorChannel> Channel { get; }
		public PlotTypedList<PlotDataCursorChannels> Channels { get; }
	}

	/// <summary>An annotation placed in axis values; X, Y is its centre.</summary>
	public class PlotAnnotation : PlotObject
	{
		internal override string NamePrefix => "Annotation ";
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public string XAxisName { get; set; }
		public string YAxisName { get; set; }
		public event MouseEventHandler DoubleClick;
		internal void RaiseDoubleClick(MouseEventArgs e) => DoubleClick?.Invoke(this, e);
	}

	public class PlotAnnotationRectangle : PlotAnnotation
	{
		public PlotFill Fill { get; } = new PlotFill();
	}

	public class PlotAnnotationText : PlotAnnotation
	{
		public string Text { get; set; } = "";
		public Font Font { get; set; } = Control.DefaultFont;
		public Color ForeColor { get; set; } = Color.Black;
	}

	public class PlotAnnotationTextBox : PlotAnnotationText
	{
		public bool FixedSize { get; set; }
		public PlotFill Fill { get; } = new PlotFill();
	}

	public class PlotAnnotationImage : PlotAnnotation
	{
		public int ImageIndex { get; set; }
	}

	public class PlotAnnotationLine : PlotAnnotation
	{
		public double X2 { get; set; }
		public double Y2 { get; set; }
		public PlotPen Pen { get; } = new PlotPen();
	}

	public class PlotAnnotationCollection : PlotList<PlotAnnotation>
	{
		public PlotAnnotationCollection()
		{
			Rectangle = new PlotTypedList<PlotAnnotationRectangle>(this);
			Text = new PlotTypedList<PlotAnnotationText>(this);
			TextBox = new PlotTypedList<PlotAnnotationTextBox>(this);
			Image = new PlotTypedList<PlotAnnotationImage>(this);
			Line = new PlotTypedList<PlotAnnotationLine>(this);
		}
		public PlotTypedList<PlotAnnotationRectangle> Rectangle { get; }
		public PlotTypedList<PlotAnnotationText> Text { get; }
		public PlotTypedList<PlotAnnotationTextBox> TextBox { get; }
		public PlotTypedList<PlotAnnotationImage> Image { get; }
		public PlotTypedList<PlotAnnotationLine> Line { get; }
	}

	public class PlotTextAlignment { public StringAlignment Style { get; set; } }
	public class PlotTextLayout { public PlotTextAlignment AlignmentHorizontal { get; } = new PlotTextAlignment(); }

	/// <summary>A text docked above the data area.</summary>
	public class PlotLabelBasic : PlotObject
	{
		internal override string NamePrefix => "Label ";
		public string Text { get; set; } = "";
		/// <summary>
		/// DockStyle and DockSide are ignored, and every visible label is drawn from the top of the
		/// plot. Iocomp docks a label on the side it names.
		/// </summary>
		public PlotDockStyleAll DockStyle { get; set; }
		public AlignmentQuadSide DockSide { get; set; }
		public PlotTextLayout TextLayout { get; } = new PlotTextLayout();
	}

	public class PlotToolBarAdapter
	{
		readonly Iocomp.Instrumentation.Plotting.Plot plot;
		internal PlotToolBarAdapter(Iocomp.Instrumentation.Plotting.Plot plot) { this.plot = plot; }
		public void DoButtonClickSelect() { plot.Mode = PlotMouseMode.Select; }
		public void DoButtonClickZoomBox() { plot.Mode = PlotMouseMode.ZoomBox; }
		/// <summary>Axes zoom and axes scroll are toggles: a second click of either returns to select.</summary>
		public void DoButtonClickAxesZoom() { plot.Mode = plot.Mode == PlotMouseMode.AxesZoom ? PlotMouseMode.Select : PlotMouseMode.AxesZoom; }
		public void DoButtonClickAxesScroll()
		{
			plot.Mode = plot.Mode == PlotMouseMode.AxesScroll || plot.Mode == PlotMouseMode.AxesZoom ? PlotMouseMode.Select : PlotMouseMode.AxesScroll;
		}
		public void DoButtonClickZoomIn() { plot.ZoomAll(0.5); }
		public void DoButtonClickZoomOut() { plot.ZoomAll(2); }
		/// <summary>Shows every data cursor when none is visible, else hides them all.</summary>
		public void DoButtonClickDataCursor()
		{
			bool any = false;
			foreach (PlotDataCursorBase c in plot.DataCursors) any |= c.Visible;
			foreach (PlotDataCursorBase c in plot.DataCursors) c.Visible = !any;
		}
		public void DoButtonClickPrint() { plot.PrintAdapter.Print(false); }
		public void DoButtonClickPrintPreview() { plot.PrintAdapter.Print(true); }
		public void DoButtonClickPauseTracking() { foreach (PlotXAxis a in plot.XAxes) a.Tracking.Enabled = false; }
		public void DoButtonClickResumeTracking() { foreach (PlotXAxis a in plot.XAxes) a.Tracking.Enabled = true; }
	}

	/// <summary>Prints the plot through a PrintDocument, one page at a time.</summary>
	public class PlotPrintAdapter
	{
		readonly Iocomp.Instrumentation.Plotting.Plot plot;
		internal PlotPrintAdapter(Iocomp.Instrumentation.Plotting.Plot plot)
		{
			this.plot = plot;
			PrintDialog = new PrintDialog { PrinterSettings = new PrinterSettings(), UseEXDialog = true };
		}
		public PrintDialog PrintDialog { get; }
		public PrintOrientation Orientation { get; set; } = PrintOrientation.Landscape;
		/// <summary>
		/// SizingStyle is ignored here: the plot is always stretched to the page's margin bounds.
		/// Iocomp uses it to choose how the plot is sized on the page.
		/// </summary>
		public PlotPrintSizingStyle SizingStyle { get; set; }
		/// <summary>Margins in inches.</summary>
		public double MarginLeft { get; set; } = 0.5;
		public double MarginTop { get; set; } = 0.5;
		public double MarginRight { get; set; } = 0.5;
		public double MarginBottom { get; set; } = 0.5;
		public bool ShowPrintDialog { get; set; } = true;
		public event Iocomp.Delegates.PrintEventHandler PrintBefore;
		public event Iocomp.Delegates.PrintEventHandler PrintAfter;
		public event Iocomp.Delegates.PrintPageEventHandler PrintPage;

		internal PrintDocument CreateDocument()
		{
			PrintDocument doc = new PrintDocument { PrinterSettings = PrintDialog.PrinterSettings };
			doc.DefaultPageSettings.Landscape = Orientation == PrintOrientation.Landscape;
			doc.DefaultPageSettings.Margins = new Margins((int)(MarginLeft * 100), (int)(MarginRight * 100), (int)(MarginTop * 100), (int)(MarginBottom * 100));
			int page = 0;
			doc.BeginPrint += (s, e) => { page = 0; PrintBefore?.Invoke(plot, new Iocomp.Classes.PrintEventArgs()); };
			doc.PrintPage += (s, e) =>
			{
				Iocomp.Classes.PrintPageEventArgs args = new Iocomp.Classes.PrintPageEventArgs { PageNumber = ++page, Graphics = e.Graphics };
				PrintPage?.Invoke(plot, args);
				plot.Draw(e.Graphics, e.MarginBounds);
				e.HasMorePages = args.HasMorePages;
			};
			doc.EndPrint += (s, e) => PrintAfter?.Invoke(plot, new Iocomp.Classes.PrintEventArgs());
			return doc;
		}

		/// <summary>Prints through the printer, or previews: the pages drawn as images in a window.</summary>
		internal void Print(bool preview)
		{
			if (preview)
			{
				ShowPreview(RenderPages());
				return;
			}
			PrintDocument doc = CreateDocument();
			if (ShowPrintDialog)
			{
				PrintDialog.Document = doc;
				if (PrintDialog.ShowDialog() != DialogResult.OK) return;
			}
			doc.Print();
		}

		/// <summary>Runs the print events over pages of letter size at 100 dpi, without a printer.</summary>
		internal List<Bitmap> RenderPages()
		{
			bool landscape = Orientation == PrintOrientation.Landscape;
			Rectangle page = new Rectangle(0, 0, landscape ? 1100 : 850, landscape ? 850 : 1100);
			Rectangle inside = Rectangle.FromLTRB((int)(MarginLeft * 100), (int)(MarginTop * 100), page.Right - (int)(MarginRight * 100), page.Bottom - (int)(MarginBottom * 100));
			List<Bitmap> pages = new List<Bitmap>();
			PrintBefore?.Invoke(plot, new Iocomp.Classes.PrintEventArgs());
			Iocomp.Classes.PrintPageEventArgs args;
			do
			{
				Bitmap bmp = new Bitmap(page.Width, page.Height);
				bmp.SetResolution(100, 100);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					args = new Iocomp.Classes.PrintPageEventArgs { PageNumber = pages.Count + 1, Graphics = g };
					PrintPage?.Invoke(plot, args);
					plot.Draw(g, inside);
				}
				pages.Add(bmp);
			} while (args.HasMorePages && pages.Count < 500);
			PrintAfter?.Invoke(plot, new Iocomp.Classes.PrintEventArgs());
			return pages;
		}

		static void ShowPreview(List<Bitmap> pages)
		{
			using (Form form = new Form { Text = "Print preview", Size = new Size(900, 700), StartPosition = FormStartPosition.CenterScreen })
			{
				FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
				foreach (Bitmap b in pages)
					panel.Controls.Add(new PictureBox { Image = b, Size = new Size(b.Width * 3 / 4, b.Height * 3 / 4), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White });
				form.Controls.Add(panel);
				form.ShowDialog();
			}
			foreach (Bitmap b in pages) b.Dispose();
		}
	}

	internal enum PlotMouseMode { Select, ZoomBox, AxesZoom, AxesScroll }
}

namespace Iocomp.Instrumentation.Plotting
{
	/// <summary>A plot of channels against X and Y axes.</summary>
	public class Plot : ControlBase
	{
		int updateDepth;
		Point? dragStart;
		Point dragLast;
		PlotDataCursorPointer dragPointer;
		PlotDataCursorBase dragCursor;

		public Plot()
		{
			Channels = new PlotChannelCollection { Owner = this };
			XAxes = new PlotList<PlotXAxis> { Owner = this };
			YAxes = new PlotList<PlotYAxis> { Owner = this };
			DataViews = new PlotList<PlotDataView> { Owner = this };
			DataCursors = new PlotDataCursorCollection { Owner = this };
			Annotations = new PlotAnnotationCollection { Owner = this };
			Labels = new PlotList<PlotLabelBasic> { Owner = this };
			Limits = new PlotList<PlotObject> { Owner = this };
			ToolBarAdapter = new PlotToolBarAdapter(this);
			PrintAdapter = new PlotPrintAdapter(this);
			BackColor = Color.WhiteSmoke;
		}

		public PlotChannelCollection Channels { get; }
		public PlotList<PlotXAxis> XAxes { get; }
		public PlotList<PlotYAxis> YAxes { get; }
		public PlotList<PlotDataView> DataViews { get; }
		public PlotDataCursorCollection DataCursors { get; }
		public PlotAnnotationCollection Annotations { get; }
		public PlotList<PlotLabelBasic> Labels { get; }
		/// <summary>
		/// Limits are held and invalidate the plot when changed, but nothing in this stub draws
		/// them, while Iocomp draws its limits on the data area.
		/// </summary>
		public PlotList<PlotObject> Limits { get; }
		public PlotToolBarAdapter ToolBarAdapter { get; }
		public PlotPrintAdapter PrintAdapter { get; }
		public ImageList ImageListAnnotations { get; set; }
		public bool ContextMenusEnabled { get; set; }
		internal PlotMouseMode Mode { get; set; }

		/// <summary>Between BeginUpdate and EndUpdate added points do not move a tracking axis.</summary>
		public void BeginUpdate() { updateDepth++; }
		public void EndUpdate() { if (updateDepth > 0) updateDepth--; Invalidate(); }
		public void ClearAllData() { foreach (PlotChannelTrace c in Channels) c.Clear(); }

		internal PlotAxis AxisOf(PlotChannelTrace c, bool x) => x ? (PlotAxis)XAxes.Find(c.XAxisName) : YAxes.Find(c.YAxisName);

		internal void PointAdded(PlotChannelTrace c, double x)
		{
			if (updateDepth > 0) return;
			PlotAxis ax = AxisOf(c, true);
			if (ax != null && ax.Tracking.Enabled && x > ax.Max) ax.Min = x - ax.Span;
			Invalidate();
		}

		internal void ZoomAll(double factor)
		{
			foreach (PlotXAxis a in XAxes) a.ZoomBy(factor);
			foreach (PlotYAxis a in YAxes) a.ZoomBy(factor);
		}

		int HeaderHeight()
		{
			int lines = 0;
			foreach (PlotLabelBasic l in Labels)
				if (l.Visible && !string.IsNullOrEmpty(l.Text)) lines = Math.Max(lines, l.Text.TrimEnd().Split('\n').Length);
			return lines * Font.Height;
		}

		/// <summary>The data area inside bounds, leaving room for the labels and the axis texts.</summary>
		internal Rectangle DataArea(Rectangle bounds)
		{
			int header = HeaderHeight();
			Rectangle r = new Rectangle(bounds.Left + 60, bounds.Top + 10 + header, bounds.Width - 75, bounds.Height - 34 - header);
			return new Rectangle(r.Location, new Size(Math.Max(1, r.Width), Math.Max(1, r.Height)));
		}

		internal override void Draw(Graphics g, Rectangle bounds)
		{
			Rectangle area = DataArea(bounds);
			using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, bounds);
			int y0 = bounds.Top + 2;
			foreach (PlotLabelBasic l in Labels)
			{
				if (!l.Visible || string.IsNullOrEmpty(l.Text)) continue;
				using (StringFormat sf = new StringFormat { Alignment = l.TextLayout.AlignmentHorizontal.Style })
				using (Brush b = new SolidBrush(ForeColor))
					g.DrawString(l.Text, Font, b, new RectangleF(bounds.Left + 4, y0, bounds.Width - 8, area.Top - y0), sf);
			}
			if (DataViews.Count > 0 && DataViews[0].FillInside.Brush.Visible)
				using (Brush b = new SolidBrush(DataViews[0].FillInside.Brush.SolidColor)) g.FillRectangle(b, area);
			g.DrawRectangle(Pens.Gray, area);
			DrawAxes(g, area);
			Region clip = g.Clip;
			g.SetClip(area);
			foreach (PlotChannelTrace c in Channels) DrawChannel(g, area, c);
			foreach (PlotAnnotation a in Annotations) DrawAnnotation(g, area, a);
			foreach (PlotDataCursorBase c in DataCursors) DrawCursor(g, area, c);
			if (dragStart.HasValue && Mode == PlotMouseMode.ZoomBox) g.DrawRectangle(Pens.DimGray, DragRect());
			g.Clip = clip;
		}

		void DrawAxes(Graphics g, Rectangle area)
		{
			using (Brush tb = new SolidBrush(ForeColor))
			{
				// Only the first visible X axis and the first visible Y axis get tick labels,
				// evenly spaced with no minor ticks and without reading GeneratorAuto. Iocomp
				// draws every visible axis with its own generated scale.
				foreach (PlotXAxis x in XAxes)
				{
					if (!x.Visible) continue;
					// as many labels as fit, at most five
					int steps = Math.Max(1, Math.Min(4, (int)(area.Width / (g.MeasureString(x.TextFormatting.Format(x.Min), Font).Width + 16))));
					for (int k = 0; k <= steps; k++)
					{
						double v = x.Min + k * x.Span / steps;
						float px = x.ToPixel(v, area);
						string s = x.TextFormatting.Format(v);
						SizeF sz = g.MeasureString(s, Font);
						g.DrawLine(Pens.Gray, px, area.Bottom, px, area.Bottom + 4);
						g.DrawString(s, Font, tb, Math.Max(0, Math.Min(px - sz.Width / 2, area.Right + 14 - sz.Width)), area.Bottom + 5);
					}
					break;
				}
				foreach (PlotYAxis y in YAxes)
				{
					if (!y.Visible) continue;
					using (Brush yb = new SolidBrush(y.Color))
					{
						for (int k = 0; k <= 4; k++)
						{
							double v = y.Min + k * y.Span / 4;
							float py = y.ToPixel(v, area);
							string s = y.TextFormatting.Format(v);
							SizeF sz = g.MeasureString(s, Font);
							g.DrawString(s, Font, yb, area.Left - sz.Width - 2, py - sz.Height / 2);
						}
					}
					break;
				}
			}
		}

		void DrawChannel(Graphics g, Rectangle area, PlotChannelTrace c)
		{
			PlotAxis xa = AxisOf(c, true), ya = AxisOf(c, false);
			if (!c.Visible || xa == null || ya == null || c.Count == 0) return;
			using (Pen pen = new Pen(c.Trace.Color, Math.Max(1, c.Trace.Thickness)))
			using (Brush mb = new SolidBrush(c.Trace.Color))
			{
				if (c.Trace.Style == PlotPenStyle.Dash) pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				if (c.Trace.Style == PlotPenStyle.Dot) pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				List<PointF> run = new List<PointF>();
				List<Tuple<PointF, PointF, PlotPen>> own = new List<Tuple<PointF, PointF, PlotPen>>();
				for (int i = 0; i <= c.Count; i++)
				{
					PlotDataPointTrace p = i < c.Count ? c[i] : null;
					if (p == null || p.Null)
					{
						if (c.Trace.Visible && run.Count > 1) g.DrawLines(pen, run.ToArray());
						run.Clear();
						continue;
					}
					PointF pt = new PointF(xa.ToPixel(p.X, area), ya.ToPixel(p.Y, area));
					if (c.DrawCustomDataPointAttributes && p.Trace != null && run.Count > 0)
						own.Add(Tuple.Create(run[run.Count - 1], pt, p.Trace));
					run.Add(pt);
					if (c.Markers.Visible && area.Contains(Point.Round(pt)))
					{
						// Every marker is drawn as a filled square in the trace colour, ignoring
						// Style and Fill, whereas Iocomp draws the marker style and fill that are
						// set.
						int s = Math.Max(2, c.Markers.Size);
						g.FillRectangle(mb, pt.X - s, pt.Y - s, 2 * s, 2 * s);
					}
				}
				foreach (Tuple<PointF, PointF, PlotPen> seg in own)
					using (Pen p = new Pen(seg.Item3.Color, Math.Max(1, seg.Item3.Thickness))) g.DrawLine(p, seg.Item1, seg.Item2);
			}
		}

		RectangleF AnnotationRect(PlotAnnotation a, Rectangle area, out PlotAxis xa, out PlotAxis ya)
		{
			xa = XAxes.Find(a.XAxisName);
			ya = YAxes.Find(a.YAxisName);
			if (xa == null || ya == null) return RectangleF.Empty;
			float x = xa.ToPixel(a.X, area), y = ya.ToPixel(a.Y, area);
			float w = Math.Abs(xa.ToPixel(a.X + a.Width, area) - xa.ToPixel(a.X, area));
			float h = Math.Abs(ya.ToPixel(a.Y + a.Height, area) - ya.ToPixel(a.Y, area));
			if (a is PlotAnnotationImage) { w = h = 16; }
			return new RectangleF(x - w / 2, y - h / 2, w, h);
		}

		void DrawAnnotation(Graphics g, Rectangle area, PlotAnnotation a)
		{
			if (!a.Visible) return;
			RectangleF r = AnnotationRect(a, area, out PlotAxis xa, out PlotAxis ya);
			if (xa == null) return;
			if (a is PlotAnnotationRectangle rect)
			{
				if (rect.Fill.Brush.Visible) using (Brush b = new SolidBrush(rect.Fill.Brush.SolidColor)) g.FillRectangle(b, r);
				using (Pen p = new Pen(rect.Fill.Pen.Color)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
			}
			else if (a is PlotAnnotationText text)
			{
				SizeF sz = g.MeasureString(text.Text ?? "", text.Font);
				RectangleF tr = new RectangleF(r.X + r.Width / 2 - sz.Width / 2, r.Y + r.Height / 2 - sz.Height / 2, sz.Width, sz.Height);
				if (a is PlotAnnotationTextBox box && box.Fill.Brush.Visible)
					using (Brush b = new SolidBrush(box.Fill.Brush.SolidColor)) g.FillRectangle(b, tr);
				using (Brush b = new SolidBrush(text.ForeColor)) g.DrawString(text.Text ?? "", text.Font, b, tr.Location);
			}
			else if (a is PlotAnnotationImage img)
			{
				if (ImageListAnnotations != null && img.ImageIndex >= 0 && img.ImageIndex < ImageListAnnotations.Images.Count)
					g.DrawImage(ImageListAnnotations.Images[img.ImageIndex], r);
				else g.DrawRectangle(Pens.Red, r.X, r.Y, r.Width, r.Height);
			}
			else if (a is PlotAnnotationLine line)
			{
				using (Pen p = new Pen(line.Pen.Color, Math.Max(1, line.Pen.Thickness)))
					g.DrawLine(p, xa.ToPixel(line.X, area), ya.ToPixel(line.Y, area), xa.ToPixel(line.X2, area), ya.ToPixel(line.Y2, area));
			}
		}

		void DrawCursor(Graphics g, Rectangle area, PlotDataCursorBase c)
		{
			if (!c.Visible) return;
			c.UpdateHint(false);
			using (Pen p = new Pen(c.Color))
			{
				foreach (PlotDataCursorPointer ptr in c.TwoPointers ? new[] { c.Pointer1, c.Pointer2 } : new[] { c.Pointer1 })
				{
					if (c.AcrossY)
					{
						float y = (float)(area.Bottom - ptr.Position * area.Height);
						g.DrawLine(p, area.Left, y, area.Right, y);
					}
					else
					{
						float x = (float)(area.Left + ptr.Position * area.Width);
						g.DrawLine(p, x, area.Top, x, area.Bottom);
					}
				}
			}
			if (c.Hint.Visible && !c.Hint.Hide && !string.IsNullOrEmpty(c.Hint.Text))
				using (Brush b = new SolidBrush(ForeColor))
					g.DrawString(c.Hint.Text, Font, b, (float)(area.Left + c.Pointer1.Position * area.Width) + 3, area.Top + 3);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics, ClientRectangle);
		}

		Rectangle DragRect()
		{
			Point a = dragStart.Value;
			return Rectangle.FromLTRB(Math.Min(a.X, dragLast.X), Math.Min(a.Y, dragLast.Y), Math.Max(a.X, dragLast.X), Math.Max(a.Y, dragLast.Y));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			Focus();
			dragStart = dragLast = e.Location;
			dragPointer = null;
			if (Mode != PlotMouseMode.Select) return;
			Rectangle area = DataArea(ClientRectangle);
			double best = 8;
			foreach (PlotDataCursorBase c in DataCursors)
			{
				if (!c.Visible) continue;
				foreach (PlotDataCursorPointer ptr in c.TwoPointers ? new[] { c.Pointer1, c.Pointer2 } : new[] { c.Pointer1 })
				{
					double d = c.AcrossY ? Math.Abs(area.Bottom - ptr.Position * area.Height - e.Y) : Math.Abs(area.Left + ptr.Position * area.Width - e.X);
					if (d < best) { best = d; dragPointer = ptr; dragCursor = c; }
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragStart.HasValue) return;
			Rectangle area = DataArea(ClientRectangle);
			int dx = e.X - dragLast.X, dy = e.Y - dragLast.Y;
			dragLast = e.Location;
			if (dragPointer != null)
			{
				double pos = dragCursor.AcrossY ? (area.Bottom - e.Y) / (double)area.Height : (e.X - area.Left) / (double)area.Width;
				pos = Math.Max(0, Math.Min(1, pos));
				// a cursor moved on its master moves the pointers of the other visible cursors too
				foreach (PlotDataCursorBase c in DataCursors)
					if (c.Visible && (c == dragCursor || dragCursor.MasterControl) && c.AcrossY == dragCursor.AcrossY)
						(dragPointer == dragCursor.Pointer2 && c.TwoPointers ? c.Pointer2 : c.Pointer1).Position = pos;
			}
			else if (Mode == PlotMouseMode.AxesScroll)
			{
				foreach (PlotXAxis a in XAxes) a.Min -= dx * a.Span / area.Width;
				foreach (PlotYAxis a in YAxes) a.Min += dy * a.Span / area.Height;
			}
			else if (Mode == PlotMouseMode.AxesZoom)
			{
				foreach (PlotXAxis a in XAxes) if (dx != 0) a.ZoomBy(Math.Exp(-dx / (double)area.Width));
				foreach (PlotYAxis a in YAxes) if (dy != 0) a.ZoomBy(Math.Exp(dy / (double)area.Height));
			}
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (dragStart.HasValue && Mode == PlotMouseMode.ZoomBox)
			{
				Rectangle r = DragRect();
				if (r.Width > 3 && r.Height > 3 && !(DataViews.Count > 0 && DataViews[0].RaiseBeforeZoomBox(r)))
				{
					foreach (PlotXAxis a in XAxes) a.Zoom(r);
					foreach (PlotYAxis a in YAxes) a.Zoom(r);
				}
			}
			dragStart = null;
			dragPointer = null;
			Invalidate();
		}

		/// <summary>A double click on an annotation, else on a data point, raises its DoubleClick.</summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			Rectangle area = DataArea(ClientRectangle);
			for (int i = Annotations.Count - 1; i >= 0; i--)
			{
				PlotAnnotation a = Annotations[i];
				if (!a.Visible || !a.Enabled) continue;
				RectangleF r = AnnotationRect(a, area, out PlotAxis xa, out PlotAxis ya);
				r.Inflate(4, 4);
				if (xa != null && r.Contains(e.Location)) { a.RaiseDoubleClick(e); return; }
			}
			PlotChannelTrace hit = null;
			int hitIndex = -1;
			double best = 6;
			foreach (PlotChannelTrace c in Channels)
			{
				PlotAxis xa = AxisOf(c, true), ya = AxisOf(c, false);
				if (!c.Visible || xa == null || ya == null) continue;
				for (int i = 0; i < c.Count; i++)
				{
					if (c[i].Null) continue;
					double d = Math.Max(Math.Abs(xa.ToPixel(c[i].X, area) - e.X), Math.Abs(ya.ToPixel(c[i].Y, area) - e.Y));
					if (d < best) { best = d; hit = c; hitIndex = i; }
				}
			}
			hit?.RaiseDataPointDoubleClick(hitIndex);
		}
	}

	/// <summary>A tool bar whose buttons run their Command on the Plot.</summary>
	public class PlotToolBarStandard : ToolBar
	{
		public Plot Plot { get; set; }
		public void LoadingBegin() { SuspendLayout(); }
		public void LoadingEnd() { ResumeLayout(false); }
		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			base.OnButtonClick(e);
			PlotToolBarButton b = e.Button as PlotToolBarButton;
			if (Plot == null || b == null) return;
			PlotToolBarAdapter t = Plot.ToolBarAdapter;
			switch (b.Command)
			{
				case PlotToolBarCommandStyle.ZoomInCommand: t.DoButtonClickZoomIn(); break;
				case PlotToolBarCommandStyle.ZoomOutCommand: t.DoButtonClickZoomOut(); break;
				case PlotToolBarCommandStyle.ZoomBoxCommand: t.DoButtonClickZoomBox(); break;
				case PlotToolBarCommandStyle.ZoomAxesCommand: t.DoButtonClickAxesZoom(); break;
				case PlotToolBarCommandStyle.ScrollAxesCommand: t.DoButtonClickAxesScroll(); break;
				case PlotToolBarCommandStyle.SelectCommand: t.DoButtonClickSelect(); break;
				case PlotToolBarCommandStyle.DataCursorCommand: t.DoButtonClickDataCursor(); break;
				case PlotToolBarCommandStyle.PrintCommand: t.DoButtonClickPrint(); break;
				case PlotToolBarCommandStyle.PreviewCommand: t.DoButtonClickPrintPreview(); break;
				case PlotToolBarCommandStyle.PauseTrackingCommand: t.DoButtonClickPauseTracking(); break;
				case PlotToolBarCommandStyle.ResumeTrackingCommand: t.DoButtonClickResumeTracking(); break;
			}
		}
	}

	public class PlotToolBarButton : ToolBarButton
	{
		public PlotToolBarCommandStyle Command { get; set; }
		public void LoadingBegin() { }
		public void LoadingEnd() { }
	}
}
