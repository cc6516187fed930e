/*
 * Defines three wrappers that each bind a SegmentText-based control to a native class opened by
 * name. In each class, _VCL_InitializeDefaults follows the same order: load the native library,
 * open the native object unless the caller says it is already open, copy the native Color into
 * BackColor, then call the base initialization with Opened set to true. The constructors call this
 * method, bracketing it with m_InUpdate where a root is passed. MakeVCLInstance calls it again
 * later. ExternalSegmentTextElement adds Position and Size child objects and rebuilds them on
 * every initialization. ExternalSegmentTextMatrixLayer derives from it, so its own initialization
 * also passes through the element's steps.
 */
using System;
using System.Runtime.InteropServices;

using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;

using Vcl;
using Vcl.Native;

using Ixvotix.SignalLab;
using Ixvotix.Design.InstrumentLab;

namespace Ixvotix.InstrumentLab
{
   /// <summary>
   /// Wraps the native TILSegmentTextLayer class and adds no properties to SegmentText.
   /// </summary>
   [ToolboxItem(false), Description("Layer drawing 7, 9, 14 or 16 segment text display.")]
   [
    TypeConverter(typeof(VCLCopmonentConverter))
   ]
   public class SegmentTextLayer: SegmentText
   {
       /// <summary>
       /// Reports Both as the color type; all three classes here return the same value.
       /// </summary>
       protected override int GetIntColorType()
       {
           int Result = (int)Ixvotix.SignalLab.ElementColorType.Both;
           return Result;
       }

       /// <summary>
       /// Only forwards to the base.
       /// </summary>
       public override void VCL_DestroyIntStorge()
       {
           base.VCL_DestroyIntStorge();
       }

		public override void MakeVCLInstance(
	       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
	       bool FromAddRange )
	{
				// While a constructor holds m_InUpdate above zero, nothing is re-initialized here.
				if( m_InUpdate == 0 )
				{

            		_VCL_InitializeDefaults(
						false // FormInitSection
						, 
						false // Opened
						)
						;
					// Internal storage is kept when FromAddRange is true and destroyed otherwise.
					if(!FromAddRange)
					{
						VCL_DestroyIntStorge();
					}
				}
	}

	/// <summary>
	/// The method hides, rather than overrides, the base method of the same name, so each class
	/// runs its own version and then calls the base one explicitly.
	/// </summary>
	protected void _VCL_InitializeDefaults(
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool FormInitSection	
       , [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool Opened
       )
	{
      		 // The library load runs even when Opened is true; only the OpenVcl call depends on
      		 // that flag.
      		 Ixvotix.InstrumentLab.Native.TILSegmentTextLayer._LoagVCLLibrary_();
             if(!Opened)
			{
				// The third argument reduces to m_FromDesignMode || m_InUpdate == 0. For example,
				// inside a root constructor with m_InUpdate at 1 and no design mode, it is false.
				OpenVcl("TILSegmentTextLayer", FormInitSection, !(!m_FromDesignMode && m_InUpdate != 0)) ;
			}

         if(Get_VCL_Handle()!=0)
         {
             // fInInit is saved before the BackColor assignment and restored after it, so whatever
             // that assignment does to the flag does not last past this block.
             bool Temp_InInit = fInInit; 
             System.Drawing.Color Col = Vcl.Native.Access.GetFromAlphaColorVCL(  (uint)Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle() , "Color") ); 
             ((System.Windows.Forms.Control)(this)).BackColor = Col;  
             fInInit = Temp_InInit;
         }    

            // Passing true stops the base initialization from opening the native object a second
            // time.
            base._VCL_InitializeDefaults(
				FormInitSection
				,
				true // Opened
			);
			
	}

   /// <summary>
   /// Passes Opened as true, so OpenVcl is not called here; only the library load, color copy and
   /// base initialization run.
   /// </summary>
   public SegmentTextLayer(
       System.ComponentModel.IComponent root,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection	,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 	bool OwnContainer 
       ) : 
       base ( root, FormInitSection , false )
   {
        try
        {
			 // Raising m_InUpdate during initialization changes the OpenVcl argument computed
			 // above. It also makes a MakeVCLInstance call reached in the meantime skip its own
			 // re-initialization.
			 ++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					true // Opened
			);
			--m_InUpdate;
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
   }

   public SegmentTextLayer(
       System.ComponentModel.IComponent root,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection 
       ) : 
       base ( root, FormInitSection, false )
   {
		try
		{
			++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					false // Opened
			);
			--m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
   }

