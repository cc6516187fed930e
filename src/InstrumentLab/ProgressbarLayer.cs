/*
 * Non-toolbox layer form of the progress bar, bound to the native TILProgressBarLayer object.
 * Construction, defaults initialization and MakeVCLInstance follow the same sequence as
 * ProgressBar. They load the native library, open the object unless Opened is true, mirror its
 * Color into BackColor while keeping fInInit unchanged, then run the ExternalProgressBar
 * initializer with Opened=true. Unlike ProgressBar, it has no IContainer constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.InstrumentLab
{
[ Description( "Layer drawing progress bar." ) ]
[ TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
[ ToolboxItem( false ) ]
	public class ProgressBarLayer : Ixvotix.InstrumentLab.ExternalProgressBar
	{
	    protected override int GetIntColorType() { return 2; }
		
	    public override void VCL_DestroyIntStorge()
	    {  
	       base.VCL_DestroyIntStorge();  
	    }
		
	    /// <summary>
	    /// Does nothing while constructors hold m_InUpdate nonzero. Otherwise it reinitializes and,
	    /// unless FromAddRange is set, then destroys storage.
	    /// </summary>
	    public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)]bool FromAddRange )
	    {
	        if( m_InUpdate != 0 )
				return;
	    
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
	    }	
	
		/// <summary>
		/// Hides the base method, so the base initializer runs only through the explicit call at
		/// the end, with Opened=true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{ 
	       Native.TILProgressBarLayer._LoagVCLLibrary_();

			if( !Opened )
			    base.OpenVcl( "TILProgressBarLayer", FormInitSection, (byte)(m_FromDesignMode || ( m_InUpdate == 0 )  ? 1 : 0 ) != 0);

           // With handle 0, nothing is read from the native Color and BackColor is left as it was.
           if( Get_VCL_Handle() != 0 )
           {  
               System.Drawing.Color AColor;                  
			   
   	           bool TempInInit = fInInit;
	           UInt32 ValueColor = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
               AColor = Vcl.Native.Access.GetFromAlphaColorVCL( ValueColor );
               
			   this.BackColor = AColor;
              fInInit = TempInInit;
           }

			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	
	
		/// <summary>
		/// MagicParameter is not read, and Opened=true makes this class's initializer skip OpenVcl.
		/// </summary>
		public ProgressBarLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool MagicParameter ) : base( root, FormInitSection, false )
	    {
	        bool Initialized = false; try
			{
		       ++( m_InUpdate );
			   _VCL_InitializeDefaults( (byte)( root != null ? 1 : 0 ) != 0, true );
		       --( m_InUpdate );
			   Initialized = true;
			}
			finally
			{
				if( !Initialized )
					base.Dispose( true );
			}
	    }
	
	
		/// <summary>
		/// Raising m_InUpdate makes the m_InUpdate == 0 test false during the call, so OpenVcl
		/// receives m_FromDesignMode as its last argument.
		/// </summary>
		public ProgressBarLayer( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(root, FormInitSection, false)
		{ 
		    bool Initialized = false; try
			{
				++( m_InUpdate );
			   _VCL_InitializeDefaults( (byte)( root != null ? 1 : 0 ) != 0, false );
		       --( m_InUpdate );
			   Initialized = true;
			}
			finally
			{
				if( !Initialized )
					base.Dispose( true );
			}
		
		}
	
	
		/// <summary>
		/// m_InUpdate is not raised here, so unless it is already nonzero, OpenVcl's last argument
		/// is true.
		/// </summary>
		public ProgressBarLayer( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
		{ 
		    bool Initialized = false; try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			   Initialized = true;
			}
			finally
			{
				if( !Initialized )
					base.Dispose( true );
			}
		
		}	
	
	
		public ProgressBarLayer( System.ComponentModel.IComponent root ) : base( root )
		{ 
		    bool Initialized = false; try
			{
				++( m_InUpdate );
				_VCL_InitializeDefaults((byte)( root != null ? 1 : 0 ) != 0, false );
		       --( m_InUpdate );
			   Initialized = true;
			}
			finally
			{
				if( !Initialized )
					base.Dispose( true );
			}
		
		}	
	
	
		public ProgressBarLayer( int MagicParameter ) : base( 100 )
		{ 
		    bool Initialized = false; try
			{
				_VCL_InitializeDefaults( false, true );
			   Initialized = true;
			}
			finally
			{
				if( !Initialized )
					base.Dispose( true );
			}
		
		}
	
	
		/// <summary>
		/// Opened is false, so the native object is opened with FormInitSection false.
		/// </summary>
		public ProgressBarLayer() : base( 100 )
		{ 
		    bool Initialized = false; try
			{
				_VCL_InitializeDefaults( false, false );
			   Initialized = true;
			}
			finally
			{
				if( !Initialized )
					base.Dispose( true );
			}
		
		}
	
	} // ProgressBarLayer
} // Ixvotix.InstrumentLab
