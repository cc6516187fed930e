// Stand-in for the SignalLab runtime the library derives from (outside code that cannot be had):
// the control base that opens a native object by class name, and the property-object bases that
// take the container's native child of their name as their own handle.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;

namespace Ixvotix.SignalLab
{
	public class BasicControl : Control, IVclContainer, IVclObject
	{
		protected int m_InUpdate;
		protected bool m_FromDesignMode;
		protected bool fInInit;
		protected bool m_IsDisposed;
		int m_Handle;
		string m_ClassName;

		public BasicControl(IComponent root, bool FormInitSection, bool Opened) : this(root) { }
		public BasicControl(bool FormInitSection) : this(100) { }

		public BasicControl(IContainer container) : this(100)
		{
			m_FromDesignMode = container is IDesignerHost;
			if(container != null)
				container.Add(this);
		}

		public BasicControl(IComponent root) : this(100)
		{
			m_FromDesignMode = root != null && root.Site != null && root.Site.DesignMode;
		}

		public BasicControl(int ComponentsCount)
		{
			// An unset native "Color" reads 0, a transparent black.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		int IVclObject.Handle { get { return m_Handle; } }
		protected int Get_Own_Handle() { return m_Handle; }
		protected int Get_VCL_Handle() { return m_Handle; }
		public virtual bool Get_Has_Storage() { return false; }
		public virtual void VCL_DestroyIntStorge() { }
		public virtual void VCL_PopulateStorage(bool InvalidateHandle) { }
		public virtual void VCL_PopulateFromStorage() { }
		public virtual void MakeVCLInstance(bool FromAddRange) { }
		public virtual void _VCL_RegisterPins() { }
		public virtual void _VCL_UnRegisterPins() { }
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened) { }

		/// <summary>1: the native "Color" is an opaque VCL colour; otherwise an alpha colour.</summary>
		protected virtual int GetIntColorType() { return 2; }

		/// <summary>
		/// Opens the native object of the class; the last argument only defers its registration.
		/// A derived class opens its own native class in place of the one its base opened.
		/// </summary>
		protected void OpenVcl(string ClassName, bool FormInitSection, bool Flag)
		{
			if(m_Handle == 0 || ClassName != m_ClassName)
			{
				Access.DestroyObject(m_Handle);
				m_Handle = Access.CreateObject(ClassName);
			}
			m_ClassName = ClassName;
		}

		protected void Remove_VCL_Child(object child)
		{
			var Resource = child as IDisposable;
			if(Resource != null) Resource.Dispose();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			if(m_Handle == 0)
				return;

			if(GetIntColorType() == 1)
				Access.VCL_SetIntegerProperty(m_Handle, "Color", System.Drawing.ColorTranslator.ToWin32(BackColor));
			else
				Access.VCL_SetCardinalProperty(m_Handle, "Color", unchecked((uint)BackColor.ToArgb()));
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && !m_IsDisposed)
			{
				m_IsDisposed = true;
				Access.DestroyObject(m_Handle);
				m_Handle = 0;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>A control whose native side also takes a text type (SegmentText overrides it).</summary>
	public class BasicColorControl : BasicControl
	{
		public BasicColorControl(IComponent root, bool FormInitSection, bool Opened) : base(root, FormInitSection, Opened) { }
		public BasicColorControl(bool FormInitSection) : base(FormInitSection) { }
		public BasicColorControl(IContainer container) : base(container) { }
		public BasicColorControl(IComponent root) : base(root) { }
		public BasicColorControl(int ComponentsCount) : base(ComponentsCount) { }

		/// <summary>Nonzero: the control's Text is the native "Text".</summary>
		protected virtual int GetIntTextType() { return 0; }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if(Get_Own_Handle() != 0 && GetIntTextType() != 0)
				Access.VCL_SetStringProperty(Get_Own_Handle(), "Text", Text);
		}
	}

