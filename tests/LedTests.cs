using System;
using System.Drawing;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class LedTests
	{
		[Fact]
		public void LedOnTheExampleFormSwitchesKeepsColoursAndRaisesChange()
		{
			using(var Form = new Example.MainForm())
			{
				Led Led = Form.Led;
				Led.Value = true;
				Led.ShowGlow = false;
				Led.InactiveColor.AutoColor = false;
				Led.InactiveColor.Color = Color.FromArgb(200, 10, 20, 30);
				Led.BackColor = Color.Red;

				Assert.True(Led.Value);
				Assert.False(Led.ShowGlow);
				Assert.Equal(Color.FromArgb(200, 10, 20, 30), Led.InactiveColor.Color);
				Assert.Equal(1, Native.Int(Led, "Value"));
				Assert.Equal(0, Native.Int(Led, "ShowGlow"));
				Assert.Equal(0xC80A141Eu, Native.Cardinal(Led.InactiveColor, "Color"));
				Assert.Equal(0xFFFF0000u, Native.Cardinal(Led, "Color"));

				object Sender = null;
				EventHandler Handler = (s, e) => Sender = s;
				Led.Change += Handler;
				Vcl.Native.Access.VCL_RaiseEvent(Led, "OnChange");
				Assert.Same(Led, Sender);

				Sender = null;
				Led.Change -= Handler;
				Vcl.Native.Access.VCL_RaiseEvent(Led, "OnChange");
				Assert.Null(Sender);
			}
		}

		[Fact]
		public void LayerAndElementsOpenTheirOwnNativeObjectAndKeepTheLedProperties()
		{
			foreach(ExternalLed Led in new ExternalLed[] { new LedLayer(), new ExternalLedElement(), new ExternalLedMatrixLayer() })
				using(Led)
				{
					Assert.NotEqual(0, Native.HandleOf(Led));
					Led.Value = true;
					Led.InactiveColor.Color = Color.Blue;
					Assert.True(Led.Value);
					Assert.Equal(1, Native.Int(Led, "Value"));
					Assert.Equal(Color.Blue.ToArgb(), Led.InactiveColor.Color.ToArgb());
				}
		}
	}
}
