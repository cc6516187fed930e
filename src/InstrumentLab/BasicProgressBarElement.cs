/*
 * Adds one construction layer over BasicProgressBar. Every constructor calls a base constructor,
 * then this class's _VCL_InitializeDefaults, which always passes Opened=true to the base version.
 * The root and container constructors raise m_InUpdate around that call; the bool-only, int and
 * parameterless ones do not. If initialization throws, the constructor disposes the base before
 * the exception leaves.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.InstrumentLab
{
[ToolboxItem( false )]
[ Description( "Abstract base class for progress bar component elements." ) ]
	public class BasicProgressBarElement : Ixvotix.InstrumentLab.BasicProgressBar
	{
	    protected override int GetIntColorType() { return 2; }
		
	    /// <summary>
	    /// Adds nothing of its own, so storage teardown is entirely the base implementation.
	    /// </summary>
	    public override void VCL_DestroyIntStorge()
	    {  
	       base.VCL_DestroyIntStorge();  
	    }
	
	
		/// <summary>
		/// Opened is not read here: the base call always receives true, whatever the caller passes.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{ 
	       base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		public BasicProgressBarElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool MagicParameter ) : base( root, FormInitSection, false )
	    {
	        // Initialized stays false if initialization throws, so the finally block releases the
	        // partly built object through base.Dispose(true) and the exception still propagates.
	        bool Initialized = false; try
			{
		       ++( m_InUpdate );
			   // The byte round trip reduces to root != null. For example, a null root gives
			   // FormInitSection false. The caller's own FormInitSection and MagicParameter are
			   // not passed on here.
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
	
	
		public BasicProgressBarElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(root, FormInitSection, false)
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
	
	
		public BasicProgressBarElement( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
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
	
	
		public BasicProgressBarElement( System.ComponentModel.IContainer container ) : base( container )
		{ 
		    bool Initialized = false; try
			{
				++( m_InUpdate );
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
	
	
		public BasicProgressBarElement( System.ComponentModel.IComponent root ) : base( root )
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
	
	
		/// <summary>
		/// The integer argument is not read; the base always receives 100, and initialization
		/// passes Opened as true.
		/// </summary>
		public BasicProgressBarElement( int MagicParameter ) : base( 100 )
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
	
	
		public BasicProgressBarElement() : base( 100 )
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
	
	} // BasicProgressBarElement
} // Ixvotix.InstrumentLab