	/// <summary>The base of the hand elements; here it shares the control base's native protocol.</summary>
	public class DrawComponentElement : BasicControl
	{
		public DrawComponentElement(IComponent root, bool FormInitSection, bool Opened) : base(root, FormInitSection, Opened) { }
		public DrawComponentElement(bool FormInitSection) : base(FormInitSection) { }
		public DrawComponentElement(IContainer container) : base(container) { }
		public DrawComponentElement(IComponent root) : base(root) { }
		public DrawComponentElement(int ComponentsCount) : base(ComponentsCount) { }
	}

	/// <summary>The base of the text matrix layer; here it shares the control base's native protocol.</summary>
	public class BasicMatrixElement : BasicControl
	{
		public BasicMatrixElement(IComponent root, bool FormInitSection, bool Opened) : base(root, FormInitSection, Opened) { }
		public BasicMatrixElement(bool FormInitSection) : base(FormInitSection) { }
		public BasicMatrixElement(IComponent root) : base(root) { }
		public BasicMatrixElement(int ComponentsCount) : base(ComponentsCount) { }
	}

	public class BasicControlProperty : VclProperty
	{
		public BasicControlProperty(int handle) : base(handle) { }
		public BasicControlProperty(IVclContainer container, int handle) : base(container, handle) { }
		public BasicControlProperty(IVclContainer container, int handle, BasicControlProperty other) : base(container, handle, other) { }
		public BasicControlProperty(IVclContainer container, string property_name) : base(container, property_name) { }
		public BasicControlProperty(IVclContainer container, string property_name, BasicControlProperty other) : base(container, property_name, other) { }
		public BasicControlProperty(IVclContainer container) : base(container) { }
		public BasicControlProperty() { }

		protected VclBinaryData fBinaryData;

		[Browsable(false)]
		public virtual VclBinaryData InternalData
		{
			get { return fBinaryData; }
			set { fBinaryData = value; }
		}
	}

	public class ElementOffsets : BasicControlProperty
	{
		public ElementOffsets(int handle) : base(handle) { }
		public ElementOffsets(IVclContainer container, int handle) : base(container, handle) { }
		public ElementOffsets(IVclContainer container, int handle, ElementOffsets other) : base(container, handle, other) { }
		public ElementOffsets(IVclContainer container, string property_name) : base(container, property_name) { }
		public ElementOffsets(IVclContainer container, string property_name, ElementOffsets other) : base(container, property_name, other) { }
		public ElementOffsets(IVclContainer container) : base(container) { }
		public ElementOffsets() { }
	}

	public class ControlProperty : BasicControlProperty
	{
		public ControlProperty(int handle) : base(handle) { }
		public ControlProperty(IVclContainer container, int handle) : base(container, handle) { }
		public ControlProperty(IVclContainer container, int handle, ControlProperty other) : base(container, handle, other) { }
		public ControlProperty(IVclContainer container, string property_name) : base(container, property_name) { }
		public ControlProperty(IVclContainer container, string property_name, ControlProperty other) : base(container, property_name, other) { }
		public ControlProperty(IVclContainer container) : base(container) { }
		public ControlProperty() { }
	}

	public class ControlElement : BasicControlProperty
	{
		public ControlElement(int handle) : base(handle) { }
		public ControlElement(IVclContainer container, int handle) : base(container, handle) { }
		public ControlElement(IVclContainer container, int handle, ControlElement other) : base(container, handle, other) { }
		public ControlElement(IVclContainer container, string property_name) : base(container, property_name) { }
		public ControlElement(IVclContainer container, string property_name, ControlElement other) : base(container, property_name, other) { }
		public ControlElement(IVclContainer container) : base(container) { }
		public ControlElement() { }
	}

	public class OptionalInstrumentProperty : BasicControlProperty
	{
		public OptionalInstrumentProperty(int handle) : base(handle) { }
		public OptionalInstrumentProperty(IVclContainer container, int handle) : base(container, handle) { }
		public OptionalInstrumentProperty(IVclContainer container, int handle, OptionalInstrumentProperty other) : base(container, handle, other) { }
		public OptionalInstrumentProperty(IVclContainer container, string property_name) : base(container, property_name) { }
		public OptionalInstrumentProperty(IVclContainer container, string property_name, OptionalInstrumentProperty other) : base(container, property_name, other) { }
		public OptionalInstrumentProperty(IVclContainer container) : base(container) { }
		public OptionalInstrumentProperty() { }
	}