   public SegmentTextLayer(
	       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection
	   )
	   :
	   base( FormInitSection )
	{
		// Unlike the root constructors, this one leaves m_InUpdate alone and passes its own
		// FormInitSection through.
		try
		{
            _VCL_InitializeDefaults(FormInitSection, false);
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
	}


   public SegmentTextLayer(
       System.ComponentModel.IComponent root
       ) : 
       base ( root )
   {
		try
		{
			++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					false // Opened
			);
			--m_InUpdate;
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
   }

   public SegmentTextLayer(int unk) : // Added To Distinguish from allocator that accepts handle
       base (100)
	{
		// Passes Opened as true after base(100), so OpenVcl is skipped; the parameterless
		// constructor below passes false and opens the native object.
		try
		{
            _VCL_InitializeDefaults(
					false, // FormInitSection
					true // Opened
			);
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
	}



   public SegmentTextLayer() : 
       base ( 100 )
   {
		try
		{
            _VCL_InitializeDefaults(
					false, // FormInitSection
					false // Opened
			);
		}
		catch
		{
           base.Dispose(true);
           throw;

		}
   }

}
}
namespace Ixvotix.InstrumentLab
{
   /// <summary>
   /// Binds to the native TILExternalSegmentTextElement class and adds Position and Size child
   /// objects to SegmentText.
   /// </summary>
   [ToolboxItem(false), Description("Component element drawing external text data 7, 9, 14 or 16 segment indicator.")]
   [
    TypeConverter(typeof(VCLCopmonentConverter))
   ]
   public class ExternalSegmentTextElement: SegmentText
   {
       protected override int GetIntColorType()
       {
           int Result = (int)Ixvotix.SignalLab.ElementColorType.Both;
           return Result;
       }

       [Browsable(true), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Description("Specifies the X,Y position of the element."), Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
       public Ixvotix.SignalLab.ElementOffsets Position
       {
            get { return __m_VCL_Position; }
            // Removes the current child before replacing it with a new ElementOffsets built from
            // this control, the name "Position" and the assigned value.
            set { Remove_VCL_Child(__m_VCL_Position); __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value ); }
       }
       Ixvotix.SignalLab.ElementOffsets __m_VCL_Position = null;


       [Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
       [Browsable(true), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Description("Specifies the size of the element.")]
       public Ixvotix.SignalLab.Element2DSize Size
       {
            get { return __m_VCL_Size; }
            // Applies the same remove-then-replace rule as Position, using an Element2DSize named
            // "Size".
            set { Remove_VCL_Child(__m_VCL_Size); __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value ); }
       }
       Ixvotix.SignalLab.Element2DSize __m_VCL_Size = null;


       /// <summary>
       /// The children's storage is destroyed before the base storage. Both fields are set by
       /// _VCL_InitializeDefaults.
       /// </summary>
       public override void VCL_DestroyIntStorge()
       {
           __m_VCL_Position.VCL_DestroyIntStorge();
           __m_VCL_Size.VCL_DestroyIntStorge();
           base.VCL_DestroyIntStorge();
       }

		public override void MakeVCLInstance(
	       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
	       bool FromAddRange )
	{
				if( m_InUpdate == 0 )
				{

            		_VCL_InitializeDefaults(
						false // FormInitSection
						, 
						false // Opened
						)
						;
					if(!FromAddRange)
					{
						VCL_DestroyIntStorge();
					}
				}
	}

	protected void _VCL_InitializeDefaults(
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool FormInitSection	
       , [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool Opened
       )
	{
      		 Ixvotix.InstrumentLab.Native.TILExternalSegmentTextElement._LoagVCLLibrary_();
             if(!Opened)
			{
				OpenVcl("TILExternalSegmentTextElement", FormInitSection, !(!m_FromDesignMode && m_InUpdate != 0)) ;
			}

         if(Get_VCL_Handle()!=0)
         {
             bool Temp_InInit = fInInit; 
             System.Drawing.Color Col = Vcl.Native.Access.GetFromAlphaColorVCL(  (uint)Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle() , "Color") ); 
             ((System.Windows.Forms.Control)(this)).BackColor = Col;  
             fInInit = Temp_InInit;
         }    
			// Each initialization, including the later one from MakeVCLInstance, removes the old
			// children and creates fresh ones bound to the current native object.
			Remove_VCL_Child( __m_VCL_Position );
			__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets( this , "Position" );
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize( this , "Size" );

            // Opened is true here for the same reason as in SegmentTextLayer: the native object
            // was either opened above or was marked as already open by the caller.
            base._VCL_InitializeDefaults(
				FormInitSection
				,
				true // Opened
			);
			
	}

   public ExternalSegmentTextElement(
       System.ComponentModel.IComponent root,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection	,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 	bool OwnContainer 
       ) : 
       base ( root, FormInitSection , false )
   {
        try
        {
			 ++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					true // Opened
			);
			--m_InUpdate;
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
   }

   public ExternalSegmentTextElement(
       System.ComponentModel.IComponent root,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection 
       ) : 
       base ( root, FormInitSection, false )
   {
		try
		{
			++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					false // Opened
			);
			--m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
   }

