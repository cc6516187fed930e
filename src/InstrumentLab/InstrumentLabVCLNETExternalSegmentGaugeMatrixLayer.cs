/*
 * Wraps a native TILExternalSegmentGaugeMatrixLayer object as a subclass of
 * ExternalSegmentGaugeElement that adds no fields of its own. Its _VCL_InitializeDefaults opens
 * the native class under its own name and copies Color into BackColor. It then calls the base
 * version with Opened true, which rebuilds the inherited Position and Size children without
 * opening another object. The constructors mirror the base class: those given a root raise
 * m_InUpdate during init, and any failure disposes the partly built object.
 */
using System.ComponentModel;
using System.Drawing;
using Vcl;
using Vcl.Native;
using OpenWire;
using Ixvotix;
using Ixvotix.InstrumentLab;
using OpenWire.Proxy;
using Ixvotix.InstrumentLab.Native;

namespace Ixvotix.InstrumentLab
{
	[ToolboxItem(false)]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	[Description("Matrix layer drawing 7, 9, 14 or 16 segment gauge.")]
	public class ExternalSegmentGaugeMatrixLayer : ExternalSegmentGaugeElement
	{
		/// <summary>
		/// Keeps the color-type code at 2, the same value the base class returns.
		/// </summary>
		protected override int GetIntColorType()
		{
			int VCL_Result;
			VCL_Result = 2;
			return VCL_Result;
		}


		#region _CodeGenerationVCLNET_  _InternalStorgageFunctions_
		/// <summary>
		/// Adds nothing to clear, so only the inherited children's and base storage are cleared.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Calls this class's _VCL_InitializeDefaults, which hides the base method of the same
		/// signature, so the native class opened here is the matrix layer.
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
			Ixvotix.InstrumentLab.Native.TILExternalSegmentGaugeMatrixLayer._LoagVCLLibrary_();
			if(!Opened)
			{
				// The last argument is false only outside design mode while m_InUpdate is
				// non-zero; otherwise it is true.
				OpenVcl("TILExternalSegmentGaugeMatrixLayer", FormInitSection, !((!m_FromDesignMode && m_InUpdate != 0)));
			}

			if(Get_VCL_Handle() != 0)
			{
				uint VCLColor = 0;
				// fInInit is restored after BackColor is set so the init flag is left as it was
				// found.
				bool SaveInInit = fInInit;
				VCLColor = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
				BackColor = Vcl.Native.Access.GetFromAlphaColorVCL(VCLColor);
				fInInit = SaveInInit;
			}
			// Opened true makes the base only rebuild Position and Size, on the object already
			// opened here.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		#endregion  _CodeGenerationVCLNET_  _Component_Common_Functions_

		#region _CodeGenerationVCLNET_  _Constructors_And_Destructor_
		/// <summary>
		/// For further subclasses: init runs with Opened true, so nothing is opened at this level.
		/// </summary>
		public ExternalSegmentGaugeMatrixLayer(IComponent root, bool FormInitSection, bool __unnamed002) : 
			base(root, FormInitSection, false)
		{
			bool VCL_Done = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults(((root) != null) ? (true) : (false), true);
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
		/// The base three-argument constructor runs first without opening anything; this
		/// constructor then opens the matrix layer with m_InUpdate raised.
		/// </summary>
		public ExternalSegmentGaugeMatrixLayer(IComponent root, bool FormInitSection) : 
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
		/// base(FormInitSection) runs the base init with Opened false before this class opens its
		/// own native class name.
		/// </summary>
		public ExternalSegmentGaugeMatrixLayer(bool FormInitSection) : 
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

		public ExternalSegmentGaugeMatrixLayer(IComponent root) : 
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
		/// With Opened true and FormInitSection false, init opens nothing.
		/// </summary>
		public ExternalSegmentGaugeMatrixLayer(int dummy) : 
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

		public ExternalSegmentGaugeMatrixLayer() : 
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
				// Any exception in init leaves VCL_Done false, so the object is disposed through
				// the base class.
				if(!VCL_Done)
					base.Dispose(true);
			}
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
