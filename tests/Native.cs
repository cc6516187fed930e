using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixvotix.InstrumentLab.Tests
{
	/// <summary>Reads an instrument's native object the way the renderer would see it.</summary>
	static class Native
	{
		public static int HandleOf(object instrument)
		{
			return ((Vcl.IVclObject)instrument).Handle;
		}

		/// <summary>The native class the instrument's object was opened with.</summary>
		public static string ClassOf(object instrument)
		{
			return Vcl.Native.Access.GetClassName(HandleOf(instrument));
		}

		public static int Int(object instrument, string name)
		{
			return Vcl.Native.Access.VCL_GetIntegerProperty(HandleOf(instrument), name);
		}

		public static void SetInt(object instrument, string name, int value)
		{
			Vcl.Native.Access.VCL_SetIntegerProperty(HandleOf(instrument), name, value);
		}

		public static uint Cardinal(object instrument, string name)
		{
			return Vcl.Native.Access.VCL_GetCardinalProperty(HandleOf(instrument), name);
		}
	}
}
