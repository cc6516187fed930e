/*
 * Progress bar with an OpenWire input pin whose Value, Max and Min live either in the native
 * control or in a private TmpStorage cache. Without an own handle, EnsureStorage creates the cache
 * and the setters write into it; getters read the cache whenever it exists and otherwise query the
 * native control. VCL_PopulateStorage captures native values into a new cache, and
 * VCL_PopulateFromStorage writes the assigned cached values back and drops the cache.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace Ixvotix.InstrumentLab
    {
	[ToolboxItem( false )]
	[Description( "Abstract base class for external progress bar components." )]
	public class ExternalProgressBar : BasicProgressBar
	{
		private OpenWire.Proxy.SinkPin m_InputPin;
		private TmpStorage m_TmpStorage;

		protected override int GetIntColorType()
		{
			return 2;
		}

		public override bool Get_Has_Storage()
		{
			return ( m_TmpStorage != null );
		}

		/// <summary>
		/// The cache is built only once; an existing cache is kept as it is.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( m_TmpStorage == null )
			{
				TmpStorage storage = new TmpStorage();
				// With an own handle, the current native values are copied in. m_TmpStorage is
				// assigned only after these reads, so Value, Max and Min still read the native
				// control and not the empty new cache.
				if( Get_Own_Handle() != 0 )
				{
					storage.Value.Set( Value );
					storage.Max.Set( Max );
					storage.Min.Set( Min );
				}

				m_TmpStorage = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Nothing is restored without an own handle, so the cache stays until one exists.
			if( Get_Own_Handle() != 0 && m_TmpStorage != null )
			{
				TmpStorage storage = m_TmpStorage;
				// The cache is detached before the write-back. With the field null and a handle
				// present, EnsureStorage returns false and the setters go to the native control
				// instead of the cache. For example, a cache with only Value 40 assigned sends
				// just Value = 40, and Max and Min keep their native values.
				m_TmpStorage = null;

				if( storage.Value.IsAssigned() )
					Value = storage.Value.Get();

				if( storage.Max.IsAssigned() )
					Max = storage.Max.Get();

				if( storage.Min.IsAssigned() )
					Min = storage.Min.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[Description( "The real or ranged real input pin of the component." )]
		[Category( "OpenWire" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return m_InputPin; }
			set
			{
				// Assigning builds a new pin from value instead of keeping it, then registers that
				// new pin.
				m_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		private double GetDouble( string name, double storedValue )
		{
			// Without an own handle the result is 0.0.
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), name );

			return 0.0;
		}

		private bool EnsureStorage()
		{
			// A cache is created only when there is no own handle. The method returns true
			// whenever a cache exists, including one left by VCL_PopulateStorage while a handle is
			// present, so writes go to the cache until VCL_PopulateFromStorage clears it.
			if( Get_Own_Handle() == 0 && m_TmpStorage == null )
				m_TmpStorage = new TmpStorage();

			return ( m_TmpStorage != null );
		}

		[Description( "Specifies the value of the component." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public double Value
		{
			get
			{
				if( m_TmpStorage != null )
					return m_TmpStorage.Value.Get();

				return GetDouble( "Value", 0.0 );
			}
			set
			{
				if( EnsureStorage() )
					m_TmpStorage.Value.Set( value );

				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
			}
		}

		[Description( "Specifies the maximal value the component can hold." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public double Max
		{
			get
			{
				if( m_TmpStorage != null )
					return m_TmpStorage.Max.Get();

				return GetDouble( "Max", 0.0 );
			}
			set
			{
				if( EnsureStorage() )
					m_TmpStorage.Max.Set( value );

				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Max", value );
			}
		}

		[Description( "Specifies the minimal value the component can hold." )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( true )]
		[EditorAttribute(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public double Min
		{
			get
			{
				if( m_TmpStorage != null )
					return m_TmpStorage.Min.Get();

				return GetDouble( "Min", 0.0 );
			}
			set
			{
				if( EnsureStorage() )
					m_TmpStorage.Min.Set( value );

				else
					Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min", value );
			}
		}

		public override void _VCL_RegisterPins()
		{
			// The input pin is registered before the base class handles its own pins;
			// unregistering follows the same order.
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			// Cached values are dropped without being written to the native control.
			m_TmpStorage = null;
			base.VCL_DestroyIntStorge();
		}

		protected new void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// A fresh input pin is created and registered before the BasicProgressBar defaults
			// run.
			m_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public ExternalProgressBar( IComponent root, bool FormInitSection, bool opened ) : base( root, FormInitSection, false )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, true );
			-- m_InUpdate;
		}

		public ExternalProgressBar( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			-- m_InUpdate;
		}

		public ExternalProgressBar( bool FormInitSection ) : base( FormInitSection )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		public ExternalProgressBar( IContainer container ) : base( container )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			-- m_InUpdate;
		}

		public ExternalProgressBar( IComponent root ) : base( root )
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			-- m_InUpdate;
		}

		public ExternalProgressBar( int dummy ) : base( 100 )
		{
			_VCL_InitializeDefaults( false, true );
		}

		public ExternalProgressBar() : base( 100 )
		{
			_VCL_InitializeDefaults( false, false );
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing && ! m_IsDisposed )
				{
					// The pin's registration is removed before the pin itself is disposed, and the
					// pin is disposed only if it implements IDisposable.
					OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
					IDisposable pin = m_InputPin as IDisposable;
					if( pin != null )
						pin.Dispose();
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		private class TmpStorage
		{
			/// <summary>
			/// Each field records whether it was assigned, which VCL_PopulateFromStorage checks
			/// before writing.
			/// </summary>
			public Vcl.VclTmpStorage<double> Value;
			public Vcl.VclTmpStorage<double> Max;
			public Vcl.VclTmpStorage<double> Min;
		}
    }
}
