// Stand-in for the Vcl runtime the library derives from (outside code that cannot be had):
// the container interface, temporary storage, and the design-time converter and editor.
using System;
using System.ComponentModel;

namespace Vcl
{
	/// <summary>Passed by every control, element and property object as the container of its children.</summary>
	public interface IVclContainer
	{
		bool Get_Has_Storage();
	}

	/// <summary>Handle of the native object behind a container; internal to the runtime.</summary>
	internal interface IVclObject
	{
		int Handle { get; }
	}

	/// <summary>One value held while there is no native object; Get() on an unset slot gives default(T).</summary>
	public struct VclTmpStorage<T>
	{
		T m_Value;
		bool m_Assigned;

		public T Get() { return m_Value; }
		public bool IsAssigned() { return m_Assigned; }

		public void Set(T value)
		{
			m_Value = value;
			m_Assigned = true;
		}
	}

	public class VCLCopmonentConverter : ComponentConverter
	{
		public VCLCopmonentConverter(Type type) : base(type) { }
	}

	public class VclAlphaColorEditor : System.Drawing.Design.ColorEditor
	{
	}
}

namespace Vcl.Drawing
{
	public enum VCLColorType { tlLedActive }
}
