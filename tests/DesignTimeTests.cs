using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Xunit;

namespace Ixvotix.InstrumentLab.Tests
{
	public class DesignTimeTests
	{
		[Fact]
		public void ToolboxInstrumentsNameTheirDesignerAndConverterAndEditTheirSubPropertiesThroughTheDescriptors()
		{
			Type[] Toolbox = typeof(Led).Assembly.GetTypes()
				.Where(Type => Type.GetCustomAttributes(typeof(ToolboxItemAttribute), false).Cast<ToolboxItemAttribute>().Any(Item => !Item.Equals(ToolboxItemAttribute.None)))
				.ToArray();
			Assert.Equal(15, Toolbox.Length);
			foreach(Type Type in Toolbox)
			{
				AttributeCollection Attributes = TypeDescriptor.GetAttributes(Type);
				Assert.Equal(typeof(Design.InstrumentLab.LocalControlDesigner).AssemblyQualifiedName, ((DesignerAttribute)Attributes[typeof(DesignerAttribute)]).DesignerTypeName);
				Assert.Equal(typeof(Vcl.VCLCopmonentConverter).AssemblyQualifiedName, ((TypeConverterAttribute)Attributes[typeof(TypeConverterAttribute)]).ConverterTypeName);
			}

			using(var Form = new Example.MainForm())
			{
				AngularGauge Gauge = Form.AngularGauge;
				PropertyDescriptor Scale = TypeDescriptor.GetProperties(Gauge)["Scale"];
				Assert.True(Scale.Converter.GetPropertiesSupported());
				PropertyDescriptor Reversed = Scale.Converter.GetProperties(Scale.GetValue(Gauge))["Reversed"];
				Reversed.SetValue(Scale.GetValue(Gauge), true);
				Assert.True(Gauge.Scale.Reversed);
				Assert.Equal(1, Native.Int(Gauge.Scale, "Reversed"));

				PropertyDescriptor Glass = TypeDescriptor.GetProperties(Gauge)["Glass"];
				PropertyDescriptor Color = Glass.Converter.GetProperties(Glass.GetValue(Gauge))["Color"];
				Assert.IsType<Vcl.VclAlphaColorEditor>(Color.GetEditor(typeof(UITypeEditor)));
				Color.SetValue(Gauge.Glass, System.Drawing.Color.FromArgb(128, 1, 2, 3));
				Assert.Equal(0x80010203u, Native.Cardinal(Gauge.Glass, "Color"));
			}
		}
	}
}
