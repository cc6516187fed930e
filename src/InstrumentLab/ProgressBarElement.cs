/*
 * Wraps the native TILProgressBarElement object and adds two child objects, Position and Size.
 * Both are rebuilt each time defaults are initialized and replaced whenever either property is
 * set. Construction runs the base class's initialization first and then this class's
 * _VCL_InitializeDefaults. That method loads the native library, opens the native object unless
 * Opened is set, copies its Color into BackColor, recreates both children and finally calls the
 * base initializer. MakeVCLInstance reruns that path only when m_InUpdate is zero. Teardown
 * reaches the children before the base, in both VCL_DestroyIntStorge and Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.InstrumentLab
{
[ Description("Component element drawing internal data progress bar.") ]
[ToolboxItem(false)]
[ TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	public class ProgressBarElement : Ixvotix.InstrumentLab.BasicProgressBarElement
	{
		/// <summary>
		/// Both child fields are reassigned by _VCL_InitializeDefaults and by the property setters,
		/// and each time the old object is passed to Remove_VCL_Child first.
		/// </summary>
		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
		private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

        protected override int GetIntColorType() { return 2; }
	
		[ Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)]
		[   Description( "Specifies the X,Y position of the element." ) ]
		[   Browsable( true ) ]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get
			{ return __m_VCL_Position; }  
			                   
			// The setter does not store value itself. It detaches the current child and builds a
			// fresh ElementOffsets bound to this element under the name "Position", built from
			// value.
			set
			{
				Remove_VCL_Child( __m_VCL_Position );
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position", value ); 
			}
		}
	
		[ Description( "Specifies the size of the element." ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[   Browsable( true ) ]
		[ Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get
			{ return __m_VCL_Size; }  
			                   
			set
			{
				Remove_VCL_Child( __m_VCL_Size );
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size", value ); 
			}
		}
	
		/// <summary>
		/// Children are torn down before the base storage, Position first and then Size.
		/// </summary>
		public override void VCL_DestroyIntStorge()
	    {	
	       __m_VCL_Position.VCL_DestroyIntStorge();  
		
	       __m_VCL_Size.VCL_DestroyIntStorge();  
		
	       base.VCL_DestroyIntStorge();  
	    }
	
	
		/// <summary>
		/// Returns without effect while m_InUpdate is nonzero, as it is inside the constructors
		/// that raise it. Otherwise OpenVcl inside initialization receives true as its last
		/// argument. Unless FromAddRange is set, storage is then destroyed through
		/// VCL_DestroyIntStorge.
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
		/// Non-virtual, with the same signature as the base method, so it hides it. Each class's
		/// constructor calls its own version, and this one forwards to the base explicitly at the
		/// end with Opened=true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{ 
	       Native.TILProgressBarElement._LoagVCLLibrary_();

			// The last OpenVcl argument is true in design mode or when m_InUpdate is 0. From the
			// root constructors m_InUpdate is raised, so outside design mode it is false.
			if( !Opened )
			    base.OpenVcl( "TILProgressBarElement", FormInitSection, (byte)(m_FromDesignMode || ( m_InUpdate == 0 )  ? 1 : 0 ) != 0);
            // Color is synchronized only when a native handle exists; with handle 0, BackColor
            // keeps its value.
            if( Get_VCL_Handle() != 0 )
            {  
               System.Drawing.Color AColor;                  
			   
	           // fInInit is saved and restored around the BackColor assignment, so whatever that
	           // setter does to it does not outlast this block.
	           bool TempInInit = fInInit;
	           UInt32 ValueColor = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
               AColor = Vcl.Native.Access.GetFromAlphaColorVCL( ValueColor );
               
			   this.BackColor = AColor;
              fInInit = TempInInit;
           }

		Remove_VCL_Child( __m_VCL_Position );
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this, "Position"); 

		Remove_VCL_Child( __m_VCL_Size );
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this, "Size"); 
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{ 
			if( disposing )
			{
				try
				{
		// Children are disposed only while m_IsDisposed is unset. base.Dispose(true) still runs
		// from finally even if a child's Dispose throws.
		if( !m_IsDisposed )
		{
				if( __m_VCL_Position != null )
					__m_VCL_Position.Dispose(); 

				if( __m_VCL_Size != null )
					__m_VCL_Size.Dispose(); 


		}
				
			}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{ 
				base.Dispose( false );
			}
		}
		
	
		/// <summary>
		/// MagicParameter is not read. Opened=true makes this class's initializer skip OpenVcl, and
		/// a failure disposes the base in finally.
		/// </summary>
		public ProgressBarElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool MagicParameter ) : base( root, FormInitSection, false )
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
	
	
		public ProgressBarElement( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(root, FormInitSection, false)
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
	
	
		public ProgressBarElement( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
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
	
	
		public ProgressBarElement( System.ComponentModel.IComponent root ) : base( root )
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
	
	
		public ProgressBarElement( int MagicParameter ) : base( 100 )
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
	
	
		public ProgressBarElement() : base( 100 )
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
	
	} // ProgressBarElement
} // Ixvotix.InstrumentLab