   public ExternalSegmentTextElement(
	       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection
	   )
	   :
	   base( FormInitSection )
	{
		try
		{
            _VCL_InitializeDefaults(FormInitSection, false);
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
	}


   public ExternalSegmentTextElement(
       System.ComponentModel.IComponent root
       ) : 
       base ( root )
   {
		try
		{
			++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					false // Opened
			);
			--m_InUpdate;
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
   }

   public ExternalSegmentTextElement(int unk) : // Added To Distinguish from allocator that accepts handle
       base (100)
	{
		try
		{
            _VCL_InitializeDefaults(
					false, // FormInitSection
					true // Opened
			);
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
	}



   public ExternalSegmentTextElement() : 
       base ( 100 )
   {
		try
		{
            _VCL_InitializeDefaults(
					false, // FormInitSection
					false // Opened
			);
		}
		catch
		{
           base.Dispose(true);
           throw;

		}
   }

		/// <summary>
		/// Does nothing on an already disposed instance and checks each child for null before
		/// disposing it.
		/// </summary>
		private void DisposeChildren()
		{
			 if(m_IsDisposed)
				return;

             if( __m_VCL_Position != null )
                ((System.IDisposable)__m_VCL_Position).Dispose();

             if( __m_VCL_Size != null )
                ((System.IDisposable)__m_VCL_Size).Dispose();
        }

		/// <summary>
		/// The finally block makes base disposal run even if disposing a child throws.
		/// </summary>
		protected override void Dispose( [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
		{
            if( disposing )
			{
					try
					{
						DisposeChildren();
					}
					finally
					{
						base.Dispose( true );
					}
           }
           else
                base.Dispose( false ) ;
        }

}
}
namespace Ixvotix.InstrumentLab
{
   [ToolboxItem(false), Description("Matrix layer drawing text.")]
   [
    TypeConverter(typeof(VCLCopmonentConverter))
   ]
   public class ExternalSegmentTextMatrixLayer: ExternalSegmentTextElement
   {
       protected override int GetIntColorType()
       {
           int Result = (int)Ixvotix.SignalLab.ElementColorType.Both;
           return Result;
       }

       public override void VCL_DestroyIntStorge()
       {
           base.VCL_DestroyIntStorge();
       }

		public override void MakeVCLInstance(
	       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
	       bool FromAddRange )
	{
				if( m_InUpdate == 0 )
				{

            		_VCL_InitializeDefaults(
						false // FormInitSection
						, 
						false // Opened
						)
						;
					if(!FromAddRange)
					{
						// Uses the same AddRange rule as the other classes: storage is destroyed
						// only when FromAddRange is false.
						VCL_DestroyIntStorge();
					}
				}
	}

	protected void _VCL_InitializeDefaults(
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool FormInitSection	
       , [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
        bool Opened
       )
	{
      		 // Loads this class's native library. The element-level call below then loads
      		 // TILExternalSegmentTextElement's library too.
      		 Ixvotix.InstrumentLab.Native.TILExternalSegmentTextMatrixLayer._LoagVCLLibrary_();
             if(!Opened)
			{
				OpenVcl("TILExternalSegmentTextMatrixLayer", FormInitSection, !(!m_FromDesignMode && m_InUpdate != 0)) ;
			}

         if(Get_VCL_Handle()!=0)
         {
             bool Temp_InInit = fInInit; 
             System.Drawing.Color Col = Vcl.Native.Access.GetFromAlphaColorVCL(  (uint)Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle() , "Color") ); 
             ((System.Windows.Forms.Control)(this)).BackColor = Col;  
             fInInit = Temp_InInit;
         }    

            // With Opened set to true, the element's version skips OpenVcl but still loads its
            // library, copies Color into BackColor again, and recreates Position and Size before
            // reaching SegmentText.
            base._VCL_InitializeDefaults(
				FormInitSection
				,
				true // Opened
			);
			
	}

   public ExternalSegmentTextMatrixLayer(
       System.ComponentModel.IComponent root,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection	,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 	bool OwnContainer 
       ) : 
       base ( root, FormInitSection , false )
   {
        // The matrix layer's own m_InUpdate increment and initialization run after the base
        // constructor chain has finished.
        try
        {
			 ++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					true // Opened
			);
			--m_InUpdate;
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
   }

   public ExternalSegmentTextMatrixLayer(
       System.ComponentModel.IComponent root,
       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection 
       ) : 
       base ( root, FormInitSection, false )
   {
		try
		{
			++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					false // Opened
			);
			--m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
   }

   public ExternalSegmentTextMatrixLayer(
	       [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
       bool FormInitSection
	   )
	   :
	   base( FormInitSection )
	{
		try
		{
            _VCL_InitializeDefaults(FormInitSection, false);
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
	}


   public ExternalSegmentTextMatrixLayer(
       System.ComponentModel.IComponent root
       ) : 
       base ( root )
   {
		try
		{
			++m_InUpdate;
            _VCL_InitializeDefaults(
					!object.ReferenceEquals( root , null ),
					false // Opened
			);
			--m_InUpdate;
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
   }

   public ExternalSegmentTextMatrixLayer(int unk) : // Added To Distinguish from allocator that accepts handle
       base (100)
	{
		try
		{
            _VCL_InitializeDefaults(
					false, // FormInitSection
					true // Opened
			);
		}
		catch
		{
           base.Dispose(true);
           throw;
		}
	}



   public ExternalSegmentTextMatrixLayer() : 
       base ( 100 )
   {
		try
		{
            _VCL_InitializeDefaults(
					false, // FormInitSection
					false // Opened
			);
		}
		catch
		{
           base.Dispose(true);
           throw;

		}
   }

}
}
