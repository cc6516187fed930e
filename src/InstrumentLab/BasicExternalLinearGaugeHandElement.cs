/*
 * Wraps a native linear gauge hand element whose double Value and Range child are shared by the
 * two derived external hand elements. Value lives in a managed temporary store while no native
 * handle exists, and on the native object once one does. VCL_PopulateStorage moves Value from the
 * native object into that store, and VCL_PopulateFromStorage writes it back and discards the store
 * once a handle is present. Each constructor runs this class's _VCL_InitializeDefaults, and if
 * that throws, the constructor disposes the base part.
 */
namespace Ixvotix.InstrumentLab
{
using System;
using System.ComponentModel;
using Vcl;

	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Abstract base class for external linear gauge hands." )]
	public class BasicExternalLinearGaugeHandElement : BasicLinearGaugeHand
	{
		/// <summary>
		/// Wrapper for the optional Min/Max range, replaced whole by both the Range setter and
		/// _VCL_InitializeDefaults rather than edited in place.
		/// </summary>
		private GaugeHandMinMax __m_VCL_Range;

		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<double> Value;
		}

		/// <summary>
		/// Non-null only while Value is buffered in managed memory; while set, both Value accessors
		/// use it instead of the native object.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			bool Result = ( __VCL_TMP_Storage__ != null ? true : false );
			return Result;
		}

		/// <summary>
		/// Creates the buffer only once, so a second call keeps the values already buffered; the
		/// base call then buffers the base class's own state.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle ) 
		{ 
			if( __VCL_TMP_Storage__ == null )
			{
				var LocalData = new __T_VCL_TMP_STORAGE__();
            	// With no native handle there is nothing to read, so the buffer stays empty and
            	// IsAssigned later reports false.
            	if( this.Get_Own_Handle() != 0 )
				{
					// The field is still null here, so the Value getter reads the live native
					// property and not the new buffer.
					LocalData.Value.Set( Value );
				}

				__VCL_TMP_Storage__ = LocalData;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>
		/// Does nothing for this class until both a native handle and a buffer exist; the base call
		/// always runs.
		/// </summary>
		public override void VCL_PopulateFromStorage() 
		{
			if( (this.Get_Own_Handle() != 0) && ( __VCL_TMP_Storage__ != null ) )
			{
				var LocalData = __VCL_TMP_Storage__;
				// The field is cleared before Value is assigned so that the setter writes to the
				// native object instead of back into the buffer.
				__VCL_TMP_Storage__ = null;

				// An unassigned slot means no value was ever buffered, so the native default is
				// left alone.
				if( LocalData.Value.IsAssigned() )
					Value = LocalData.Value.Get();

				(LocalData as IDisposable)?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		} 

		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description( "Specifies an optional Min/Max range for the hand." )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		public GaugeHandMinMax Range
		{
			get
			{
				return __m_VCL_Range;
			}
			// Removes the old range from the child list first so that only the new wrapper stays
			// registered under "Range".
			set
			{
				this.Remove_VCL_Child( __m_VCL_Range );
				__m_VCL_Range = new GaugeHandMinMax( this, "Range", value );
			}
		}
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Description( "Specifies the value of the component." )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public double Value
		{ 
			// Resolution order: the buffer if present, then the native "Value" property, and 0
			// when neither exists.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Value.Get();
				else
					if( this.Get_Own_Handle() != 0 )
						return Vcl.Native.Access.VCL_GetDoubleProperty( this.Get_VCL_Handle(), "Value" );
					else
						return 0;
			}
			// Setting Value before any native object exists creates the buffer on demand, so early
			// assignments are kept until VCL_PopulateFromStorage.
			set
			{
				if( ( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Value.Set( value );
				else
					Vcl.Native.Access.VCL_SetDoubleProperty( this.Get_VCL_Handle(), "Value", value );
			}
		}

		/// <summary>
		/// Drops buffered Value without applying it, then lets Range and the base class do the
		/// same.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			__m_VCL_Range.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Replaces Range with a default wrapper; the Opened flag is not used here, and the base
		/// always receives true.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			this.Remove_VCL_Child( __m_VCL_Range );
			__m_VCL_Range = new GaugeHandMinMax( this, "Range" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

        /// <summary>
        /// Each constructor uses the same pattern: if initialization throws, OwnerCreateOK stays
        /// false and the finally block disposes the base part.
        /// </summary>
        public BasicExternalLinearGaugeHandElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
        {
            bool OwnerCreateOK = false;
            try
            {
                // Raising m_InUpdate marks the object as under construction while defaults are
                // built.
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( null != root ), true );
                --m_InUpdate;
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public BasicExternalLinearGaugeHandElement( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
        {
            bool OwnerCreateOK = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( null != root ), false );
                --m_InUpdate;
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public BasicExternalLinearGaugeHandElement( bool FormInitSection ) : base( FormInitSection )
        {
            bool OwnerCreateOK = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public BasicExternalLinearGaugeHandElement( System.ComponentModel.IContainer container ) : base( container )
        {
            bool OwnerCreateOK = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( null != container ), false );
                --m_InUpdate;
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public BasicExternalLinearGaugeHandElement( System.ComponentModel.IComponent root ) : base( root )
        {
            bool OwnerCreateOK = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( null != root ), false );
                --m_InUpdate;
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Uses the base constructor that takes the number 100, with no root or container, and
        /// initializes with Opened true.
        /// </summary>
        public BasicExternalLinearGaugeHandElement( int DummyParam ) : base( 100 )
        {
            bool OwnerCreateOK = false;
            try
            {
                _VCL_InitializeDefaults( false, true );
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        public BasicExternalLinearGaugeHandElement() : base( 100 )
        {
            bool OwnerCreateOK = false;
            try
            {
                _VCL_InitializeDefaults( false, false );
                OwnerCreateOK = true;
            }
            finally
            {
                if( !OwnerCreateOK )
                    base.Dispose( true );
            }
        }

        private void HandleDispose()
        {
            if( !m_IsDisposed )
            {
                if( null != __VCL_TMP_Storage__ )
                    (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                __m_VCL_Range?.Dispose();
            }
        }

        /// <summary>
        /// With true, child resources are released first, and base.Dispose(true) still runs from
        /// the finally block even if that release throws.
        /// </summary>
        protected override void Dispose( bool Dummy )
        {
            if( Dummy )
            {
                try
                {
                    HandleDispose();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
                base.Dispose( false );
        }
    }
}
