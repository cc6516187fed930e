using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixvotix.SignalLab;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class DisplayAndPanelTests
	{
		/// <summary>The handles of the native items of the container's native collection of that name, in order.</summary>
		static int[] Items(object Container, string Name)
		{
			int Handle = Child(Container, Name);
			return Enumerable.Range(0, Vcl.Native.Access.GetItemCount(Handle)).Select(Index => Vcl.Native.Access.GetItem(Handle, Index)).ToArray();
		}

		static int Child(object Container, string Name) { return Vcl.Native.Access.GetChild(Native.HandleOf(Container), Name); }

		/// <summary>The managed list and the native items agree in count and order, item for item.</summary>
		static void AssertInStep(SpectrumBars Bars, params SpectrumBarColorGroup[] Expected)
		{
			Assert.Equal(Expected, Bars.ColorGroups.Cast<SpectrumBarColorGroup>());
			Assert.Equal(Expected.Select(Group => Native.HandleOf(Group)), Items(Bars, "ColorGroups"));
		}

		static uint Argb(Color Value) { return unchecked((uint)Value.ToArgb()); }

		[Fact]
		public void MatrixDisplayOnTheExampleFormHoldsItsTextLayerAndPixels()
		{
			using(var Form = new Example.MainForm())
			{
				MatrixDisplay Display = Form.MatrixDisplay;
				Form.TextLayer.Text = "Hello";
				Display[3, 5] = Color.Red;
				Assert.Equal(new[] { Native.HandleOf(Form.TextLayer) }, Items(Display, "Layers"));
				Assert.Equal("Hello", Vcl.Native.Access.VCL_GetStringProperty(Native.HandleOf(Form.TextLayer), "Text"));
				Assert.Equal(Color.Red.ToArgb(), Display[3, 5].ToArgb());
			}
		}

		[Fact]
		public void SpectrumDisplayOnTheExampleFormKeepsItsBars()
		{
			using(var Form = new Example.MainForm())
			{
				SpectrumBars Bars = Form.SpectrumDisplay.Bars;
				Bars.Color = Color.Orange;
				Bars.Count.Count = 12;
				Assert.Equal(Child(Form.SpectrumDisplay, "Bars"), Native.HandleOf(Bars));
				Assert.Equal(Argb(Color.Orange), Native.Cardinal(Bars, "Color"));
				Assert.Equal(12u, Native.Cardinal(Bars.Count, "Count"));
				SpectrumBarColorGroup Group = Bars.ColorGroups.Add();
				AssertInStep(Bars, Group);
			}
		}

		[Fact]
		public void GlassPanelOnTheExampleFormHoldsItsGaugeLayer()
		{
			using(var Form = new Example.MainForm())
			{
				Form.GlassPanel.Glass.Color = Color.Blue;
				Form.PanelGauge.Value = 33;
				Assert.Equal(new[] { Native.HandleOf(Form.PanelGauge) }, Items(Form.GlassPanel, "Elements"));
				Assert.Equal(33, Vcl.Native.Access.VCL_GetDoubleProperty(Native.HandleOf(Form.PanelGauge), "Value"));
				Assert.Equal(Argb(Color.Blue), Vcl.Native.Access.VCL_GetCardinalProperty(Child(Form.GlassPanel, "Glass"), "Color"));
			}
		}

		[Fact]
		public void MatrixDisplayKeepsItsSegmentsAndPixelsPerColumnAndRow()
		{
			using(var Display = new MatrixDisplay())
			using(var Other = new MatrixDisplay())
			{
				Display.Rows = 7;
				Display.Segmnts.ShowReflection = true;
				Display.Segmnts.Shape = (SegmentShape)1;
				Assert.Equal(7u, Display.Rows);
				Assert.Equal((SegmentShape)1, Display.Segmnts.Shape);
				Assert.Equal(7u, Native.Cardinal(Display, "Rows"));
				Assert.Equal(1, Native.Int(Display.Segmnts, "ShowReflection"));
				Assert.Equal(1, Native.Int(Display.Segmnts, "Shape"));

				Display[2, 7] = Color.Red;
				Other[2, 7] = Color.Green;
				Assert.Equal(Color.Red.ToArgb(), Display[2, 7].ToArgb());
				Assert.Equal(0, Display[7, 2].ToArgb());
				Assert.Equal(Color.Green.ToArgb(), Other[2, 7].ToArgb());
			}
		}

		[Fact]
		public void LayersBecomeItemsOfTheDisplaysNativeLayersAndLeaveThemAgain()
		{
			using(var Form = new Form())
			using(var Display = new MatrixDisplay())
			using(var Gauge = new ExternalAngularGaugeMatrixLayer())
			using(var Inner = new ExternalMatrixDisplayMatrixLayer())
			using(var Text = new TextMatrixLayer((IComponent)Form))
			{
				Text.Text = "stored";

				Display.Layers.Add(Text);
				Display.Layers.Add(Gauge);
				Display.Layers.Add(Inner);
				Assert.Equal(new[] { Native.HandleOf(Text), Native.HandleOf(Gauge), Native.HandleOf(Inner) }, Items(Display, "Layers"));
				Assert.Equal(Child(Inner, "Position"), Native.HandleOf(Inner.Position));
				Assert.Equal("stored", Vcl.Native.Access.VCL_GetStringProperty(Native.HandleOf(Text), "Text"));

				Display.Layers.Remove(Text);
				Display.Layers.Remove(Inner);
				Assert.Equal(new[] { Native.HandleOf(Gauge) }, Items(Display, "Layers"));
			}
		}

		[Fact]
		public void SpectrumBarsCopyTheirValuesIntoAnotherDisplay()
		{
			using(var Display = new SpectrumDisplay())
			using(var Live = new SpectrumDisplay())
			{
				SpectrumBars Bars = Display.Bars;
				Bars.BackColor = Color.Navy;
				Bars.Peaks.DroppingStep = 0.5;
				Bars.Blocks.Discrete = false;
				Assert.Equal(Color.Navy.ToArgb(), Bars.BackColor.ToArgb());

				Live.Bars = Bars;
				Assert.Equal(Argb(Color.Navy), Native.Cardinal(Live.Bars, "BackColor"));
				Assert.Equal(0.5, Live.Bars.Peaks.DroppingStep);
				Assert.Equal(0, Native.Int(Live.Bars.Blocks, "Discrete"));

				Bars.Peaks.Blocks.Enabled = true;
				Assert.Equal(Child(Bars.Peaks, "Blocks"), Native.HandleOf(Bars.Peaks.Blocks));
				Assert.Equal(1, Native.Int(Bars.Peaks.Blocks, "Enabled"));
			}

			foreach(ExternalSpectrumDisplayElement Element in new[] { new ExternalSpectrumDisplayElement(), new ExternalSpectrumDisplayMatrixLayer() })
				using(Element)
				{
					Assert.Equal("TIL" + Element.GetType().Name, Native.ClassOf(Element));
					Assert.Equal(Child(Element, "Position"), Native.HandleOf(Element.Position));
				}
		}

		[Fact]
		public void SpectrumColorGroupsKeepTheManagedListAndTheNativeItemsInStepAndHaveTheirEditor()
		{
			using(var Display = new SpectrumDisplay())
			{
				SpectrumBarColorGroups Groups = Display.Bars.ColorGroups;
				Groups.Add();
				var Second = new SpectrumBarColorGroup();
				Groups.Add(Second);
				Assert.Equal(1, Groups.IndexOf(Second));
				AssertInStep(Display.Bars, Groups[0], Second);

				SpectrumBarColorGroup Added = Groups.Add();
				var Last = new SpectrumBarColorGroup();
				Groups.Add(Last);
				Groups.Remove(Groups[1]);
				var Replacement = new SpectrumBarColorGroup();
				Groups[0] = Replacement;
				AssertInStep(Display.Bars, Replacement, Added, Last);
				Assert.Equal(2, Groups.IndexOf(Last));
				Groups.Remove(Added);
				AssertInStep(Display.Bars, Replacement, Last);

				var Editor = (UITypeEditor)TypeDescriptor.GetEditor(Groups, typeof(UITypeEditor));
				Assert.Equal("SpectrumBarColorGroupsCollectionEditor", Editor.GetType().Name);
				BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
				var Created = (SpectrumBarColorGroup)Editor.GetType().GetMethod("CreateInstance", Flags, null, new[] { typeof(Type) }, null)
					.Invoke(Editor, new object[] { typeof(SpectrumBarColorGroup) });
				Editor.GetType().GetMethod("SetItems", Flags).Invoke(Editor, new object[] { Groups, new object[] { Replacement, Created } });
				AssertInStep(Display.Bars, Replacement, Created);
			}
		}

		[Fact]
		public void GlassPanelBorderCopiesIntoAnotherPanelAndBevelsAndGlassReachTheirNativeObjects()
		{
			using(var Panel = new GlassPanel())
			using(var Live = new GlassPanel())
			{
				Panel.Border.Shape = (BorderShape)1;
				Panel.Border.BevelOuter.Style = BevelStyle.bevRaised;
				Panel.Glass.LightColor = Color.Gold;
				Assert.Equal((BorderShape)1, Panel.Border.Shape);
				Assert.Equal(Color.Gold.ToArgb(), Panel.Glass.LightColor.ToArgb());

				Live.Border = Panel.Border;
				Assert.Equal(1, Native.Int(Live.Border, "Shape"));
				Assert.Equal(1, Native.Int(Live.Border.BevelOuter, "Style"));
				Live.Border = null;
				Live.Border.BevelOuter.Style = BevelStyle.bevRaised;
				Assert.Equal(1, Native.Int(Live.Border.BevelOuter, "Style"));
				Panel.Border.BevelInner.Style = BevelStyle.bevRaised;
				Panel.Glass.Visible = true;
				Assert.Equal(1, Native.Int(Panel.Border.BevelInner, "Style"));
				Assert.Equal(1, Native.Int(Panel.Glass, "Visible"));
			}

			foreach(GlassPanel Panel in new GlassPanel[] { new GlassPanelLayer(), new GlassPanelElement(), new GlassPanelMatrixLayer() })
				using(Panel)
				{
					Assert.Equal("TIL" + Panel.GetType().Name, Native.ClassOf(Panel));
					Panel.Glass.Color = Color.Red;
					Assert.Equal(Argb(Color.Red), Native.Cardinal(Panel.Glass, "Color"));
				}
		}
	}
}