	public class BasicControlBorder : BasicControlProperty
	{
		public BasicControlBorder(int handle) : base(handle) { }
		public BasicControlBorder(IVclContainer container, int handle) : base(container, handle) { }
		public BasicControlBorder(IVclContainer container, int handle, BasicControlBorder other) : base(container, handle, other) { }
		public BasicControlBorder(IVclContainer container, string property_name) : base(container, property_name) { }
		public BasicControlBorder(IVclContainer container, string property_name, BasicControlBorder other) : base(container, property_name, other) { }
		public BasicControlBorder(IVclContainer container) : base(container) { }
		public BasicControlBorder() { }
	}

	public class ControlBevel : BasicControlProperty
	{
		public ControlBevel(int handle) : base(handle) { }
		public ControlBevel(IVclContainer container, int handle) : base(container, handle) { }
		public ControlBevel(IVclContainer container, int handle, ControlBevel other) : base(container, handle, other) { }
		public ControlBevel(IVclContainer container, string property_name) : base(container, property_name) { }
		public ControlBevel(IVclContainer container, string property_name, ControlBevel other) : base(container, property_name, other) { }
		public ControlBevel(IVclContainer container) : base(container) { }
		public ControlBevel() { }
	}

	public class GPBasicFont : BasicControlProperty
	{
		public GPBasicFont(int handle) : base(handle) { }
		public GPBasicFont(IVclContainer container, int handle) : base(container, handle) { }
		public GPBasicFont(IVclContainer container, int handle, GPBasicFont other) : base(container, handle, other) { }
		public GPBasicFont(IVclContainer container, string property_name) : base(container, property_name) { }
		public GPBasicFont(IVclContainer container, string property_name, GPBasicFont other) : base(container, property_name, other) { }
		public GPBasicFont(IVclContainer container) : base(container) { }
		public GPBasicFont() { }
	}

	/// <summary>
	/// A collection of elements (layers, hands) placed in an instrument: an element added to it
	/// becomes an item of the native collection, and is given up again when removed.
	/// </summary>
	public class ComponentElements : BasicControlProperty
	{
		public ComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public ComponentElements(IVclContainer container, string property_name, ComponentElements other) : base(container, property_name, other) { }

		public void Add(BasicControl element)
		{
			Access.AddItem(Get_Own_Handle(), ((IVclObject)element).Handle);
		}

		public void Remove(BasicControl element)
		{
			Access.RemoveItem(Get_Own_Handle(), ((IVclObject)element).Handle);
		}
	}

	public class GaugeComponentElements : ComponentElements
	{
		public GaugeComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public GaugeComponentElements(IVclContainer container, string property_name, GaugeComponentElements other) : base(container, property_name, other) { }
	}

	public class AngularAnalogComponentElements : ComponentElements
	{
		public AngularAnalogComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public AngularAnalogComponentElements(IVclContainer container, string property_name, AngularAnalogComponentElements other) : base(container, property_name, other) { }
	}

	public class LinearAnalogComponentElements : ComponentElements
	{
		public LinearAnalogComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public LinearAnalogComponentElements(IVclContainer container, string property_name, LinearAnalogComponentElements other) : base(container, property_name, other) { }
	}

	public class ClockComponentElements : ComponentElements
	{
		public ClockComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public ClockComponentElements(IVclContainer container, string property_name, ClockComponentElements other) : base(container, property_name, other) { }
	}

	public class MatrixComponentElements : ComponentElements
	{
		public MatrixComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public MatrixComponentElements(IVclContainer container, string property_name, MatrixComponentElements other) : base(container, property_name, other) { }
	}

