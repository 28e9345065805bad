// Stand-in for the Iocomp instrumentation library (commercial, not served by any registry):
// the control base, scales and the Thermometer, SevenSegmentAnalog, DisplayDouble and
// GaugeLinear gauges that Navigator6000 uses. Not a renderer: each gauge keeps what the code
// sets and draws its value plainly (a bar and the value as text).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Types;

namespace Iocomp.Classes
{
	public class ColorSetting { public Color Color { get; set; } = Color.Black; }

	/// <summary>Base of every Iocomp control.</summary>
	public class ControlBase : Control
	{
		public ControlBase()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}
		public ColorSetting Border { get; } = new ColorSetting();
		public double UpdateFrameRate { get; set; }
		public bool SnapShotTransparent { get; set; }
		public void LoadingBegin() { SuspendLayout(); }
		public void LoadingEnd() { ResumeLayout(false); Invalidate(); }

		/// <summary>Draws the control into g within bounds (screen and print).</summary>
		internal virtual void Draw(Graphics g, Rectangle bounds) { }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.Clear(BackColor);
			Draw(e.Graphics, ClientRectangle);
			using (Pen p = new Pen(Border.Color)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
		}
	}

	/// <summary>Min and Span of a scale; PropertyChanged fires when either changes.</summary>
	public class ScaleRange
	{
		double min, span = 100;
		internal event Action Changed;
		public event Iocomp.Delegates.PropertyChangeEventHandler PropertyChanged;
		public double Min { get { return min; } set { if (min != value) { min = value; Raise("Min"); } } }
		public double Span { get { return span; } set { if (span != value) { span = value; Raise("Span"); } } }
		public double Max { get { return min + span; } set { Span = value - min; } }
		void Raise(string name)
		{
			Changed?.Invoke();
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}

	public class ScaleTickBase { public Color Color { get; set; } = Color.Black; }
	public class ScaleTickLabel : ScaleTickBase { public Color ForeColor { get; set; } = Color.Black; }
	public class ScaleTickMajor : ScaleTickLabel { }
	public class ScaleTickMinor : ScaleTickBase { }

	public class ScaleGeneratorAuto
	{
		public int MinorCount { get; set; }
		public double DesiredIncrement { get; set; }
	}

	/// <summary>
	/// Only the major tick colours are read here, for the bar outline and the Min and Max labels.
	/// Minor ticks, GeneratorAuto and LineInnerVisible are stored but never drawn, whereas Iocomp
	/// draws a full scale of major and minor ticks.
	/// </summary>
	public class ScaleDisplay
	{
		public ScaleTickMajor TickMajor { get; } = new ScaleTickMajor();
		public ScaleTickMinor TickMinor { get; } = new ScaleTickMinor();
		public ScaleGeneratorAuto GeneratorAuto { get; } = new ScaleGeneratorAuto();
		public bool LineInnerVisible { get; set; }
	}

	/// <summary>How a double is shown as text.</summary>
	public class TextFormatDouble
	{
		public TextFormatDoubleStyle Style { get; set; } = TextFormatDoubleStyle.Double;
		public PrecisionStyle PrecisionStyle { get; set; }
		public int Precision { get; set; } = 2;
		public string DateTimeFormat { get; set; } = "HH:mm:ss";

		public string Format(double value)
		{
			if (Style == TextFormatDoubleStyle.DateTime)
			{
				try { return DateTime.FromOADate(value).ToString(DateTimeFormat); }
				catch (ArgumentException) { return value.ToString(); }
			}
			return value.ToString("F" + Math.Max(0, Precision));
		}
	}

	public class ColorSection
	{
		public Color Color { get; set; } = Color.Red;
		public double Start { get; set; }
		public double Stop { get; set; } = 50;
	}

	public class PointerGaugeLinear
	{
		double value;
		internal Action Changed;
		public Color Color { get; set; } = Color.Blue;
		public double Value { get { return value; } set { this.value = value; Changed?.Invoke(); } }
		/// <summary>
		/// Margin, Size and Style are stored but not drawn in this stub. Only the first pointer's
		/// Value and Color reach the bar, while Iocomp draws every pointer of the collection in its
		/// own style.
		/// </summary>
		public int Margin { get; set; }
		public int Size { get; set; }
		public PointerStyleGauge Style { get; set; }
	}

	public class PointerCollection : System.Collections.ObjectModel.Collection<PointerGaugeLinear>
	{
		readonly Action changed;
		internal PointerCollection(Action changed) { this.changed = changed; }
		protected override void InsertItem(int index, PointerGaugeLinear item) { item.Changed = changed; base.InsertItem(index, item); changed(); }
	}

	public class PointerThermometer { public Color ForeColor { get; set; } = Color.Red; }

	/// <summary>
	/// ShowOffSegments, Size and Separation, like DigitCount below, are only stored in this stub.
	/// The value is written as bold monospace text in ColorOn, where Iocomp builds each digit from
	/// segments.
	/// </summary>
	public class SegmentSettings
	{
		public bool ShowOffSegments { get; set; }
		public Color ColorOn { get; set; } = Color.Lime;
		public int Size { get; set; }
		public int Separation { get; set; }
	}

	/// <summary>A gauge with a scale: its value drawn as a bar across the range, and as text.</summary>
	public abstract class GaugeBase : ControlBase
	{
		protected GaugeBase() { ScaleRange.Changed += Invalidate; }
		public ScaleRange ScaleRange { get; } = new ScaleRange();
		public ScaleDisplay ScaleDisplay { get; } = new ScaleDisplay();
		protected abstract double GaugeValue { get; }
		protected abstract Color BarColor { get; }

		internal override void Draw(Graphics g, Rectangle b)
		{
			double frac = ScaleRange.Span == 0 ? 0 : (GaugeValue - ScaleRange.Min) / ScaleRange.Span;
			frac = Math.Max(0, Math.Min(1, frac));
			Rectangle bar = new Rectangle(b.X + 4, b.Y + 16, Math.Max(1, b.Width / 3), Math.Max(1, b.Height - 22));
			using (Pen p = new Pen(ScaleDisplay.TickMajor.Color)) g.DrawRectangle(p, bar);
			int h = (int)(bar.Height * frac);
			using (Brush br = new SolidBrush(BarColor)) g.FillRectangle(br, bar.X + 1, bar.Bottom - h, bar.Width - 1, h);
			using (Brush tb = new SolidBrush(ScaleDisplay.TickMajor.ForeColor))
			{
				g.DrawString(ScaleRange.Max.ToString("G5"), Font, tb, bar.Right + 2, bar.Y);
				g.DrawString(ScaleRange.Min.ToString("G5"), Font, tb, bar.Right + 2, bar.Bottom - Font.Height);
			}
			using (Brush vb = new SolidBrush(ForeColor)) g.DrawString(GaugeValue.ToString("G6"), Font, vb, b.X + 2, b.Y + 1);
		}
	}

	/// <summary>A numeric readout: the value as text.</summary>
	public abstract class DisplayBase : ControlBase
	{
		protected abstract string ValueText { get; }
		protected virtual Color TextColor => ForeColor;
		protected virtual Font TextFont => Font;
		internal override void Draw(Graphics g, Rectangle b)
		{
			using (Brush br = new SolidBrush(TextColor))
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
			{
				Font font = TextFont;
				g.DrawString(ValueText, font, br, b, sf);
				if (font != Font) font.Dispose();
			}
		}
	}

	public class SevenSegmentBase : DisplayBase
	{
		double value;
		int precision;
		public ColorSetting Outline { get; } = new ColorSetting();
		public SegmentSettings Segment { get; } = new SegmentSettings();
		public int DigitCount { get; set; } = 4;
		public int Precision { get { return precision; } set { precision = value; Invalidate(); } }
		public double Value { get { return value; } set { this.value = value; Invalidate(); } }
		protected override string ValueText => value.ToString("F" + Math.Max(0, precision));
		protected override Color TextColor => Segment.ColorOn;
		public SevenSegmentBase() { BackColor = Color.Black; }
		/// <summary>The digits fill the height, as segments would.</summary>
		protected override Font TextFont => new Font(FontFamily.GenericMonospace, Math.Max(8, Height * 0.6f), FontStyle.Bold, GraphicsUnit.Pixel);
	}
}

