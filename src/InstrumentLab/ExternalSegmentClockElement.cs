/*
 * Wraps the native object opened under the name TILExternalSegmentClockElement as a SegmentClock
 * component that adds Position and Size sub-properties. Every constructor funnels into
 * _VCL_InitializeDefaults. That method loads the native library, opens the native object when the
 * caller has not already done so, copies the native Color into BackColor, rebuilds the two child
 * wrappers and then hands over to the base class. Constructors that take a root raise m_InUpdate
 * during that work, and MakeVCLInstance does nothing while the counter is nonzero. Disposal
 * releases the two children before the base object.
 */
using System.ComponentModel;
using System;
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
	[ DescriptionAttribute("Component element drawing external data 7, 9, 14 or 16 segment clock.") ]
	public class ExternalSegmentClockElement : SegmentClock
	{
		/// <summary>
		/// Child wrapper bound to the native Position property; the setter and each
		/// re-initialization replace it rather than reuse it.
		/// </summary>
		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

		/// <summary>
		/// Reports the alpha-carrying integer color encoding, matching the GetFromAlphaColorVCL
		/// conversion used when Color is read during initialization.
		/// </summary>
		override protected int GetIntColorType()
		{
		  return(int)(ColorValueType.ColorWithAlphaInt);
		}


		/// <summary>
		/// Opened tells whether the native object already exists: when false it is opened here, and
		/// when true only the defaults are read and the children rebuilt.
		/// </summary>
		protected void _VCL_InitializeDefaults ( [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)] bool Opened )
		{
			Ixvotix.InstrumentLab.Native.TILExternalSegmentClockElement._LoagVCLLibrary_();
		
		  if ( ! Opened )
		  { 
		    // The last argument is false only outside design mode while m_InUpdate is nonzero, as
		    // during the root-taking constructors.
		    OpenVcl ( "TILExternalSegmentClockElement", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) );
		  }
		  
		  if ( Get_VCL_Handle() != 0 )
		  {
	// fInInit is saved and restored so that assigning BackColor leaves the init flag as it found
	// it.
	bool tmpOldInInit = fInInit;
			uint c = Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "Color" );
			this.BackColor = Vcl.Native.Access.GetFromAlphaColorVCL ( c );
			fInInit = tmpOldInInit;
		  }
		  
			// The previous wrapper, null on the first call, goes to Remove_VCL_Child before a
			// fresh one is bound, so each re-initialization starts from a new child.
			Remove_VCL_Child ( __m_VCL_Position );
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position" );

			Remove_VCL_Child ( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size" );

		  // Opened is passed as true because the native object was opened above or by the caller.
		  base._VCL_InitializeDefaults ( FormInitSection, true );
		}

		public ExternalSegmentClockElement (System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)] bool noinit) : base( root, FormInitSection, false )
		{
		  bool IsHandled = false;
		  try
		  {
		    // While m_InUpdate is raised, a MakeVCLInstance call returns at once instead of
		    // initializing again.
		    ++m_InUpdate;
		    
		    _VCL_InitializeDefaults ( root != null, true );
		    --m_InUpdate;
		    IsHandled = true;
		  }
		  
		  finally
		  {
		    // IsHandled is still false here only when an exception escaped the try, so
		    // Dispose(true) runs before it propagates.
		    if ( IsHandled == false ) 
		      Dispose ( true );
		  }
		}

		public ExternalSegmentClockElement (System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection) : base(root, FormInitSection, false )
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

		public ExternalSegmentClockElement ( [MarshalAsAttribute(UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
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

		public ExternalSegmentClockElement ( System.ComponentModel.IComponent root ) : base ( root )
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
		/// p1 is not read; base(100) selects the base's int overload, and Opened is passed as true,
		/// so no OpenVcl call is made here.
		/// </summary>
		public ExternalSegmentClockElement ( int p1 ) : base (100)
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

		public ExternalSegmentClockElement () : base (100)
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
		
		[ Browsable(true) ]
		[ DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible) ]
		[ Description("Specifies the X,Y position of the element.") ]
		[ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get
			{ 
				return __m_VCL_Position; 
			}
			
			set 
			{ 
				Remove_VCL_Child ( __m_VCL_Position );
				// The assigned object is copied into a new wrapper owned by this element, so a
				// later get returns that wrapper, not the value that was assigned.
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value ); 
			}
		}
		
		[ Browsable(true) ]
		[ DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[ DescriptionAttribute("Specifies the size of the element.") ]
		[ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get { return __m_VCL_Size; } 
			set 
			{
				Remove_VCL_Child ( __m_VCL_Size );
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value ); 
			}
		}
		

		override public void VCL_DestroyIntStorge ()
		{
			__m_VCL_Position.VCL_DestroyIntStorge();	
			__m_VCL_Size.VCL_DestroyIntStorge();	
			base.VCL_DestroyIntStorge();
		}
		
		void __DisposeMembers()
		{
        
		  if ( m_IsDisposed == true )
		    return;
			if ( __m_VCL_Position is System.IDisposable ) 
				((System.IDisposable)(__m_VCL_Position)).Dispose();

			if ( __m_VCL_Size is System.IDisposable ) 
				((System.IDisposable)(__m_VCL_Size)).Dispose();
		}
		
		
		override protected void Dispose ( [MarshalAsAttribute(UnmanagedType.U1)] bool disposing ) 
		{
		    // Children are released only on explicit disposal, and with disposing false only the
		    // base runs. The finally makes base.Dispose(true) run even if a child's Dispose
		    // throws.
		    if ( disposing ) 
		    {
		      try
		      {
    		       __DisposeMembers();
		      }
		      
		      finally
		      {
		         base.Dispose (true);
		      }
		    }
		    
		    else
                base.Dispose ( false );
		}
		
		
		/// <summary>
		/// Skipped while a constructor holds m_InUpdate. Otherwise the native object is reopened
		/// with default values, and unless FromAddRange is true the temporary storage is discarded
		/// through VCL_DestroyIntStorge.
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