	public class ElementSize : BasicControlProperty
	{
		public ElementSize(IVclContainer container, string property_name) : base(container, property_name) { }
		public ElementSize(IVclContainer container, string property_name, ElementSize other) : base(container, property_name, other) { }
	}

	public class Element2DSize : BasicControlProperty
	{
		public Element2DSize(IVclContainer container, string property_name) : base(container, property_name) { }
		public Element2DSize(IVclContainer container, string property_name, Element2DSize other) : base(container, property_name, other) { }
	}

	public class Caption : BasicControlProperty
	{
		public Caption(IVclContainer container, string property_name) : base(container, property_name) { }
		public Caption(IVclContainer container, string property_name, Caption other) : base(container, property_name, other) { }
	}

	public class ControlFont : BasicControlProperty
	{
		public ControlFont(IVclContainer container, string property_name) : base(container, property_name) { }
		public ControlFont(IVclContainer container, string property_name, ControlFont other) : base(container, property_name, other) { }
	}

	public class Rotation : BasicControlProperty
	{
		public Rotation(IVclContainer container, string property_name) : base(container, property_name) { }
		public Rotation(IVclContainer container, string property_name, Rotation other) : base(container, property_name, other) { }
	}

	public class GPBrush : BasicControlProperty
	{
		public GPBrush(IVclContainer container, string property_name) : base(container, property_name) { }
		public GPBrush(IVclContainer container, string property_name, GPBrush other) : base(container, property_name, other) { }
	}

	public class GPColorItems : BasicControlProperty
	{
		public GPColorItems(IVclContainer container, string property_name) : base(container, property_name) { }
		public GPColorItems(IVclContainer container, string property_name, GPColorItems other) : base(container, property_name, other) { }
	}

	public class ColorItems : BasicControlProperty
	{
		public ColorItems(IVclContainer container, string property_name) : base(container, property_name) { }
		public ColorItems(IVclContainer container, string property_name, ColorItems other) : base(container, property_name, other) { }
	}

	public class ProportionalControlBorder : BasicControlProperty
	{
		public ProportionalControlBorder(IVclContainer container, string property_name) : base(container, property_name) { }
		public ProportionalControlBorder(IVclContainer container, string property_name, ProportionalControlBorder other) : base(container, property_name, other) { }
	}

	public class RectControlBorder : BasicControlProperty
	{
		public RectControlBorder(IVclContainer container, string property_name) : base(container, property_name) { }
		public RectControlBorder(IVclContainer container, string property_name, RectControlBorder other) : base(container, property_name, other) { }
	}

	/// <summary>An item of a colour collection.</summary>
	public class ColorItem : VclCollectionItem
	{
		public ColorItem(int handle) : base(handle) { }
		public ColorItem(IVclContainer container, int handle) : base(container, handle) { }
		public ColorItem(IVclContainer container, int handle, ColorItem other) : base(container, handle, other) { }
		public ColorItem(IVclContainer container, string property_name) : base(container, property_name) { }
		public ColorItem(IVclContainer container, string property_name, ColorItem other) : base(container, property_name, other) { }
		public ColorItem(IVclContainer container) : base(container) { }
		public ColorItem() { }
	}

	public abstract class BasicColorItems<T> : VclCollectionProperty<T> where T : VclCollectionItem
	{
		public BasicColorItems(int handle) : base(handle) { }
		public BasicColorItems(IVclContainer container, int handle) : base(container, handle) { }
		public BasicColorItems(IVclContainer container, int handle, BasicColorItems<T> other) : base(container, handle, other) { }
		public BasicColorItems(IVclContainer container, string property_name) : base(container, property_name) { }
		public BasicColorItems(IVclContainer container, string property_name, BasicColorItems<T> other) : base(container, property_name, other) { }
		public BasicColorItems(IVclContainer container) : base(container) { }
		public BasicColorItems() { }
	}

	public enum LevelDetectMode { Triggered }
	public enum BevelStyle { Lowered, bevRaised }
	public enum BorderShape { bsLine }
	public enum ElementColorType { Both }
}
