/*
 * Provides the concrete, toolbox-visible LED by binding the ExternalLed hierarchy to a native
 * TILLed object. Its _VCL_InitializeDefaults loads the native library and opens TILLed unless the
 * caller says it is already open. It then copies the native background color into BackColor and
 * runs the base initializers. MakeVCLInstance repeats that initialization outside construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenWire;
using Vcl;
using Vcl.Native;
using Ixvotix.InstrumentLab.Native;
using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Designer(typeof(Ixvotix.Design.InstrumentLab.LocalControlDesigner))]
	[ToolboxBitmap(typeof(Ixvotix.InstrumentLab.Led))]
	[ToolboxItem(true)]
	[Description("LED control with On/Off states.")]
	public class Led : Ixvotix.InstrumentLab.ExternalLed
	{
		protected override int GetIntColorType()
		{
			return (2);
		}
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Returns while m_InUpdate is nonzero, as it is inside the root and container
			// constructors. Otherwise it opens the native object and, unless FromAddRange is true,
			// discards pending temporary storage without applying it.
			if(m_InUpdate != 0)
				return;

			_VCL_InitializeDefaults(false, false);
			if(!FromAddRange)  VCL_DestroyIntStorge();
		}
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			Native.TILLed._LoagVCLLibrary_();
			if(!Opened)
			{
				// The third argument is m_FromDesignMode || m_InUpdate == 0; inside constructors
				// that raised m_InUpdate it equals m_FromDesignMode.
				OpenVcl("TILLed", FormInitSection, !(!m_FromDesignMode && (m_InUpdate != 0)));
			}
			if(Get_VCL_Handle() != 0)
			{
				// fInInit is saved here and restored after BackColor is assigned, so any change
				// the setter makes to it does not last.
				bool Local__Init__ = fInInit;
				UInt32 AColor;
				Color _Temp1;
				// The native Color arrives as an unsigned cardinal and is converted to a
				// System.Drawing.Color before it is assigned.
				AColor = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
				_Temp1 = Vcl.Native.Access.GetFromAlphaColorVCL(AColor);
				BackColor = _Temp1;
				fInInit = Local__Init__;
			}
			// Runs after OpenVcl, so the base initializers rebuild their children after the native
			// object is opened.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		public Led(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
		{
			bool RecordSuccess = false;
			try
			{
				// Passes Opened true, so this constructor does not call OpenVcl; m_InUpdate is
				// raised during initialization.
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, true);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public Led(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public Led(bool FormInitSection) : base(FormInitSection)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public Led(System.ComponentModel.IContainer container) : base(container)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(container != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public Led(System.ComponentModel.IComponent root) : base(root)
		{
			bool RecordSuccess = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults(root != null, false);
				--m_InUpdate;
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public Led(int handle) : base(100)
		{
			bool RecordSuccess = false;
			try
			{
				// Opened true here as well, so no OpenVcl call is made on this path.
				_VCL_InitializeDefaults(false, true);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
		public Led() : base(100)
		{
			bool RecordSuccess = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				RecordSuccess = true;
			}
			finally
			{
				if(!RecordSuccess)
					base.Dispose(true);
			}
		}
	}

}
