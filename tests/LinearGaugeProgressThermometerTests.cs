using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class LinearGaugeProgressThermometerTests
	{
		/// <summary>The native child of that name under the object's own native object.</summary>
		static int Child(object owner, string name) => Vcl.Native.Access.GetChild(Native.HandleOf(owner), name);
		static double Double(object instrument, string name) => Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(instrument), name);
		static uint Argb(Color color) => unchecked((uint)color.ToArgb());

		/// <summary>Each named sub-property object stands for the owner's native child of its name.</summary>
		static void AssertChildren(object owner, params string[] names)
		{
			foreach(string Name in names)
				Assert.Equal(Child(owner, Name), Native.HandleOf(owner.GetType().GetProperty(Name).GetValue(owner, null)));
		}

		[Fact]
		public void LinearGaugeOnTheExampleFormKeepsItsValueRailAndHand()
		{
			using(var Form = new Example.MainForm())
			{
				LinearGauge Gauge = Form.LinearGauge;
				Gauge.Max = 80;
				Gauge.Curved = false;
				Gauge.Rail.Color = Color.FromArgb(10, 20, 30, 40);
				Gauge.Hand.Visible = false;

				Assert.Equal(60, Gauge.Value);
				Assert.Equal(new[] { 60.0, 80 }, new[] { Double(Gauge, "Value"), Double(Gauge, "Max") });
				Assert.Equal(0, Native.Int(Gauge, "Curved"));
				Assert.Equal(0x0A141E28u, Native.Cardinal(Gauge.Rail, "Color"));
				Assert.Equal(0, Native.Int(Gauge.Hand, "Visible"));
				AssertChildren(Gauge, "Rail", "Hand", "Scale", "Ranges", "Caption", "Glass", "Border", "Rotation");
				AssertChildren(Gauge.Rail, "Position", "Width", "Length");
				AssertChildren(Gauge.Hand, "Width", "TipWidth", "TipLength", "TailIndentSize", "Length");
			}
		}

		[Fact]
		public void ProgressBarOnTheExampleFormKeepsItsValueAndGauge()
		{
			using(var Form = new Example.MainForm())
			{
				ProgressBar Bar = Form.ProgressBar;
				Bar.Min = 5;
				Bar.Gauge.Background.BlockColor = Color.Red;
				Bar.Gauge.Blocks.Monolithic = false;

				Assert.Equal(30, Bar.Value);
				Assert.Equal(new[] { 30.0, 5 }, new[] { Double(Bar, "Value"), Double(Bar, "Min") });
				Assert.Equal(0xFFFF0000u, Native.Cardinal(Bar.Gauge.Background, "BlockColor"));
				Assert.Equal(0, Native.Int(Bar.Gauge.Blocks, "Monolithic"));
				AssertChildren(Bar, "Rotation", "Border", "Gauge");
			}
		}

		[Fact]
		public void ThermometerOnTheExampleFormKeepsItsValueReservoirAndBevel()
		{
			using(var Form = new Example.MainForm())
			{
				Thermometer Thermometer = Form.Thermometer;
				Thermometer.Max = 50;
				Thermometer.Indicator.Reservoir.ShowEmpty = true;
				Thermometer.Border.Color = Color.Navy;

				Assert.Equal(25, Thermometer.Value);
				Assert.Equal(new[] { 25.0, 50 }, new[] { Double(Thermometer, "Value"), Double(Thermometer, "Max") });
				Assert.Equal(1, Native.Int(Thermometer.Indicator.Reservoir, "ShowEmpty"));
				Assert.Equal(Argb(Color.Navy), Native.Cardinal(Thermometer.Border, "Color"));
				AssertChildren(Thermometer, "Caption", "Indicator", "Border");
			}
		}

		[Fact]
		public void MinMaxHandElementKeepsItsModeAndResetsItsOwnNativeObject()
		{
			using(var Form = new Form())
			{
				var Element = new LinearGaugeMinMaxHandElement((IComponent)Form);
				Element.Mode = GaugeMinMaxMode.MinMax;
				Assert.Equal(GaugeMinMaxMode.MinMax, Element.Mode);

				var Gauge = new LinearGauge();
				Form.Controls.Add(Gauge);
				Gauge.Elements.Add(Element);

				Assert.Equal((int)GaugeMinMaxMode.MinMax, Native.Int(Element, "Mode"));
				Element.AutoReset.Interval = 250;
				Element.Hand.Color = Color.Lime;
				Assert.Equal(250, Vcl.Native.Access.VCL_GetIntegerProperty(Child(Element, "AutoReset"), "Interval"));
				Assert.Equal(Argb(Color.Lime), Vcl.Native.Access.VCL_GetCardinalProperty(Child(Element, "Hand"), "Color"));

				Element.Reset();
				Element.Reset();
				Assert.Equal(2, Native.Int(Element, "Resets"));
				Assert.Equal(0, Native.Int(Element.Hand, "Resets"));
			}
		}

		[Fact]
		public void ControlHandElementBuildsItsHandOnTheNativeHandOfGetHand()
		{
			using(var Element = new ExternalLinearGaugeControlHandElement())
			{
				int Hand = Ixvotix.InstrumentLab.Native.TILExternalLinearGaugeControlHandElement.GetHand(Native.HandleOf(Element));
				Assert.Equal(Hand, Native.HandleOf(Element.Hand));
				Element.Hand.Color = Color.Orange;
				Assert.Equal(Argb(Color.Orange), Vcl.Native.Access.VCL_GetCardinalProperty(Hand, "Color"));

				var Other = new ControlLinearGaugeHand(Element, 0);
				Other.Color = Color.Teal;
				Element.Hand = Other;
				Assert.NotSame(Other, Element.Hand);
				Assert.Equal(Hand, Native.HandleOf(Element.Hand));
				Assert.Equal(Argb(Color.Teal), Vcl.Native.Access.VCL_GetCardinalProperty(Hand, "Color"));
			}

			using(var Form = new Form())
			{
				var Element = new ExternalLinearGaugeControlHandElement((IComponent)Form);
				Element.Value = 7;

				var Gauge = new LinearGauge();
				Form.Controls.Add(Gauge);
				Gauge.Elements.Add(Element);

				Assert.Equal(7, Double(Element, "Value"));
				Element.Hand.Color = Color.Red;
				Assert.Equal(0xFFFF0000u, Vcl.Native.Access.VCL_GetCardinalProperty(Child(Element, "Hand"), "Color"));
			}
		}

		[Fact]
		public void ProgressBarGaugeAndThermometerIndicatorReachTheirNativeObjectsAndCopyReplacementsIn()
		{
			using(var Bar = new ProgressBar())
			using(var Thermometer = new Thermometer())
			{
				ProgressBarBlock Blocks = Bar.Gauge.Blocks;
				Blocks.Monochrome = true;
				Native.SetInt(Bar.Gauge, "Kind", 3);
				Assert.Equal(3, (int)Bar.Gauge.Kind);
				AssertChildren(Bar.Gauge, "Blocks", "EdgeRadius", "Colors", "Background");
				AssertChildren(Blocks, "Size", "Gap", "EdgeRadius");

				var OtherGauge = new ProgressBarGauge();
				OtherGauge.Kind = (ProgressBarGaugeKind)2;
				OtherGauge.Blocks.Monolithic = false;
				OtherGauge.Background.Color = Color.Gold;
				Bar.Gauge = OtherGauge;

				Assert.NotSame(OtherGauge, Bar.Gauge);
				Assert.Equal(2, Native.Int(Bar.Gauge, "Kind"));
				Assert.Equal(0, Native.Int(Bar.Gauge.Blocks, "Monolithic"));
				Assert.Equal(1, Native.Int(Bar.Gauge.Blocks, "Monochrome"));
				Assert.Equal(Argb(Color.Gold), Native.Cardinal(Bar.Gauge.Background, "Color"));

				// A null source gives a gauge whose children are there to release.
				Bar.Gauge = null;
				Bar.Gauge.VCL_DestroyIntStorge();
				AssertChildren(Bar.Gauge, "Blocks", "EdgeRadius", "Colors", "Background");

				ThermometerIndicator Indicator = Thermometer.Indicator;
				Indicator.BackColor = Color.Pink;
				AssertChildren(Indicator, "Width", "Reservoir");
				AssertChildren(Indicator.Reservoir, "Size");
				Assert.Equal(Argb(Color.Pink), Native.Cardinal(Indicator, "BackColor"));

				var Other = new ThermometerIndicator();
				Other.Color = Color.Cyan;
				Other.Reservoir.ShowEmpty = true;
				Thermometer.Indicator = Other;
				var Bevel = new ThermometerBevel();
				Bevel.Color = Color.Olive;
				Thermometer.Border = Bevel;

				Assert.Equal(Child(Thermometer, "Indicator"), Native.HandleOf(Thermometer.Indicator));
				Assert.Equal(Argb(Color.Cyan), Native.Cardinal(Thermometer.Indicator, "Color"));
				Assert.Equal(Argb(Color.Pink), Native.Cardinal(Thermometer.Indicator, "BackColor"));
				Assert.Equal(1, Native.Int(Thermometer.Indicator.Reservoir, "ShowEmpty"));
				Assert.Equal(Argb(Color.Olive), Native.Cardinal(Thermometer.Border, "Color"));
			}
		}

		[Fact]
		public void LayersElementsAndMatrixLayersOpenTheirOwnNativeObjects()
		{
			var Instruments = new Control[] { new LinearGaugeLayer(), new ExternalLinearGaugeElement(), new ExternalLinearGaugeMatrixLayer(), new ExternalLinearGaugeHandElement(),
				new ProgressBarLayer(), new ExternalProgressBarElement(), new ExternalProgressBarMatrixLayer(),
				new ThermometerLayer(), new ExternalThermometerElement(), new ExternalThermometerMatrixLayer() };
			foreach(Control Instrument in Instruments)
				using(Instrument)
				{
					Assert.Equal("TIL" + Instrument.GetType().Name, Native.ClassOf(Instrument));
					Instrument.GetType().GetProperty("Value").SetValue(Instrument, 12.5, null);
					Assert.Equal(12.5, Double(Instrument, "Value"));
				}
		}
	}
}
