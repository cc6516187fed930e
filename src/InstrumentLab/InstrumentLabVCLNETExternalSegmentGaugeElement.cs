/*
 * Wraps a native TILExternalSegmentGaugeElement object as a managed element whose Position and
 * Size are child objects bound to it. Every constructor goes through _VCL_InitializeDefaults. That
 * method loads the native library and opens the native object unless told it is already open. It
 * then copies the native Color into BackColor, rebuilds both children and calls the base version
 * with Opened set to true. Dispose releases the two children before the base class is disposed.
 */
using System.ComponentModel;
using System.Drawing;
using Vcl;
using Vcl.Native;
using OpenWire;
using Ixvotix;
using Ixvotix.SignalLab;
using OpenWire.Proxy;
using Ixvotix.InstrumentLab.Native;

namespace Ixvotix.InstrumentLab
{
	[ToolboxItem(false)]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	[Description("Component element drawing external data 7, 9, 14 or 16 segment gauge.")]
	public class ExternalSegmentGaugeElement : SegmentGauge
	{
		/// <summary>
		/// Overrides the color-type code the base class queries, fixing it at 2.
		/// </summary>
		protected override int GetIntColorType()
		{
			int VCL_Result;
			VCL_Result = 2;
			return VCL_Result;
		}


		#region _CodeGenerationVCLNET_  _Fields_
		/// <summary>
		/// Holds the offsets child; the Position setter and _VCL_InitializeDefaults replace it with
		/// a new object rather than changing it in place.
		/// </summary>
		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		#endregion  _CodeGenerationVCLNET_  _Fields_

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Specifies the X,Y position of the element.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get
			{
				Ixvotix.SignalLab.ElementOffsets VCL_Result;
				VCL_Result = __m_VCL_Position;
				return VCL_Result;
			}
			set
			{
				// The previous child goes to Remove_VCL_Child before a new one, built from value
				// under the name "Position", takes its place.
				Remove_VCL_Child(__m_VCL_Position);
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
			}
		}


		#region _CodeGenerationVCLNET_  _Fields_
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;
		#endregion  _CodeGenerationVCLNET_  _Fields_

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Specifies the size of the element.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get
			{
				Ixvotix.SignalLab.Element2DSize VCL_Result;
				VCL_Result = __m_VCL_Size;
				return VCL_Result;
			}
			set
			{
				// Same replace-after-remove order as Position, under the name "Size".
				Remove_VCL_Child(__m_VCL_Size);
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value);
			}
		}


		#region _CodeGenerationVCLNET_  _InternalStorgageFunctions_
		/// <summary>
		/// Clears the internal storage of both children before the base class clears its own.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Re-initializes only when no update is running (m_InUpdate is 0), and since Opened is
		/// false this opens a native object; internal storage is then dropped unless the call comes
		/// from an add-range path.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if(m_InUpdate == 0)
			{
				_VCL_InitializeDefaults(false, false);
				if(!FromAddRange)
					VCL_DestroyIntStorge();
			}
		}

		#endregion  _CodeGenerationVCLNET_  _InternalStorgageFunctions_

		#region _CodeGenerationVCLNET_  _Component_Common_Functions_
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			Ixvotix.InstrumentLab.Native.TILExternalSegmentGaugeElement._LoagVCLLibrary_();
			if(!Opened)
			{
				// The last argument is false only outside design mode while an update runs; e.g. a
				// root constructor outside the designer has m_InUpdate at 1, giving false, and in
				// the designer it is true whatever m_InUpdate holds.
				OpenVcl("TILExternalSegmentGaugeElement", FormInitSection, !((!m_FromDesignMode && m_InUpdate != 0)));
			}

			// A zero handle means no native object is open, so the color read is skipped.
			if(Get_VCL_Handle() != 0)
			{
				uint VCLColor = 0;
				// fInInit is saved and restored around the BackColor assignment so that setting
				// BackColor leaves the init flag as it was.
				bool SaveInInit = fInInit;
				VCLColor = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
				BackColor = Vcl.Native.Access.GetFromAlphaColorVCL(VCLColor);
				fInInit = SaveInInit;
			}
			// Init can run more than once for one object, e.g. from a base constructor and again
			// from a subclass, so the previous children are removed before new ones are built.
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
			Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size");
			// Opened is passed as true so the base class does not open a second native object for
			// this element.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		#endregion  _CodeGenerationVCLNET_  _Component_Common_Functions_

		#region _CodeGenerationVCLNET_  _Constructors_And_Destructor_
		/// <summary>
		/// Intended for subclasses: init runs with Opened true and leaves opening to the caller,
		/// and FormInitSection given to init is whether root is non-null, not this parameter.
		/// </summary>
		public ExternalSegmentGaugeElement(IComponent root, bool FormInitSection, bool __unnamed002) : 
			base(root, FormInitSection, false)
		{
			bool VCL_Done = false;
			try
			{
				// Raising m_InUpdate during init makes OpenVcl's last argument false outside
				// design mode and makes any MakeVCLInstance call in this window do nothing.
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((root) != null) ? (true) : (false), true);
				m_InUpdate -= 1;
				VCL_Done = true;
			}
			finally
			{
				// If init threw, VCL_Done is still false, so the partly built object is disposed
				// through the base class before the exception propagates.
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Same as the three-argument form, but init runs with Opened false and so opens the native
		/// object.
		/// </summary>
		public ExternalSegmentGaugeElement(IComponent root, bool FormInitSection) : 
			base(root, FormInitSection, false)
		{
			bool VCL_Done = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((root) != null) ? (true) : (false), false);
				m_InUpdate -= 1;
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Passes FormInitSection straight through and leaves m_InUpdate untouched.
		/// </summary>
		public ExternalSegmentGaugeElement(bool FormInitSection) : 
			base(FormInitSection)
		{
			bool VCL_Done = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		public ExternalSegmentGaugeElement(IComponent root) : 
			base(root)
		{
			bool VCL_Done = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((root) != null) ? (true) : (false), false);
				m_InUpdate -= 1;
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Init runs with Opened true and FormInitSection false, so no native object is opened.
		/// </summary>
		public ExternalSegmentGaugeElement(int dummy) : 
			base(100)
		{
			bool VCL_Done = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		public ExternalSegmentGaugeElement() : 
			base(100)
		{
			bool VCL_Done = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				VCL_Done = true;
			}
			finally
			{
				if(!VCL_Done)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Returns early once disposed so a repeated Dispose does not dispose the children again;
		/// the null checks cover children that were never created.
		/// </summary>
		void dm()
		{
			if(m_IsDisposed)
				return;
			if(__m_VCL_Position != null)
				__m_VCL_Position.Dispose();
			if(__m_VCL_Size != null)
				__m_VCL_Size.Dispose();
			
		}
		/// <summary>
		/// base.Dispose(true) sits in finally so the base class is disposed even if a child's
		/// Dispose throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				
				try
				{
					dm();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion  _CodeGenerationVCLNET_  _Constructors_And_Destructor_

		#region _CodeGenerationVCLNET_  _Event_Dispatch_Functions_
		#endregion  _CodeGenerationVCLNET_  _Event_Dispatch_Functions_

		#region _CodeGenerationVCLNET_  _Setters_And_Getters_
		#endregion  _CodeGenerationVCLNET_  _Setters_And_Getters_
	}
	#region _CodeGenerationVCLNET_  _VCL_Wrap_
	#endregion  _CodeGenerationVCLNET_  _VCL_Wrap_

};

namespace Ixvotix.InstrumentLab.Native
{
}
