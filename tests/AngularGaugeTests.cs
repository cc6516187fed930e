using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class AngularGaugeTests
	{
		/// <summary>The handle of the container's native child of that name, as the renderer keeps it.</summary>
		static int ChildOf(object Container, string Name)
		{
			return Native.HandleOf(new Vcl.VclProperty((Vcl.IVclContainer)Container, Name));
		}

		static uint Argb(Color Color)
		{
			return unchecked((uint)Color.ToArgb());
		}

		/// <summary>The managed list and the native items agree in count, order and values.</summary>
		static void AssertInStep(AnalogGaugeRanges Ranges, params float[] Values)
		{
			var NativeRanges = new AnalogGaugeRanges(Native.HandleOf(Ranges));
			Assert.NotEqual(0, Native.HandleOf(Ranges));
			Assert.Equal(Values.Length, Ranges.Count);
			Assert.Equal(Values.Length, NativeRanges.Count);
			for(int Index = 0; Index < Values.Length; Index++)
			{
				Assert.Equal(Values[Index], Ranges[Index].Range);
				Assert.Equal(Values[Index], NativeRanges[Index].Range);
				Assert.Equal(Ranges[Index].Color.ToArgb(), NativeRanges[Index].Color.ToArgb());
			}
		}

		static AnalogGaugeRange Range(float Value)
		{
			return new AnalogGaugeRange { Range = Value, Color = Color.FromArgb((int)Value * 0x10101 | unchecked((int)0xFF000000)) };
		}

		[Fact]
		public void AngularGaugeOnTheExampleFormKeepsItsValuesAndReachesItsNativeChildren()
		{
			using(var Form = new Example.MainForm())
			{
				AngularGauge Gauge = Form.AngularGauge;
				Assert.Equal(100, Gauge.Max);
				Gauge.Min = 10;
				Gauge.Value = 150;
				Assert.Equal(10, Gauge.Min);
				Assert.Equal(150, Gauge.Value);
				Assert.Equal(150, Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Gauge), "Value"));

				Gauge.Scale.Reversed = true;
				Gauge.Scale.Precision.NumberDigits = 2;
				Gauge.Scale.MajorTicks.Count = 6;
				Gauge.Scale.MinorTicks.Labels.Angle = 45;
				Gauge.Hand.Color = Color.Navy;
				Gauge.Center.Top.Color = Color.Gold;
				Gauge.Glass.Visible = false;
				Assert.Equal(1, Native.Int(Gauge.Scale, "Reversed"));
				Assert.Equal(2u, Native.Cardinal(Gauge.Scale.Precision, "NumberDigits"));
				Assert.Equal(6u, Native.Cardinal(Gauge.Scale.MajorTicks, "Count"));
				Assert.Equal(45f, Vcl.Native.Access.VCL_GetFloatProperty(Native.HandleOf(Gauge.Scale.MinorTicks.Labels), "Angle"));
				Assert.Equal(Argb(Color.Navy), Native.Cardinal(Gauge.Hand, "Color"));
				Assert.Equal(Color.Gold.ToArgb(), Gauge.Center.Top.Color.ToArgb());
				Assert.False(Gauge.Glass.Visible);

				Assert.Equal(ChildOf(Gauge, "Scale"), Native.HandleOf(Gauge.Scale));
				Assert.Equal(ChildOf(Gauge.Scale, "Precision"), Native.HandleOf(Gauge.Scale.Precision));
				Assert.Equal(ChildOf(Gauge.Scale.MinorTicks, "Labels"), Native.HandleOf(Gauge.Scale.MinorTicks.Labels));
				Assert.Equal(ChildOf(Gauge.Center, "Top"), Native.HandleOf(Gauge.Center.Top));
				foreach(string Name in new[] { "Hand", "Glass", "Caption", "Border", "Ranges" })
					Assert.Equal(ChildOf(Gauge, Name), Native.HandleOf(Gauge.GetType().GetProperty(Name).GetValue(Gauge, null)));
			}
		}

		[Fact]
		public void AssignedSubPropertiesCopyTheirValuesInWithoutKeepingTheOtherObject()
		{
			using(var Gauge = new AngularGauge())
			using(var Other = new AngularGauge())
			{
				// A source on a native object: its values are read from there.
				Other.Hand.Color = Color.Teal;
				Other.Scale.Reversed = true;
				Other.Scale.MinAngle = 20;
				Other.Scale.Precision.FixedPrecision = false;
				Other.Scale.MajorTicks.Labels.Visible = true;
				Other.Scale.MinorTicks.Count = 3;
				Gauge.Hand = Other.Hand;
				Gauge.Scale = Other.Scale;

				Assert.NotSame(Other.Hand, Gauge.Hand);
				Assert.NotSame(Other.Scale, Gauge.Scale);
				Assert.Equal(ChildOf(Gauge, "Hand"), Native.HandleOf(Gauge.Hand));
				Assert.Equal(Argb(Color.Teal), Native.Cardinal(Gauge.Hand, "Color"));
				Assert.Equal(1, Native.Int(Gauge.Scale, "Reversed"));
				Assert.Equal(20f, Gauge.Scale.MinAngle);
				Assert.Equal(0, Native.Int(Gauge.Scale.Precision, "FixedPrecision"));
				Assert.Equal(1, Native.Int(Gauge.Scale.MajorTicks.Labels, "Visible"));
				Assert.Equal(3u, Native.Cardinal(Gauge.Scale.MinorTicks, "Count"));

				// Later changes on either side stay on that side.
				Other.Hand.Color = Color.Red;
				Assert.Equal(Argb(Color.Teal), Native.Cardinal(Gauge.Hand, "Color"));

				// A source without a native object: only what was set on it is copied in.
				Gauge.Glass.LightColor = Color.Red;
				var Glass = new Glass { Color = Color.Pink };
				var Center = new AnalogGaugeCenter();
				Center.Bottom.Color = Color.Lime;
				var Ranges = new AnalogGaugeScaleRanges { Color = Color.Olive };
				Ranges.Ranges.Add(Range(5));
				Gauge.Glass = Glass;
				Gauge.Center = Center;
				Gauge.Ranges = Ranges;

				Assert.Equal(Argb(Color.Pink), Native.Cardinal(Gauge.Glass, "Color"));
				Assert.Equal(Argb(Color.Red), Native.Cardinal(Gauge.Glass, "LightColor"));
				Assert.Equal(Argb(Color.Lime), Native.Cardinal(Gauge.Center.Bottom, "Color"));
				Assert.Equal(Argb(Color.Olive), Native.Cardinal(Gauge.Ranges, "Color"));
				Assert.NotSame(Ranges.Ranges, Gauge.Ranges.Ranges);
				AssertInStep(Gauge.Ranges.Ranges, 5);
				Assert.Equal(0, Native.HandleOf(Glass));

				// A null source gives sub-objects whose own children are there to set.
				Gauge.Scale = null;
				Gauge.Center = null;
				Gauge.Scale.Precision.FixedPrecision = false;
				Assert.Equal(0, Native.Int(Gauge.Scale.Precision, "FixedPrecision"));
				Assert.Equal(ChildOf(Gauge.Scale.MajorTicks.MaxTick, "TickLabel"), Native.HandleOf(Gauge.Scale.MajorTicks.MaxTick.TickLabel));
				Assert.Equal(ChildOf(Gauge.Center.Top, "Size"), Native.HandleOf(Gauge.Center.Top.Size));
			}
		}

		[Fact]
		public void RangesKeepTheManagedListAndTheNativeItemsInStep()
		{
			using(var Gauge = new AngularGauge())
			{
				AnalogGaugeRanges Ranges = Gauge.Ranges.Ranges;
				Assert.Equal(ChildOf(Gauge.Ranges, "Ranges"), Native.HandleOf(Ranges));
				AnalogGaugeRange First = Range(1);
				Ranges.Add(First);
				Ranges.Add().Range = 3;
				Ranges.AddRange(new[] { Range(4) });
				Ranges.Insert(1, Range(9));
				AssertInStep(Ranges, 1, 9, 3, 4);

				Assert.Equal(0, Ranges.IndexOf(First));
				Ranges.Remove(First);
				Assert.Equal(-1, Ranges.IndexOf(First));
				Assert.Equal(1f, First.Range);
				Ranges[1] = Range(7);
				Ranges.Remove(0);
				AssertInStep(Ranges, 7, 4);

				var Editor = (UITypeEditor)TypeDescriptor.GetEditor(Ranges, typeof(UITypeEditor));
				Assert.Equal("AnalogGaugeRangesCollectionEditor", Editor.GetType().Name);
				var Flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
				var Created = (AnalogGaugeRange)Editor.GetType().GetMethod("CreateInstance", Flags, null, new[] { typeof(Type) }, null)
					.Invoke(Editor, new object[] { typeof(AnalogGaugeRange) });
				Created.Range = 8;
				Editor.GetType().GetMethod("SetItems", Flags).Invoke(Editor, new object[] { Ranges, new object[] { Ranges[0], Created } });
				AssertInStep(Ranges, 7, 8);
			}
		}

		[Fact]
		public void MinMaxAndControlHandsReachTheirOwnNativeObjects()
		{
			using(var Hand = new GaugeMinMaxHandElement())
			{
				Hand.Mode = GaugeMinMaxMode.MinMax;
				Hand.AutoReset.Interval = 250;
				Hand.Reset();
				Hand.Reset();
				Assert.Equal((int)GaugeMinMaxMode.MinMax, Native.Int(Hand, "Mode"));
				Assert.Equal(ChildOf(Hand, "AutoReset"), Native.HandleOf(Hand.AutoReset));
				Assert.Equal(250, Native.Int(Hand.AutoReset, "Interval"));
				Assert.Equal(250, Hand.AutoReset.Interval);
				Assert.Equal(2, Native.Int(Hand, "Resets"));
				Assert.Equal(0, Native.Int(Hand.AutoReset, "Resets"));
			}

			using(var Form = new Form())
			{
				var MinMax = new GaugeMinMaxHandElement((IComponent)Form);
				var Control = new ExternalGaugeControlHandElement((IComponent)Form);
				MinMax.Mode = GaugeMinMaxMode.Max;
				Assert.Equal(GaugeMinMaxMode.Max, MinMax.Mode);

				var Gauge = new AngularGauge();
				Form.Controls.Add(Gauge);
				Gauge.Elements.Add(MinMax);
				Gauge.Elements.Add(Control);

				Assert.NotEqual(0, Native.HandleOf(MinMax));
				Assert.Equal(GaugeMinMaxMode.Max, MinMax.Mode);
				MinMax.Mode = GaugeMinMaxMode.MinMax;
				Assert.Equal((int)GaugeMinMaxMode.MinMax, Native.Int(MinMax, "Mode"));
				MinMax.Reset();
				Assert.Equal(1, Native.Int(MinMax, "Resets"));

				int ControlHandle = Native.HandleOf(Control);
				Assert.NotEqual(0, ControlHandle);
				Assert.Equal(Ixvotix.InstrumentLab.Native.TILExternalGaugeControlHandElement.GetHand(ControlHandle), Native.HandleOf(Control.Hand));
				Control.Hand.SelectedColor = Color.Red;
				Control.Hand.Selected = true;
				Assert.Equal(Argb(Color.Red), Native.Cardinal(Control.Hand, "SelectedColor"));
				Assert.Equal(1, Native.Int(Control.Hand, "Selected"));

				var Other = new ControlAngularGaugeHand { MouseOverColor = Color.Blue };
				Control.Hand = Other;
				Assert.NotSame(Other, Control.Hand);
				Assert.Equal(Ixvotix.InstrumentLab.Native.TILExternalGaugeControlHandElement.GetHand(ControlHandle), Native.HandleOf(Control.Hand));
				Assert.Equal(Argb(Color.Blue), Native.Cardinal(Control.Hand, "MouseOverColor"));
			}
		}
	}
}
