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
		/// Remembers the native class; the native object is made now when Flag is true, else when
		/// the control is placed on a parent.
		/// </summary>
		protected void OpenVcl(string ClassName, bool FormInitSection, bool Flag)
		{
			m_ClassName = ClassName;
			if(Flag && m_Handle == 0)
				m_Handle = Access.CreateObject(ClassName);
		}

		protected void Remove_VCL_Child(object child)
		{
			var Resource = child as IDisposable;
			if(Resource != null) Resource.Dispose();
		}

		/// <summary>The add-range pass: makes a deferred native object, then applies the values stored meanwhile.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if(Parent != null && m_Handle == 0 && m_ClassName != null)
			{
				MakeVCLInstance(true);
				VCL_PopulateFromStorage();
			}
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

	public class BasicControlProperty : VclProperty
	{
		public BasicControlProperty(int handle) : base(handle) { }
		public BasicControlProperty(IVclContainer container, int handle) : base(container, handle) { }
		public BasicControlProperty(IVclContainer container, int handle, BasicControlProperty other) : base(container, handle, other) { }
		public BasicControlProperty(IVclContainer container, string property_name) : base(container, property_name) { }
		public BasicControlProperty(IVclContainer container, string property_name, BasicControlProperty other) : base(container, property_name, other) { }
		public BasicControlProperty(IVclContainer container) : base(container) { }
		public BasicControlProperty() { }
	}

	public class ElementOffsets : BasicControlProperty
	{
		public ElementOffsets(IVclContainer container, string property_name) : base(container, property_name) { }
		public ElementOffsets(IVclContainer container, string property_name, ElementOffsets other) : base(container, property_name, other) { }
	}

	public class Element2DSize : BasicControlProperty
	{
		public Element2DSize(IVclContainer container, string property_name) : base(container, property_name) { }
		public Element2DSize(IVclContainer container, string property_name, Element2DSize other) : base(container, property_name, other) { }
	}

	public class ProportionalControlBorder : BasicControlProperty
	{
		public ProportionalControlBorder(IVclContainer container, string property_name) : base(container, property_name) { }
		public ProportionalControlBorder(IVclContainer container, string property_name, ProportionalControlBorder other) : base(container, property_name, other) { }
	}

	public class GaugeComponentElements : BasicControlProperty
	{
		public GaugeComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public GaugeComponentElements(IVclContainer container, string property_name, GaugeComponentElements other) : base(container, property_name, other) { }
	}

	public class GPColorItems : BasicControlProperty
	{
		public GPColorItems(IVclContainer container, string property_name) : base(container, property_name) { }
		public GPColorItems(IVclContainer container, string property_name, GPColorItems other) : base(container, property_name, other) { }
	}

	public enum LevelDetectMode { Triggered }

	public class ComponentElements : BasicControlProperty
	{
		public ComponentElements(IVclContainer container, string property_name) : base(container, property_name) { }
		public ComponentElements(IVclContainer container, string property_name, ComponentElements other) : base(container, property_name, other) { }
	}
}
