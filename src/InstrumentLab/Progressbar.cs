/*
 * Toolbox-visible progress bar control over the native TILProgressBar object. Each constructor
 * first runs an ExternalProgressBar constructor, then this class's _VCL_InitializeDefaults. That
 * method loads the native library, opens the native object unless Opened is true, copies the
 * native Color into BackColor and ends by calling the base initializer with Opened=true.
 * MakeVCLInstance repeats that initialization only when m_InUpdate is zero. The root and container
 * constructors raise m_InUpdate during initialization, which blocks MakeVCLInstance and changes
 * the last OpenVcl argument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ixvotix.InstrumentLab
{
[ToolboxBitmap(typeof( Ixvotix.InstrumentLab.ProgressBar ))]
[ TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
[ Designer( typeof( Ixvotix.Design.InstrumentLab.LocalControlDesigner ) )]
[ Description( "Progress bar." ) ]
[ ToolboxItem( true ) ]
	public class ProgressBar : Ixvotix.InstrumentLab.ExternalProgressBar
	{
	    protected override int GetIntColorType() { return 2; }

		
	    public override void VCL_DestroyIntStorge()
	    {  
	       base.VCL_DestroyIntStorge();  
	    }
		
	    /// <summary>
	    /// With m_InUpdate at 0, the initializer opens the native object with its last argument
	    /// true. When FromAddRange is false, VCL_DestroyIntStorge also runs after initialization.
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
		/// Hides the base method rather than overriding it, so the base constructor's call runs the
		/// base version and this class's constructor then runs this one.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{ 
	       Native.TILProgressBar._LoagVCLLibrary_();

			// Opened true leaves OpenVcl uncalled; ProgressBar(int) and the three-argument
			// constructor pass true.
			if( !Opened )
			    base.OpenVcl( "TILProgressBar", FormInitSection, (byte)(m_FromDesignMode || ( m_InUpdate == 0 )  ? 1 : 0 ) != 0);
	            
           if( Get_VCL_Handle() != 0 )
           {  
               System.Drawing.Color AColor;                  
			   
	           // The saved fInInit is written back after BackColor is set, so that assignment
	           // cannot leave fInInit changed.
	           bool TempInInit = fInInit;
	           UInt32 ValueColor = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
               AColor = Vcl.Native.Access.GetFromAlphaColorVCL( ValueColor );
               
			   this.BackColor = AColor;
              fInInit = TempInInit;
           }

			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	
	
		public ProgressBar( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool MagicParameter ) : base( root, FormInitSection, false )
	    {
	        // If initialization throws, Initialized remains false and the finally block disposes
	        // the base before the exception propagates.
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
	
	
		public ProgressBar( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(root, FormInitSection, false)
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
	
	
		public ProgressBar( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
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
	
	
		public ProgressBar( System.ComponentModel.IContainer container ) : base( container )
		{ 
		    bool Initialized = false; try
			{
				++( m_InUpdate );
				// A null container gives FormInitSection false, and a non-null one gives true.
				_VCL_InitializeDefaults((byte)( container != null ? 1 : 0 ) != 0, false );
		       --( m_InUpdate );
			   Initialized = true;
			}
			finally
			{
				if( !Initialized )
					base.Dispose( true );
			}
		
		}
	
	
		public ProgressBar( System.ComponentModel.IComponent root ) : base( root )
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
	
	
		public ProgressBar( int MagicParameter ) : base( 100 )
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
	
	
		public ProgressBar() : base( 100 )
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
	
	} // ProgressBar

} // Ixvotix.InstrumentLab
