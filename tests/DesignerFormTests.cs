using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class DesignerFormTests
	{
		static uint Argb(Color Color) { return unchecked((uint)Color.ToArgb()); }

		/// <summary>A form in the shape the designer writes it: each instrument is made for the components container, set up, then added.</summary>
		[Fact]
		public void InstrumentsOfTheComponentsContainerKeepWhatTheFormSetsWhenAdded()
		{
			using(var Components = new Container())
			using(var Form = new Form())
			{
				var Gauge = new AngularGauge(Components);
				var Clock = new AnalogClock(Components);
				var Led = new Led(Components);
				var Text = new SegmentText(Components);
				Gauge.Size = new Size(300, 250);
				Gauge.BackColor = Color.Red;
				Gauge.Hand.Color = Color.Navy;
				Gauge.Scale.Reversed = true;
				AnalogGaugeRange Range = Gauge.Ranges.Ranges.Add();
				Range.Range = 40;
				Clock.Size = new Size(120, 110);
				Clock.Hands.Hours.Color = Color.Gold;
				int Changes = 0;
				Led.Change += (s, e) => Changes++;
				Text.Text = "HELLO";

				Form.Controls.AddRange(new Control[] { Gauge, Clock, Led, Text });

				Assert.Equal(new Size(300, 250), Gauge.Size);
				Assert.Equal(Color.Red, Gauge.BackColor);
				Assert.Equal(Argb(Color.Red), Native.Cardinal(Gauge, "Color"));
				Assert.Equal(Argb(Color.Navy), Native.Cardinal(Gauge.Hand, "Color"));
				Assert.True(Gauge.Scale.Reversed);
				Assert.Equal(1, Native.Int(Gauge.Scale, "Reversed"));
				Assert.Same(Range, Gauge.Ranges.Ranges[0]);
				Assert.Equal(40f, new AnalogGaugeRanges(Native.HandleOf(Gauge.Ranges.Ranges))[0].Range);
				Assert.Equal(new Size(120, 110), Clock.Size);
				Assert.Equal(Argb(Color.Gold), Native.Cardinal(Clock.Hands.Hours, "Color"));
				Assert.Equal("HELLO", Text.Text);
				Assert.Equal("HELLO", Vcl.Native.Access.VCL_GetStringProperty(Native.HandleOf(Text), "Text"));
				Vcl.Native.Access.VCL_RaiseEvent(Led, "OnChange");
				Assert.Equal(1, Changes);
			}
		}
	}
}