namespace Iocomp.Instrumentation.Standard
{
	using Iocomp.Classes;

	public class Thermometer : GaugeBase
	{
		double value;
		public PointerThermometer Pointer { get; } = new PointerThermometer();
		public double Value { get { return value; } set { this.value = value; Invalidate(); } }
		protected override double GaugeValue => value;
		protected override Color BarColor => Pointer.ForeColor;
	}

	public class GaugeLinear : GaugeBase
	{
		public List<ColorSection> ColorSections { get; } = new List<ColorSection>();
		public PointerCollection Pointers { get; }
		public GaugeLinear() { Pointers = new PointerCollection(Invalidate); }
		protected override double GaugeValue => Pointers.Count > 0 ? Pointers[0].Value : 0;
		/// <summary>
		/// The whole bar takes the colour of the first section that contains the value, whereas
		/// Iocomp draws colour sections as bands along the scale.
		/// </summary>
		protected override Color BarColor
		{
			get
			{
				foreach (ColorSection s in ColorSections)
					if (GaugeValue >= s.Start && GaugeValue <= s.Stop) return s.Color;
				return Pointers.Count > 0 ? Pointers[0].Color : ForeColor;
			}
		}
	}

	public class SevenSegmentAnalog : SevenSegmentBase { }

	public class DisplayDouble : DisplayBase
	{
		double value;
		public TextFormatDouble TextFormatting { get; } = new TextFormatDouble { Style = TextFormatDoubleStyle.FixedPoint };
		public double Value { get { return value; } set { this.value = value; Invalidate(); } }
		protected override string ValueText => TextFormatting.Format(value);
	}
}
