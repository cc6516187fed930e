/*
 * Adds an OpenWire input pin and Value, Max and Min properties to the angular gauge. While the
 * control has its own native handle, these properties read and write the native object by property
 * name through Vcl.Native.Access. Without a handle, values go into a private temporary storage
 * object. VCL_PopulateStorage snapshots the three native values into that storage, and
 * VCL_PopulateFromStorage writes the assigned ones back once a handle exists and then drops the
 * storage. The pin is created and registered during initialization, registered again by
 * _VCL_RegisterPins, and deleted on unregistration and disposal.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Security.Permissions;
using OpenWire;
using Ixvotix;
using System.Windows.Forms;
using Ixvotix.SignalLab;
using Ixvotix.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using Vcl;
using Vcl.Native;

namespace Ixvotix.InstrumentLab
{
	/// <summary>
	/// Hidden from the toolbox; it layers an input pin and a value range on top of
	/// BasicAngularGauge.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Abstract base class for external angular gauge components." )]
	public class ExternalAngularGauge : Ixvotix.InstrumentLab.BasicAngularGauge
	{

        #region ProtectedInterface
        protected override int GetIntColorType() { return 2; }
        #endregion ProtectedInterface

		#region VCLComponent
        /// <summary>
        /// Reports storage as present exactly while the temporary snapshot object exists.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            return ( __VCL_TMP_Storage__ != null );
        }

        /// <summary>
        /// The snapshot is created only once, and values are copied only when an own handle exists.
        /// The field is assigned after copying because the getters read storage first: assigning it
        /// earlier would make Value, Max and Min read from the new, empty storage instead of the
        /// native object.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                var Instance = new __T_VCL_TMP_STORAGE__();
                if( Get_Own_Handle() != 0 )
                {
                    Instance.Value.Set( Value );
                    Instance.Max.Set( Max );
                    Instance.Min.Set( Min );
                }

				__VCL_TMP_Storage__ = Instance;
            }

            base.VCL_PopulateStorage( InvalidateHandle );
        }

        /// <summary>
        /// Restores only when both a handle and storage exist. The field is cleared before the
        /// setters run, so each setter writes to the native object instead of back into storage.
        /// Only values flagged as assigned are written, in the order Value, Max, Min.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
                var Save = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;
                if( Save.Value.IsAssigned() )
                    Value = Save.Value.Get();

                if( Save.Max.IsAssigned() )
                    Max = Save.Max.Get();

                if( Save.Min.IsAssigned() )
                    Min = Save.Min.Get();

                // The detached snapshot is disposed here only if it implements IDisposable.
                var LObject = Save as System.IDisposable;
                if( LObject != null )
					LObject.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Registers the input pin before the base registers its own pins.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
            OpenWire.Proxy.Pin.OWPinRegister( InputPin );
            base._VCL_RegisterPins();
        }

        /// <summary>
        /// Deletes the input pin, then lets the base unregister its own pins.
        /// </summary>
        public override void _VCL_UnRegisterPins()
        {
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			base._VCL_UnRegisterPins();
        }

        /// <summary>
        /// Disposes the snapshot and clears the field, so Value, Max and Min fall back to native
        /// access, or to 0 without a handle.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
			{
				var LObject = __VCL_TMP_Storage__ as System.IDisposable;
				if( LObject != null )
					LObject.Dispose();

				__VCL_TMP_Storage__ = null;
			}

            base.VCL_DestroyIntStorge();
        }

		#endregion VCLComponent
	

		#region DesignedProperties

        /// <summary>
        /// Backing field for InputPin, created and registered in _VCL_InitializeDefaults.
        /// </summary>
        OpenWire.Proxy.SinkPin __m_VCL_InputPin;
        
        /// <summary>
        /// Holds one pending value each for Value, Max and Min while no native handle is available;
        /// IsAssigned tells which of them were set.
        /// </summary>
        class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<Double> Value;
            public Vcl.VclTmpStorage<Double> Max;
            public Vcl.VclTmpStorage<Double> Min;
        };

        ExternalAngularGauge.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        

        /// <summary>
        /// Creates and registers the input pin before the base initializer builds the gauge
        /// sub-objects. As in the base, Opened is passed on as true.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );

			base._VCL_InitializeDefaults( FormInitSection, true );
            
        }

		/// <summary>
		/// Same guarded pattern as BasicAngularGauge: m_InUpdate is raised around initialization,
		/// and the gauge is disposed if initialization fails.
		/// </summary>
		public ExternalAngularGauge( System.ComponentModel.IComponent root, bool FormInitSection, bool Opened ) : base( root, FormInitSection, false )
		{
			bool InitComplete = false;
			try
			{
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( root != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		public ExternalAngularGauge( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool InitComplete = false;
			try
			{
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( root != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// Leaves m_InUpdate untouched and forwards FormInitSection unchanged.
		/// </summary>
		public ExternalAngularGauge( bool FormInitSection ) : base( FormInitSection )
		{
			bool InitComplete = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// FormInitSection is true exactly when a container was supplied.
		/// </summary>
		public ExternalAngularGauge( System.ComponentModel.IContainer container ) : base( container )
		{
			bool InitComplete = false;
			try
			{
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( container != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		public ExternalAngularGauge( System.ComponentModel.IComponent root ) : base( root )
		{
			bool InitComplete = false;
			try
			{
				++ m_InUpdate;

				_VCL_InitializeDefaults( ( root != null ), false );

				-- m_InUpdate;
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );
			}
		}

		/// <summary>
		/// Passes 100 to the base, initializes with Opened true and never reads the dummy
		/// parameter.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		public ExternalAngularGauge( int _VCL_Dummy_Param ) : base( 100 )
		{
			bool InitComplete = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );

			}
		}

		/// <summary>
		/// Same base call as the int variant, with Opened false.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		public ExternalAngularGauge() : base( 100 )
		{
			bool InitComplete = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				InitComplete = true;
			}

			finally
			{
				if( ! InitComplete )
					this.Dispose( true );

			}
		}
        #region DFM_Port
        /// <summary>
        /// Releases the snapshot, then deletes the pin registration before disposing the pin
        /// object.
        /// </summary>
        void VCL_UnInitialize()
        {
            if( __VCL_TMP_Storage__ != null )
            {
				var LObject = __VCL_TMP_Storage__ as System.IDisposable;
				if( LObject != null )
					LObject.Dispose();
            }

			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
            var LImpl = __m_VCL_InputPin as System.IDisposable;
            if( LImpl != null )
                LImpl.Dispose();
        }
        #endregion DFM_Port
        /// <summary>
        /// Calls that find the gauge already disposed skip VCL_UnInitialize yet still reach
        /// base.Dispose(true) through the finally. BasicAngularGauge.Dispose then tears down the
        /// gauge sub-objects.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    if( m_IsDisposed )
                        return;

                    VCL_UnInitialize();

                }

                finally
                {
                    base.Dispose( true );
                }
            }

            else
                base.Dispose( false );
        }
		#endregion DesignedProperties

		#region DesignObjects

        [System.ComponentModel.Category( "OpenWire" )]
        [System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Description( "The real or ranged real input pin of the component." )]
        public OpenWire.Proxy.SinkPin InputPin
        {
            // Setting the pin builds a new SinkPin from the assigned one and registers it.
            get { return __m_VCL_InputPin; }
            set 
            { 
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
            }
        }

        [ System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
        [ System.ComponentModel.DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [ System.ComponentModel.Browsable( true ) ]
		[ System.ComponentModel.Description( "Specifies the value of the component." ) ]
		public Double Value
        {
            // Storage takes priority over the native object, and with neither the getter returns
            // 0.
            get 
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Value.Get();

                if( Get_Own_Handle() != 0 )
                {
    				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Value" );
                }

                return 0;
            }
            set
            {
				// Without a handle, storage is created on demand so the value survives until
				// VCL_PopulateFromStorage. Even with a handle, the value goes to storage while
				// storage still exists.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Value.Set( value );

                else
                    Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Value", value );
            }
        }

		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description( "Specifies the maximal value the component can hold." )]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Double Max
		{
			// Same storage-first rule as Value, for the native property named Max.
			get 
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Max.Get();

                if( Get_Own_Handle() != 0 )
                {
    				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Max" );
                }

                return 0;
            }
            set
            {
				// For example, setting Max to 50 with no handle stores 50, and Max reads back 50.
				// Once VCL_PopulateFromStorage runs with a handle, 50 is written to the native Max
				// and the storage is gone.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Max.Set( value );

                else
                    Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Max", value );
            }
		}


		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description( "Specifies the minimal value the component can hold." )]
        public Double Min
		{
			// Same storage-first rule as Value, for the native property named Min.
			get 
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Min.Get();

                if( Get_Own_Handle() != 0 )
                {
    				return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Min" );
                }

                return 0;
            }
            set
            {
				// Creates storage on demand, exactly like the Value and Max setters.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Min.Set( value );

                else
                    Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Min", value );
            }
		}

		#endregion DesignObjects
	}

}
