/*
 * Wraps the native object opened under the name TILExternalSegmentClockMatrixLayer as an
 * ExternalSegmentClockElement, inheriting its Position and Size. Its _VCL_InitializeDefaults is
 * not virtual and hides the element's version. Each constructor therefore first runs a base
 * constructor, which runs the element's version, and then runs this one. This version opens the
 * layer object when needed, copies Color into BackColor and calls the element's version again with
 * Opened true. m_InUpdate and the dispose-on-failure guard follow the same pattern as the element.
 */
using System.ComponentModel;
using Vcl;
using Vcl.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Vcl.Native;
using Ixvotix.SignalLab;
namespace Ixvotix.InstrumentLab
{
	[ ToolboxItem(false)]
	[ TypeConverter(typeof(VCLCopmonentConverter)) ]
	[ DescriptionAttribute("Matrix layer drawing 7, 9, 14 or 16 segment clock.") ]
	public class ExternalSegmentClockMatrixLayer : ExternalSegmentClockElement
	{
		override protected int GetIntColorType()
		{
		  return(int)(ColorValueType.ColorWithAlphaInt);
		}

		
		protected void _VCL_InitializeDefaults ( [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)] bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalSegmentClockMatrixLayer._LoagVCLLibrary_();
		
		  if ( ! Opened )
		  { 
		    OpenVcl ( "TILExternalSegmentClockMatrixLayer", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) );
		  }
		  
		  if ( Get_VCL_Handle() != 0 )
		  {
	bool tmpOldInInit = fInInit;
			uint c = Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "Color" );
			this.BackColor = Vcl.Native.Access.GetFromAlphaColorVCL ( c );
			fInInit = tmpOldInInit;
		  }
		  
		  // With Opened true the element's version skips its own OpenVcl, and only reads Color and
		  // rebuilds Position and Size before reaching SegmentClock.
		  base._VCL_InitializeDefaults ( FormInitSection, true );
		}

		public ExternalSegmentClockMatrixLayer (System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)] bool noinit) : base( root, FormInitSection, false )
		{
		  bool IsHandled = false;
		  try
		  {
		    ++m_InUpdate;
		    
		    _VCL_InitializeDefaults ( root != null, true );
		    --m_InUpdate;
		    IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false ) 
		      Dispose ( true );
		  }
		}

		public ExternalSegmentClockMatrixLayer (System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection) : base(root, FormInitSection, false )
		{
		  bool IsHandled = false;
		  try
		  {
		    ++m_InUpdate;
		    
		    _VCL_InitializeDefaults ( root != null, false );
		    --m_InUpdate;
		    IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false ) 
		      Dispose ( true );
		  }
		}

		public ExternalSegmentClockMatrixLayer ( [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
		{
		  bool IsHandled = false;
		  try
		  {
		    _VCL_InitializeDefaults ( FormInitSection, false );
		    IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false ) 
		      Dispose ( true );
		  }
		}

		public ExternalSegmentClockMatrixLayer ( System.ComponentModel.IComponent root ) : base ( root )
		{
		  bool IsHandled = false;
		  try
		  {
		    ++m_InUpdate;
		    
		    _VCL_InitializeDefaults ( root != null, false );
		    --m_InUpdate;
		    IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false )
		      Dispose ( true );
		  }
		}

		/// <summary>
		/// Neither this constructor nor the element's int overload it chains to passes Opened as
		/// false, so no OpenVcl call is made on this path.
		/// </summary>
		public ExternalSegmentClockMatrixLayer ( int p1 ) : base (100)
		{
		  bool IsHandled = false;
		  try
		  {
		    _VCL_InitializeDefaults ( false, true );
		    IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false ) 
		      Dispose ( true );
		  }
		}

		/// <summary>
		/// base(100) chains to the element's int overload, which does not open anything; this call
		/// then opens the layer object.
		/// </summary>
		public ExternalSegmentClockMatrixLayer () : base (100)
		{
		  bool IsHandled = false;
		  try
		  {
		    _VCL_InitializeDefaults ( false, false );
		    IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false )
		      Dispose ( true );
		  }
		}
		
		/// <summary>
		/// Adds nothing of its own; Position and Size are handled by the element's override.
		/// </summary>
		override public void VCL_DestroyIntStorge ()
		{
			base.VCL_DestroyIntStorge();
		}
		
		
		/// <summary>
		/// Calls this class's hiding version, so a reopen creates the layer object rather than the
		/// element one.
		/// </summary>
		public override void MakeVCLInstance ( [MarshalAsAttribute(UnmanagedType.U1)] bool FromAddRange ) 
		{
		  if ( m_InUpdate != 0 )
		      return;
		      
		  _VCL_InitializeDefaults ( false, false );
		  if ( ! FromAddRange )
		      VCL_DestroyIntStorge();
		}
		
		
	}
}
