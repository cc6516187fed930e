using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class SegmentDisplayTests
	{
		/// <summary>Plays the native side asking for the symbol 'A' at column 2, row 1, with segments 5.</summary>
		static uint Raise(Vcl.IVclContainer Display)
		{
			return Vcl.Native.Access.VCL_RaiseEvent(Display, "OnCustomSymbol", 2, 1, (sbyte)'A', 5);
		}

		/// <summary>Adds or removes a handler of the CustomSymbol event that SegmentText, SegmentGauge and SegmentClock each declare.</summary>
		static void Add(object Display, CustomSegmentSymbol Handler, bool Remove = false)
		{
			var Event = Display.GetType().GetEvent("CustomSymbol");
			if(Remove)
				Event.RemoveEventHandler(Display, Handler);
			else
				Event.AddEventHandler(Display, Handler);
		}

		[Fact]
		public void SegmentIndicatorOnTheExampleFormSetsEachSegmentByIndex()
		{
			using(var Form = new Example.MainForm())
			{
				SegmentIndicator Indicator = Form.SegmentIndicator;
				Indicator.SegmentsType = SegmentsType.Segments16;
				Indicator.Segments.ShowGlow = false;
				Indicator.Segments.InactiveColor.Color = Color.Navy;
				Indicator.Value[3] = true;

				Assert.Equal(SegmentsType.Segments16, Indicator.SegmentsType);
				Assert.Equal(3, Native.Int(Indicator, "SegmentsType"));
				Assert.Equal(0, Native.Int(Indicator.Segments, "ShowGlow"));
				Assert.Equal(Color.Navy.ToArgb(), Indicator.Segments.InactiveColor.Color.ToArgb());
				Assert.Equal(16u, Indicator.Value.Count);
				Assert.Equal("D", Indicator.Value.get_Names(3));
				Assert.True(Indicator.Value[3]);
				Assert.Equal(1, Native.Int(Indicator.Value, "D"));
				Assert.NotEqual(0, Native.HandleOf(Indicator.DecimalPoint.Offset));
				Assert.NotEqual(0, Native.HandleOf(Indicator.Indents.Left));
			}
		}

		[Fact]
		public void SegmentTextOnTheExampleFormKeepsItsLayoutAndAnswersCustomSymbol()
		{
			using(var Form = new Example.MainForm())
			{
				SegmentText Text = Form.SegmentText;
				Assert.Equal("HELLO", Vcl.Native.Access.VCL_GetStringProperty(Native.HandleOf(Text), "Text"));
				Text.Rows = 3;
				Text.Cols = 12;
				Text.SegmentsType = SegmentsType._7Segments;
				Assert.Equal(3u, Native.Cardinal(Text, "Rows"));
				Assert.Equal(12u, Text.Cols);
				Assert.Equal(SegmentsType._7Segments, Text.SegmentsType);

				var Got = new List<object>();
				Text.CustomSymbol += (s, e) => { Got.AddRange(new object[] { s, e.Col, e.Row, e.Symbol, e.Segments }); e.Segments = 0x7F; };
				Assert.Equal(0x7Fu, Raise(Text));
				Assert.Equal(new object[] { Text, 2u, 1u, (sbyte)'A', 5u }, Got);
			}
		}

		[Fact]
		public void SegmentGaugeOnTheExampleFormReachesItsNativeObjects()
		{
			using(var Form = new Example.MainForm())
			{
				SegmentGauge Gauge = Form.SegmentGauge;
				Gauge.Min = -50;
				Gauge.Max = 500;
				Gauge.Digits.NumberDigits = 6;
				Gauge.Digits.AutoSize = false;
				Gauge.Digits.Base = 16;
				Gauge.Precision.NumberDigits = 2;
				Gauge.Sign.ShowPlus = true;
				Gauge.LeadingZero = true;

				Assert.Equal(123, Gauge.Value);
				Assert.Equal(-50, Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Gauge), "Min"));
				Assert.Equal(500, Gauge.Max);
				Assert.Equal(6u, Native.Cardinal(Gauge.Digits, "NumberDigits"));
				Assert.Equal(0, Native.Int(Gauge.Digits, "AutoSize"));
				Assert.Equal(16u, Gauge.Digits.Base);
				Assert.Equal(2u, Native.Cardinal(Gauge.Precision, "NumberDigits"));
				Assert.Equal(1, Native.Int(Gauge.Sign, "ShowPlus"));
				Assert.NotEqual(0, Native.HandleOf(Gauge.Sign.Offsets.Separation));
				Assert.Equal(1, Native.Int(Gauge, "LeadingZero"));

				Gauge.CustomSymbol += (s, e) => e.Segments = e.Segments * 2;
				Assert.Equal(10u, Raise(Gauge));
			}
		}

		[Fact]
		public void CustomSymbolIsLinkedWithTheFirstHandlerAndUnlinkedWithTheLast()
		{
			using(var Components = new Container())
				foreach(Control Display in new Control[] { new SegmentText(Components), new SegmentGauge(Components), new SegmentClock(Components) })
				{
					var Calls = new List<string>();
					CustomSegmentSymbol First = (s, e) => { Calls.Add("first"); e.Segments += 1; };
					CustomSegmentSymbol Second = (s, e) => { Calls.Add("second"); e.Segments += 10; };
					Add(Display, First);
					Assert.Equal(6u, Raise((Vcl.IVclContainer)Display));
					Add(Display, Second);
					Assert.Equal(16u, Raise((Vcl.IVclContainer)Display));
					Add(Display, First, true);
					Assert.Equal(15u, Raise((Vcl.IVclContainer)Display));
					Assert.Equal(new[] { "first", "first", "second", "second" }, Calls);

					Add(Display, Second, true);
					Assert.Equal(5u, Raise((Vcl.IVclContainer)Display));
					Assert.Equal(4, Calls.Count);
					Add(Display, Second);
					Assert.Equal(15u, Raise((Vcl.IVclContainer)Display));
				}
		}

		[Fact]
		public void SegmentDisplaysOfTheComponentsContainerKeepTheirValuesWhenPlaced()
		{
			using(var Components = new Container())
			using(var Form = new Form())
			{
				var Indicator = new SegmentIndicator(Components) { SegmentsType = SegmentsType.Segments16 };
				var Text = new SegmentText(Components) { SegmentsType = SegmentsType._7Segments, Rows = 4, Cols = 20 };
				var Gauge = new SegmentGauge(Components) { Min = -1, Max = 99, Value = 42, LeadingZero = true };
				Assert.Equal(SegmentsType.Segments16, Indicator.SegmentsType);
				Assert.Equal(new uint[] { 4, 20 }, new[] { Text.Rows, Text.Cols });
				Assert.Equal(SegmentsType._7Segments, Text.SegmentsType);
				Assert.Equal(new double[] { -1, 99, 42 }, new[] { Gauge.Min, Gauge.Max, Gauge.Value });
				Assert.True(Gauge.LeadingZero);

				Form.Controls.AddRange(new Control[] { Indicator, Text, Gauge });

				Assert.Equal(3, Native.Int(Indicator, "SegmentsType"));
				Assert.Equal(16u, Indicator.Value.Count);
				Assert.Equal(0, Native.Int(Text, "SegmentsType"));
				Assert.Equal(new uint[] { 4, 20 }, new[] { Native.Cardinal(Text, "Rows"), Native.Cardinal(Text, "Cols") });
				Assert.Equal(new double[] { -1, 99, 42 }, Array.ConvertAll(new[] { "Min", "Max", "Value" },
					Name => Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Gauge), Name)));
				Assert.Equal(1, Native.Int(Gauge, "LeadingZero"));

				Text.Rows = 1;
				Gauge.Value = 7;
				Indicator.SegmentsType = SegmentsType._7Segments;
				Assert.Equal(1u, Native.Cardinal(Text, "Rows"));
				Assert.Equal(7, Gauge.Value);
				Assert.Equal(7u, Indicator.Value.Count);
			}
		}

		[Fact]
		public void LayersAndElementsOpenTheirOwnNativeObjectAndKeepTheSegmentProperties()
		{
			foreach(BasicSegmentIndicator Display in new BasicSegmentIndicator[] {
				new SegmentIndicatorLayer(), new ExternalSegmentIndicatorElement(), new ExternalSegmentIndicatorMatrixLayer(),
				new SegmentTextLayer(), new ExternalSegmentTextElement(), new ExternalSegmentTextMatrixLayer(),
				new SegmentGaugeLayer(), new SegmentGaugeElement(), new ExternalSegmentGaugeElement(), new ExternalSegmentGaugeMatrixLayer() })
				using(Display)
				{
					Assert.Equal("TIL" + Display.GetType().Name, Native.ClassOf(Display));
					Display.SegmentsType = SegmentsType.Segments16;
					Assert.Equal(3, Native.Int(Display, "SegmentsType"));
					Display.Segments.ShowGlow = false;
					Assert.Equal(0, Native.Int(Display.Segments, "ShowGlow"));
					var Position = Display.GetType().GetProperty("Position");
					if(Position != null)
						Assert.NotEqual(0, Native.HandleOf(Position.GetValue(Display, null)));
				}
		}
	}
}
