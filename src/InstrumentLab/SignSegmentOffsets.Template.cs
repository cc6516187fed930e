/*
 * Extends ElementOffsets with a Separation size, held as an ElementSize child bound to the
 * Separation property of this object. Each constructor creates that child right after the base is
 * built. When a non-null source is given, the child copies the source's Separation, and the
 * half-built object is disposed if that throws. Temporary storage cleanup and disposal both handle
 * the child before the base.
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
	[ ToolboxItem(false) ]
	[ DescriptionAttribute("Segment offsets properties class.") ]
	public class SignSegmentOffsets : Ixvotix.SignalLab.ElementOffsets
	{
		/// <summary>
		/// Replaced, not updated, by the Separation setter; every constructor that completes has
		/// assigned it, so later members use it without a null check.
		/// </summary>
		private Ixvotix.SignalLab.ElementSize __m_VCL_Separation;

		/// <summary>
		/// Handle-based form; Separation starts with its defaults, as in the other non-copy
		/// constructors.
		/// </summary>
		public SignSegmentOffsets ( int handle ) : base ( handle ) 
		{
		    bool IsHandled = false;
		    try
		    {
				__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation" );
				IsHandled = true;
		    }
		    
		    finally
		    {
		        if ( IsHandled == false )
		            Dispose ( true );
		    }
		}
	
		public SignSegmentOffsets ( IVclContainer container, int handle, SignSegmentOffsets other ) : base ( container, handle, other )
		{
		   bool IsHandled = false;
		   try
		   {
			// With a null source, Separation is created with its default.
			if ( other == null )
			{
			    __m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation" );
			    IsHandled = true;
			    return;
			}

			// The source's Separation is passed in as the value to copy into a child owned by this
			// object.
			__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation", other.Separation );
		    IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}
		

		
		public SignSegmentOffsets ( IVclContainer container, int handle ) : base ( container, handle ) 
		{
		    bool IsHandled = false;
		    try
		    {
				__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation" );
				IsHandled = true;
			}
			
			finally
			{
			    if ( IsHandled == false )
			        Dispose ( true );
			}
				
		}
		
	
	    
		public SignSegmentOffsets ( IVclContainer container, string property_name, SignSegmentOffsets other ) : base ( container, property_name, other )
		{
		   bool IsHandled = false;
		   try
		   {
			if ( other == null )
			{
			    __m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation" );
			    IsHandled = true;
			    return;
			}

			__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation", other.Separation );
		    IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}
		
		
	
		
		public SignSegmentOffsets ( IVclContainer container, string property_name ) : base ( container, property_name ) 
		{
		   bool IsHandled = false;
		   try
		   {
			__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation" );
			IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
			
		}
		

		
		public SignSegmentOffsets ( IVclContainer container ) : base ( container ) 
		{
		   bool IsHandled = false;
		   try
		   {
			__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation" );
			IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}
		
	
	    
		
		public SignSegmentOffsets () 
		{
		  bool IsHandled = false;
		  try
		  {
				__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize ( this, "Separation" );
				IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false )
		      Dispose ( true );
		  }
		}
		
		[ Browsable(true) ]
		[ DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[ DescriptionAttribute("Specifies the segment separation size.") ]
		[ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		public Ixvotix.SignalLab.ElementSize Separation
		{
			get { return __m_VCL_Separation; } 
			set 
			{
				// The assigned ElementSize is copied into a new child owned by this object, so a
				// later get returns that child rather than the assigned instance.
				Remove_VCL_Child ( __m_VCL_Separation );
				__m_VCL_Separation = new Ixvotix.SignalLab.ElementSize( this, "Separation", value ); 
			}
		}
		

		/// <summary>
		/// Separation's storage is cleared before the base's.
		/// </summary>
		override public void VCL_DestroyIntStorge ()
		{
			__m_VCL_Separation.VCL_DestroyIntStorge();	
			base.VCL_DestroyIntStorge();
		}
		
		void __DisposeMembers()
		{
        // Skipped once m_IsDisposed is set, leaving Separation alone.
        if ( m_IsDisposed == true )
		    return;
                
			if ( __m_VCL_Separation is System.IDisposable ) 
				((System.IDisposable)(__m_VCL_Separation)).Dispose();
		}
		
		
		override protected void Dispose ( [MarshalAsAttribute(UnmanagedType.U1)] bool disposing ) 
		{
		    // Separation is released only on explicit disposal; the finally makes
		    // base.Dispose(true) run even if that throws.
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
		
	}
}
