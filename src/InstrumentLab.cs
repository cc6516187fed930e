/*
 * Wraps a native matrix display object, and a layer variant of it, as a Windows Forms control
 * whose settings are read from and written to that native object through a handle. Until a handle
 * exists, the Rows, Cols, Row and Col values live in a temporary storage object.
 * VCL_PopulateFromStorage pushes the assigned values onto the handle once it exists, and
 * VCL_PopulateStorage snapshots them back. Initialization loads the native library, opens the
 * native object, copies its color and creates the OpenWire pins and child objects. The layer class
 * opens its own native class and then runs the base setup without reopening. Most constructors
 * raise m_InUpdate around initialization, and every constructor disposes the control if
 * initialization throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;

using OpenWire.Proxy;

using Ixvotix.SignalLab;
using Ixvotix.Design.InstrumentLab;

namespace Ixvotix
{
	namespace InstrumentLab
	{
		[TypeConverter(typeof(VCLCopmonentConverter))]
		[Designer(typeof(Design.InstrumentLab.LocalControlDesigner))]
		[Description( @"Matrix display." )]
		[ToolboxItem( true )]
		[ToolboxBitmap( typeof( MatrixDisplay ) )]
		public class MatrixDisplay : Ixvotix.SignalLab.BasicControl
		{
			/// <summary>
			/// The pin fields are replaced by the property setters and by _VCL_InitializeDefaults,
			/// and are unregistered and disposed in Dispose.
			/// </summary>
			private global::OpenWire.Proxy.SinkPin __m_VCL_RowInputPin;
			private global::OpenWire.Proxy.SinkPin __m_VCL_ColInputPin;
			private global::OpenWire.Proxy.PinList __m_VCL_InputPins;
			private MatrixSegmnt __m_VCL_Segmnts;
			private Ixvotix.SignalLab.MatrixComponentElements __m_VCL_Layers;

			[Category("OpenWire")]
			[Browsable(true)]
			[Description("The integer row selection input pin of the component.")]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public global::OpenWire.Proxy.SinkPin RowInputPin
			{
				get { return __m_VCL_RowInputPin; }
				set
				{
					// The assigned pin is wrapped in a new SinkPin owned by this control under the
					// name "RowInputPin", and that wrapper is registered, so the getter returns
					// the wrapper rather than the object that was assigned.
					__m_VCL_RowInputPin = new global::OpenWire.Proxy.SinkPin( this, "RowInputPin" , value  );
					global::OpenWire.Proxy.Pin.OWPinRegister( RowInputPin );
				}
			}

			[Category("OpenWire")]
			[Browsable(true)]
			[Description("The integer column selection input pin of the component.")]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public global::OpenWire.Proxy.SinkPin ColInputPin
			{
				get { return __m_VCL_ColInputPin; }
				set
				{
					// Same wrapping as RowInputPin, under the name "ColInputPin".
					__m_VCL_ColInputPin = new global::OpenWire.Proxy.SinkPin( this, "ColInputPin" , value  );
					global::OpenWire.Proxy.Pin.OWPinRegister( ColInputPin );
				}
			}

			[Category("OpenWire")]
			[Browsable(true)]
			[Description("Pins providing color data for the pixels.")]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public global::OpenWire.Proxy.PinList InputPins
			{
				get { return __m_VCL_InputPins; }
				set
				{
					// The assigned list is wrapped in a new PinList named "InputPins", and the
					// wrapper is what gets registered and returned.
					__m_VCL_InputPins = new global::OpenWire.Proxy.PinList( this, "InputPins" , value  );
					global::OpenWire.Proxy.Pin.OWPinRegister( InputPins );
				}
			}

		/// <summary>
		/// Holds the four cardinal properties while no native handle exists;
		/// VCL_PopulateFromStorage checks IsAssigned on each field before pushing its value to the
		/// handle.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<UInt32> Rows;
			public VclTmpStorage<UInt32> Cols;
			public VclTmpStorage<UInt32> Row;
			public VclTmpStorage<UInt32> Col;

			#region Generated Constructor
			public __T_VCL_TMP_STORAGE__()
			{
			}
			#endregion
		}
		/// <summary>
		/// While non-null, the property accessors read and write here instead of on the native
		/// object.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[Description( @"Specifies the segments settings." )]
		public MatrixSegmnt Segmnts
		{
			get { return __m_VCL_Segmnts; }
			set
			{
				// The old child is removed before its replacement is built, so reassigning does
				// not leave two children registered under "Segmnts".
				Remove_VCL_Child( __m_VCL_Segmnts );
				__m_VCL_Segmnts = new MatrixSegmnt( this, "Segmnts", value );
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[Description( @"Allows adding matrix component layers." )]
		public Ixvotix.SignalLab.MatrixComponentElements Layers
		{
			get { return __m_VCL_Layers; }
			set
			{
				Remove_VCL_Child( __m_VCL_Layers );
				__m_VCL_Layers = new Ixvotix.SignalLab.MatrixComponentElements( this, "Layers", value );
			}
		}

		[DefaultValue( 50 )]
		[Browsable(true)]
		[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[Description( @"Specifies the number of rows in the matrix." )]
		public  UInt32 Rows
		{
			// Lookup order is temporary storage, then the native property, then the default 50
			// that matches DefaultValue; for example, with no handle and no assignment the getter
			// returns 50.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Rows.Get();

				if( Get_Own_Handle() != 0 )
					return Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Rows");

				return 50;
			}

			set
			{
				// Storage is created only when there is no handle; once a handle exists and
				// storage is null, writes go straight to the native "Rows" property.
				if( ( Get_Own_Handle() ==  0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Rows.Set( value );
				else
					Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Rows", value );

			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[DefaultValue( 80 )]
		[Description( @"Specifies the number of columns in the matrix." )]
		[Browsable(true)]
		public  UInt32 Cols
		{
			// Same order as Rows: storage, then native "Cols", then the default 80.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Cols.Get();

				if( Get_Own_Handle() != 0 )
					return Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Cols");

				return 80;
			}

			set
			{
				if( ( Get_Own_Handle() ==  0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Cols.Set( value );
				else
					Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Cols", value );

			}
		}

		[DefaultValue( 0 )]
		[Browsable(true)]
		[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[Description( @"Specifies the currently selected row of the matrix." )]
		public  UInt32 Row
		{
			// Same lookup as Rows, falling back to 0 for the selected row.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Row.Get();

				if( Get_Own_Handle() != 0 )
					return Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Row");

				return 0;
			}

			set
			{
				if( ( Get_Own_Handle() ==  0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Row.Set( value );
				else
					Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Row", value );

			}
		}

		[Browsable(true)]
		[Editor( typeof( Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[Description( @"Specifies the currently selected column of the matrix." )]
		[DefaultValue( 0 )]
		public  UInt32 Col
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Col.Get();

				if( Get_Own_Handle() != 0 )
					return Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Col");

				return 0;
			}

			set
			{
				// As with Rows, a write made before the handle exists creates storage, so later
				// reads come from it.
				if( ( Get_Own_Handle() ==  0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new  __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Col.Set( value );
				else
					Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Col", value );

			}
		}

		/// <summary>
		/// Arguments are column first, then row; for example, this[3, 1] addresses column 3 of row
		/// 1. Pixel access goes straight to the native object, and this class keeps no copy of
		/// pixel values.
		/// </summary>
		[IndexerName("Pixels")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Allows access to individual pixel of the matrix.")]
		public Color this[int ACol, int ARow]
		{
			get { return Native.TILMatrixDisplay.GetPixel( Get_Own_Handle(), ACol, ARow ); }
			set { Native.TILMatrixDisplay.SetPixel( Get_Own_Handle(), ACol, ARow, value ); }
		}

		/// <summary>
		/// This class and MatrixDisplayLayer both report the constant 2.
		/// </summary>
		protected override int GetIntColorType()
		{
			return 2;
		}

		public override bool Get_Has_Storage()
		{
			return (__VCL_TMP_Storage__ != null);
		}
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			// Storage is created only once; if it already exists it is left as is and only the
			// base class is asked to populate.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
				// The properties are read while the field is still null, so they return the native
				// values; without a handle the new storage's fields are left unset.
				if( Get_Own_Handle() != 0 )
				{
					tmpStorage.Rows.Set( Rows );
					tmpStorage.Cols.Set( Cols );
					tmpStorage.Row.Set( Row );
					tmpStorage.Col.Set( Col );
				}
				__VCL_TMP_Storage__ = tmpStorage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null) )
			{
				// Storage is detached before the setters run, so each setter sees null storage and
				// a live handle and writes to the native property instead of back into storage.
				__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				// Only values that were explicitly set are pushed, so untouched properties keep
				// the native object's own values.
				if( tmpStorage.Rows.IsAssigned() ) Rows = tmpStorage.Rows.Get();
				if( tmpStorage.Cols.IsAssigned() ) Cols = tmpStorage.Cols.Get();
				if( tmpStorage.Row.IsAssigned() ) Row = tmpStorage.Row.Get();
				if( tmpStorage.Col.IsAssigned() ) Col = tmpStorage.Col.Get();
			}
			base.VCL_PopulateFromStorage();
		}

		public override void _VCL_RegisterPins()
		{

			global::OpenWire.Proxy.Pin.OWPinRegister( RowInputPin );
			global::OpenWire.Proxy.Pin.OWPinRegister( ColInputPin );
			global::OpenWire.Proxy.Pin.OWPinRegister( InputPins );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{

			global::OpenWire.Proxy.Pin.OWPinDeleted( RowInputPin );
			global::OpenWire.Proxy.Pin.OWPinDeleted( ColInputPin );
			global::OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			// Pending values are dropped without being written to the handle, then both child
			// objects and the base class are asked to drop theirs.
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__ = null;
			}

			__m_VCL_Segmnts.VCL_DestroyIntStorge();
			__m_VCL_Layers.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange  )
		{
			// Nothing happens while m_InUpdate is above 0; otherwise the native object is opened
			// and, unless the call comes from an add-range, pending storage is discarded.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( ! FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection,bool Opened  )
		{
			Native.TILMatrixDisplay._LoagVCLLibrary_();

			// The third argument is false only outside design mode while m_InUpdate is non-zero;
			// for example, a constructor outside design mode has raised m_InUpdate to 1 and so
			// passes false.
			if( ! Opened )
				OpenVcl( "TILMatrixDisplay", FormInitSection, ! ((!m_FromDesignMode) && ( m_InUpdate != 0 ) ) );
			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved and restored so that the BackColor and Size assignments below
				// leave the init flag as it was.
				bool _LInInit = fInInit;
				Color AV;
				uint CK;
				// The native color is read as a cardinal and converted to a Color for BackColor;
				// the size then defaults to 450 by 280.
				CK= Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
				AV = Access.GetFromAlphaColorVCL( CK );
				BackColor = AV;
				Size AN;
				AN = new Size( 450, 280 );
				Size = AN;
				fInInit = _LInInit;
			}
			// Pins are created fresh and registered on every call, replacing any wrappers the
			// fields held before.
			__m_VCL_RowInputPin = new global::OpenWire.Proxy.SinkPin( this, "RowInputPin"  );
			global::OpenWire.Proxy.Pin.OWPinRegister( RowInputPin );
			__m_VCL_ColInputPin = new global::OpenWire.Proxy.SinkPin( this, "ColInputPin"  );
			global::OpenWire.Proxy.Pin.OWPinRegister( ColInputPin );
			__m_VCL_InputPins = new global::OpenWire.Proxy.PinList( this, "InputPins"  );
			global::OpenWire.Proxy.Pin.OWPinRegister( InputPins );
			// Removing the previous child first matters when this method runs more than once on
			// the same control, as when a layer's initialization calls it again after a
			// constructor.
			Remove_VCL_Child( __m_VCL_Segmnts );
			__m_VCL_Segmnts = new MatrixSegmnt( this, "Segmnts" );
			Remove_VCL_Child( __m_VCL_Layers );
			__m_VCL_Layers = new Ixvotix.SignalLab.MatrixComponentElements( this, "Layers" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		#region Generated Constructor
		/// <summary>
		/// Passing Opened as true skips OpenVcl, so this constructor only sets defaults, pins and
		/// children; both layer constructors that take a root chain here.
		/// </summary>
		public  MatrixDisplay( System.ComponentModel.IComponent root, bool FormInitSection , bool __unnamed002 ) : base ( root, FormInitSection, false )
		{
			bool ___Success = false;
			try
			{
				// While m_InUpdate is raised, any MakeVCLInstance call returns without doing work.
				m_InUpdate = m_InUpdate + 1; 
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate = m_InUpdate - 1; 
				___Success = true;
			}
			finally
			{
				// If initialization threw, the partly built control is disposed before the
				// exception leaves the constructor.
				if( ! ___Success )
					base.Dispose( true );
			}
		}

		public  MatrixDisplay( System.ComponentModel.IComponent root, bool FormInitSection) : base ( root, FormInitSection, false )
		{
			bool ___Success = false;
			try
			{
				// With m_InUpdate at 1 or more, OpenVcl receives false as its third argument
				// unless the control is in design mode.
				m_InUpdate = m_InUpdate + 1; 
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = m_InUpdate - 1; 
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Unlike the constructors around it, this one does not raise m_InUpdate before
		/// initializing.
		/// </summary>
		public  MatrixDisplay( bool FormInitSection) : base ( FormInitSection )
		{
			bool ___Success = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}

		public  MatrixDisplay( System.ComponentModel.IContainer container) : base ( container )
		{
			bool ___Success = false;
			try
			{
				m_InUpdate = m_InUpdate + 1; 
				_VCL_InitializeDefaults( container != null, false );
				m_InUpdate = m_InUpdate - 1; 
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}

		public  MatrixDisplay( System.ComponentModel.IComponent root) : base ( root )
		{
			bool ___Success = false;
			try
			{
				m_InUpdate = m_InUpdate + 1; 
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = m_InUpdate - 1; 
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// The int argument is ignored; initialization runs with Opened true, so no native object
		/// is opened, and MatrixDisplayLayer's int and parameterless constructors chain here.
		/// </summary>
		public MatrixDisplay( int ADummy ) : base ( 100 )
		{
			bool ___Success = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Uses the same base constructor as the int overload but opens the "TILMatrixDisplay"
		/// native object itself.
		/// </summary>
		public  MatrixDisplay() : base ( 100 )
		{
			bool ___Success = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			try
			{
				// A repeated call returns at once, yet base.Dispose still runs through the finally
				// block.
				if( m_IsDisposed ) return;
				if( disposing )
				{
			// Pins are unregistered before they and the child objects are disposed.
			global::OpenWire.Proxy.Pin.OWPinDeleted( RowInputPin );
			global::OpenWire.Proxy.Pin.OWPinDeleted( ColInputPin );
			global::OpenWire.Proxy.Pin.OWPinDeleted( InputPins );
			if( __m_VCL_RowInputPin is IDisposable ) ((IDisposable)__m_VCL_RowInputPin).Dispose();
			if( __m_VCL_ColInputPin is IDisposable ) ((IDisposable)__m_VCL_ColInputPin).Dispose();
			if( __m_VCL_InputPins != null ) __m_VCL_InputPins.Dispose();
			if( __m_VCL_Segmnts != null ) __m_VCL_Segmnts.Dispose();
			if( __m_VCL_Layers != null ) __m_VCL_Layers.Dispose();
			}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
	}

	[TypeConverter(typeof(VCLCopmonentConverter))]
	[Description( @"Layer drawing matrix display." )]
	[ToolboxItem( false )]
	public class MatrixDisplayLayer : Ixvotix.InstrumentLab.MatrixDisplay
	{
		/// <summary>
		/// Defers entirely to MatrixDisplay, which clears storage, both children and the base
		/// class's storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		protected override int GetIntColorType()
		{
			return 2;
		}

		/// <summary>
		/// Because MakeVCLInstance is virtual, this version runs for layers and calls the layer's
		/// own _VCL_InitializeDefaults.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange  )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( ! FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		/// <summary>
		/// This method hides MatrixDisplay's method rather than overriding it, so MatrixDisplay
		/// constructors still call their own version.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection,bool Opened  )
		{
			// The layer's native class is loaded and opened here; the base call below passes
			// Opened as true, so MatrixDisplay's setup skips OpenVcl and only re-reads the color,
			// sets the 450 by 280 size and builds pins and children.
			Native.TILMatrixDisplayLayer._LoagVCLLibrary_();

			if( ! Opened )
				OpenVcl( "TILMatrixDisplayLayer", FormInitSection, ! ((!m_FromDesignMode) && ( m_InUpdate != 0 ) ) );
			if( Get_VCL_Handle() != 0 )
			{
				bool _LInInit = fInInit;
				Color AV;
				uint CK;
				CK= Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );
				AV = Access.GetFromAlphaColorVCL( CK );
				BackColor = AV;
				fInInit = _LInInit;
			}
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		#region Generated Constructor
		/// <summary>
		/// Both this constructor and the base one it chains to pass Opened as true, so neither
		/// calls OpenVcl.
		/// </summary>
		public  MatrixDisplayLayer( System.ComponentModel.IComponent root, bool FormInitSection , bool __unnamed002 ) : base ( root, FormInitSection, false )
		{
			bool ___Success = false;
			try
			{
				m_InUpdate = m_InUpdate + 1; 
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate = m_InUpdate - 1; 
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Chains to the three-argument base constructor, which opens nothing, and then opens
		/// "TILMatrixDisplayLayer" in its own initialization.
		/// </summary>
		public  MatrixDisplayLayer( System.ComponentModel.IComponent root, bool FormInitSection) : base ( root, FormInitSection, false )
		{
			bool ___Success = false;
			try
			{
				m_InUpdate = m_InUpdate + 1; 
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = m_InUpdate - 1; 
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// The base MatrixDisplay(bool) constructor runs its own initialization, with Opened false,
		/// before this body runs.
		/// </summary>
		public  MatrixDisplayLayer( bool FormInitSection) : base ( FormInitSection )
		{
			bool ___Success = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}

		public  MatrixDisplayLayer( System.ComponentModel.IComponent root) : base ( root )
		{
			bool ___Success = false;
			try
			{
				m_InUpdate = m_InUpdate + 1; 
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = m_InUpdate - 1; 
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// MatrixDisplay's int constructor opens nothing, and this one passes Opened as true as
		/// well.
		/// </summary>
		public MatrixDisplayLayer( int ADummy ) : base ( 100 )
		{
			bool ___Success = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// The base int constructor skips opening, which leaves this call to open
		/// "TILMatrixDisplayLayer".
		/// </summary>
		public  MatrixDisplayLayer() : base ( 100 )
		{
			bool ___Success = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				___Success = true;
			}
			finally
			{
				if( ! ___Success )
					base.Dispose( true );
			}
		}
		#endregion
	}
	}
}
