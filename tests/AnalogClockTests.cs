using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class AnalogClockTests
	{
		static readonly DateTime Time = new DateTime(2026, 3, 4, 18, 5, 6, 789);

		static double NativeTime(object Instrument)
		{
			return Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Instrument), "Value");
		}

		[Fact]
		public void AnalogClockOnTheExampleFormKeepsItsTimeAndReachesItsHands()
		{
			using(var Form = new Example.MainForm())
			{
				AnalogClock Clock = Form.AnalogClock;
				Clock.TimeSource = TimeSource.Local;
				Clock.Value = Time;
				ClockHands Hands = Clock.Hands;
				Hands.Hours.Discrete = true;
				Hands.Hours.Color = Color.Red;
				Hands.Minutes.Color = Color.Blue;
				Hands.Minutes.Visible = true;
				Hands.Seconds.Discrete = true;
				Hands.Seconds.Color = Color.FromArgb(128, 1, 2, 3);

				Assert.Equal(TimeSource.Local, Clock.TimeSource);
				Assert.Equal(Time, Clock.Value);
				Assert.Equal((int)TimeSource.Local, Native.Int(Clock, "TimeSource"));
				Assert.Equal(Time.ToOADate(), NativeTime(Clock));

				// A fresh wrapper on the clock's native "Hands" child sees what was set through the clock.
				var Fresh = new ClockHands(Clock, "Hands");
				Assert.True(Fresh.Hours.Discrete);
				Assert.Equal(Color.Red.ToArgb(), Fresh.Hours.Color.ToArgb());
				Assert.False(Fresh.Minutes.Discrete);
				Assert.Equal(Color.Blue.ToArgb(), Fresh.Minutes.Color.ToArgb());
				Assert.True(Fresh.Minutes.Visible);
				Assert.False(Fresh.Seconds.Visible);
				Assert.True(Fresh.Seconds.Discrete);
				Assert.Equal(0x80010203u, Native.Cardinal(Hands.Seconds, "Color"));
				Assert.Equal(Color.FromArgb(128, 1, 2, 3), Hands.Seconds.Color);
			}
		}

		[Fact]
		public void ClockAndHandElementKeepTheirTimeWhenPlaced()
		{
			var Later = Time.AddHours(30);
			using(var Form = new Form())
			{
				var Clock = new AnalogClock(new Container());
				var Hand = new ExternalClockHandElement((IComponent)Form);
				Clock.TimeSource = TimeSource.Local;
				Clock.Value = Time;
				Hand.TimeSource = TimeSource.tsClock;
				Hand.Value = Later;

				Assert.Equal(TimeSource.Local, Clock.TimeSource);
				Assert.Equal(Time, Clock.Value);
				Assert.Equal(TimeSource.tsClock, Hand.TimeSource);
				Assert.Equal(Later, Hand.Value);

				Form.Controls.Add(Clock);
				Clock.Elements.Add(Hand);

				Assert.NotEqual(0, Native.HandleOf(Clock));
				Assert.NotEqual(0, Native.HandleOf(Hand));
				Assert.Equal((int)TimeSource.Local, Native.Int(Clock, "TimeSource"));
				Assert.Equal(Time.ToOADate(), NativeTime(Clock));
				Assert.Equal(Time, Clock.Value);
				Assert.Equal((int)TimeSource.tsClock, Native.Int(Hand, "TimeSource"));
				Assert.Equal(Later.ToOADate(), NativeTime(Hand));
				Assert.Equal(Later, Hand.Value);

				Clock.Value = Later;
				Hand.Value = Time;
				Assert.Equal(Later.ToOADate(), NativeTime(Clock));
				Assert.Equal(Later, Clock.Value);
				Assert.Equal(Time.ToOADate(), NativeTime(Hand));
				Assert.Equal(Time, Hand.Value);
			}
		}

		[Fact]
		public void ValueConverterTurnsATimeIntoTextAndBack()
		{
			var Whole = new DateTime(2026, 3, 4, 18, 5, 6);
			using(var Clock = new AnalogClock())
			{
				TypeConverter Converter = TypeDescriptor.GetProperties(Clock)["Value"].Converter;
				Clock.Value = (DateTime)Converter.ConvertFromInvariantString(Converter.ConvertToInvariantString(Whole));
				Assert.Equal(Whole, Clock.Value);
			}
		}
	}
}
