/*
 * Wraps a progress-bar gauge's settings and its background settings as property objects. Each
 * object either holds values in a private temporary store or reads and writes them on a native
 * control by property name. While no native handle exists, setters create the store and record
 * values there; getters look in the store first, then the native property, then a fixed default.
 * VCL_PopulateStorage snapshots native values into a new store, and VCL_PopulateFromStorage later
 * writes the assigned stored values to the native side and drops the store, so the two work as a
 * pair. ProgressBarGauge owns four child property objects, including a ProgressBarGaugeBackground;
 * they are created in each of its constructors and reached by its storage teardown and disposal.
 */
using System;






using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Vcl.Drawing;

using Vcl;

using Ixvotix.SignalLab;

namespace Ixvotix.InstrumentLab
{
    #region Control data structures

    /// <summary>
    /// Property object for the gauge background, holding Color and BlockColor; ProgressBarGauge
    /// creates it under the property name Background.
    /// </summary>
    [ToolboxItem( false )]
    [Description("Progress bar gauge block background properties class.")]
    public class ProgressBarGaugeBackground : BasicControlProperty
    {
        /// <summary>
        /// True while values are buffered locally rather than on the native control; the copy
        /// constructors call this on the source object to choose where to read from.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override bool Get_Has_Storage()
        {
            var result = __VCL_TMP_Storage__ != null;
            return result;
        }

        /// <summary>
        /// Starts buffering: builds a new store and, when a native handle exists, copies the
        /// current native colors into it; an existing store is kept unchanged.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
		        if( this.Get_Own_Handle() != 0 )
		        {
                    tmpStorage.Color.Set( this.Color );
                    tmpStorage.BlockColor.Set( this.BlockColor );
                }

		        // The field is assigned only after the snapshot because the getters read the store
		        // first; assigned earlier, they would return the empty store's contents instead of
		        // the native colors.
		        __VCL_TMP_Storage__ = tmpStorage;
            }

            base.VCL_PopulateStorage( InvalidateHandle );
        }

        public override void VCL_PopulateFromStorage()
        {
	        // Writes buffered colors to the native control, but only when there is both a handle
	        // and a store; otherwise it just forwards to the base.
	        if( ( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
	        {
                var tmpStorage = __VCL_TMP_Storage__;
		        // Cleared before the setters run so they take the native branch; left set, each
		        // assignment would go straight back into the store.
		        __VCL_TMP_Storage__ = null;
                // Only values that were actually set are written, so native properties left
                // untouched while buffering keep their own values.
                if( tmpStorage.Color.IsAssigned() )
                    this.Color = tmpStorage.Color.Get();

                if( tmpStorage.BlockColor.IsAssigned() )
                    this.BlockColor = tmpStorage.BlockColor.Get();

                ( tmpStorage as IDisposable )?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }

        [DefaultValue(KnownColor.Transparent)]
        [Editor(typeof(Vcl.VclAlphaColorEditor), typeof(UITypeEditor))]
        [Description("Specifies the color of the background.")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color Color
        {
            get
            {
                // Lookup order is store, then the native Color property, then Transparent when
                // there is neither, which matches the DefaultValue attribute.
                if( __VCL_TMP_Storage__ != null )
			        return __VCL_TMP_Storage__.Color.Get();

		        if( this.Get_Own_Handle() != 0 )
		        {
                    var result = Vcl.Native.Access.VCL_GetCardinalProperty( this.Get_VCL_Handle(), "Color" );
			        return Vcl.Native.Access.GetFromAlphaColorVCL( result );
		        }

                return Color.Transparent;
            }

	        set
	        {
		        // Without a handle a store is made on demand, so setting a value never needs a
		        // native control. With a handle but an existing store, the write still goes to the
		        // store and reaches the control only at the next VCL_PopulateFromStorage.
		        if( ( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( __VCL_TMP_Storage__ != null )
		        {
			        __VCL_TMP_Storage__.Color.Set( value );
			        return;
		        }

                uint nativeValue;
    
    
    // Packs the color as ARGB in one 32-bit value, alpha in the top byte and blue in the bottom:
    // Color.FromArgb(255, 16, 32, 64) gives 0xFF102040.
    nativeValue  = (uint)( ( (int)( value.B ) )
    + ( (uint)( value.G ) << 8 )
    + ( (uint)( value.R ) << 16 )
    + ( (uint)( value.A ) << 24 ) );
		        Vcl.Native.Access.VCL_SetCardinalProperty( this.Get_VCL_Handle(), "Color", nativeValue );
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [DefaultValue(KnownColor.Transparent)]
        [Description("Specifies the background color of the blocks.")]
        [Editor(typeof(Vcl.VclAlphaColorEditor), typeof(UITypeEditor))]
        public Color BlockColor
        {
            get
            {
                // Same lookup order as Color, against the native BlockColor property.
                if( __VCL_TMP_Storage__ != null )
			        return __VCL_TMP_Storage__.BlockColor.Get();

		        if( this.Get_Own_Handle() != 0 )
		        {
                    var result = Vcl.Native.Access.VCL_GetCardinalProperty( this.Get_VCL_Handle(), "BlockColor" );
			        return Vcl.Native.Access.GetFromAlphaColorVCL( result );
		        }

                return Color.Transparent;
            }

	        set
	        {
		        // Same buffering rule as the Color setter.
		        if( ( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( __VCL_TMP_Storage__ != null )
		        {
			        __VCL_TMP_Storage__.BlockColor.Set( value );
			        return;
		        }

                uint nativeValue;
    
    
    // Same ARGB packing as Color; Color.Transparent, with alpha 0 and red, green and blue 255,
    // gives 0x00FFFFFF.
    nativeValue  = (uint)( ( (int)( value.B ) )
    + ( (uint)( value.G ) << 8 )
    + ( (uint)( value.R ) << 16 )
    + ( (uint)( value.A ) << 24 ) );
		        Vcl.Native.Access.VCL_SetCardinalProperty( this.Get_VCL_Handle(), "BlockColor", nativeValue );
            }
        }

		////////////////////////////////////////////////////////////////////////////
        public override void VCL_DestroyIntStorge()
        {
            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
		    // Buffered values are discarded without being written anywhere, so anything set since
		    // the last flush is lost before the call moves on to the base.
		    __VCL_TMP_Storage__ = null;

		    base.VCL_DestroyIntStorge();
        }
		////////////////////////////////////////////////////////////////////////////

        public ProgressBarGaugeBackground( int handle )
	        : base( handle )
        {
        }

        /// <summary>
        /// Copy constructor bound by handle. The new object gets a store when the container is
        /// buffering. Assignments go through this object's own setters, so copied values land in
        /// that store or on the native control by the usual rules.
        /// </summary>
        public ProgressBarGaugeBackground( Vcl.IVclContainer container, int handle, ProgressBarGaugeBackground other )
	        : base( container, handle, other )
        {
	        bool LDone = false;
	        // If any step throws, LDone stays false and the finally block disposes the partly
	        // built object before the exception leaves the constructor.
	        try
	        {
		        if( container.Get_Has_Storage() )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( other == null )
		        {
			        LDone = true;
			        return;
		        }

		        // When the source is buffering, only its assigned entries are copied and its
		        // getters are not used.
		        if( other.__VCL_TMP_Storage__ != null )
		        {
			        if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				        this.Color = other.__VCL_TMP_Storage__.Color.Get();

			        if( other.__VCL_TMP_Storage__.BlockColor.IsAssigned() )
				        this.BlockColor = other.__VCL_TMP_Storage__.BlockColor.Get();

			        LDone = true;
			        return;
		        }

		        // The source has neither a store nor a handle, so its getters could only return
		        // defaults; nothing is copied.
		        if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		        {
			        LDone = true;
			        return;
		        }


			        // Reaching here means the source has a handle and no store, so its getters
			        // read the live native colors.
			        this.Color = other.Color;
			        this.BlockColor = other.BlockColor;
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Binds to an existing handle and buffers only when the container itself is buffering at
        /// creation time.
        /// </summary>
        public ProgressBarGaugeBackground( Vcl.IVclContainer container, int handle )
	        : base( container, handle )
        {
	        bool LDone = false;
	        try
	        {
                if( ! container.Get_Has_Storage() )
		        {
			        LDone = true;
			        return;
		        }

		        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Name-bound copy form, following the same copy steps as the handle-bound copy
        /// constructor; ProgressBarGauge uses it when a Background is assigned or copied.
        /// </summary>
        public ProgressBarGaugeBackground( Vcl.IVclContainer container, string property_name, ProgressBarGaugeBackground other )
	        : base( container, property_name, other )
        {
	        bool LDone = false;
	        try
	        {
		        if( container.Get_Has_Storage() )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( other == null )
		        {
			        LDone = true;
			        return;
		        }

		        if( other.__VCL_TMP_Storage__ != null )
		        {
			        if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
				        this.Color = other.__VCL_TMP_Storage__.Color.Get();

			        if( other.__VCL_TMP_Storage__.BlockColor.IsAssigned() )
				        this.BlockColor = other.__VCL_TMP_Storage__.BlockColor.Get();

			        LDone = true;
			        return;
		        }

		        if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		        {
			        LDone = true;
			        return;
		        }


			        this.Color = other.Color;
			        this.BlockColor = other.BlockColor;
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Name-bound form that ProgressBarGauge uses for a fresh Background; it buffers exactly
        /// when the gauge does at that moment.
        /// </summary>
        public ProgressBarGaugeBackground( Vcl.IVclContainer container, string property_name )
	        : base( container, property_name )
        {
	        bool LDone = false;
	        try
	        {
                if( ! container.Get_Has_Storage() )
		        {
			        LDone = true;
			        return;
		        }

		        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Container-only form; whether a store exists follows the container's storage state.
        /// </summary>
        public ProgressBarGaugeBackground( Vcl.IVclContainer container )
	        : base( container )
        {
	        bool LDone = false;
	        try
	        {
                if( ! container.Get_Has_Storage() )
		        {
			        LDone = true;
			        return;
		        }

		        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Always starts buffering, since there is no container or handle to write through to.
        /// </summary>
        public ProgressBarGaugeBackground()
        {
	        bool LDone = false;
	        try
	        {
		        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        #region Dispose

		/// <summary>
		/// Returns early once disposed, so a repeated Dispose does not release the store twice.
		/// </summary>
		private void FreeControl()
		{
			if( m_IsDisposed )
				return;

#region Property Instances

			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
#endregion Property Instances
		}
		/// <summary>
		/// FreeControl runs first and base.Dispose(true) runs in finally, so the base is disposed
		/// even if FreeControl throws; a call with false skips FreeControl and goes straight to the
		/// base.
		/// </summary>
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			if( disposing )
			{
				try
				{
					FreeControl();
				}
				finally
				{
			        base.Dispose( true );
				}
				return;
			}
		    base.Dispose( false );
		}
#endregion Dispose

// Properties

    	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        /// <summary>
        /// One buffer per property; each VclTmpStorage records whether its value was assigned,
        /// which the flush and copy paths check before writing.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<Color> Color = new Vcl.VclTmpStorage<Color>();
            public Vcl.VclTmpStorage<Color> BlockColor = new Vcl.VclTmpStorage<Color>();
        }

	}
	#endregion Control data structures

	#region Control data structures

    [ToolboxItem( false )]
    [Description("Progress bar gauge properties class.")]
    public partial class ProgressBarGauge : BasicControlProperty
    {
        /// <summary>
        /// Same meaning as in the background class: true while Kind is buffered locally.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public override bool Get_Has_Storage()
        {
            var result = __VCL_TMP_Storage__ != null;
            return result;
        }

        /// <summary>
        /// Same snapshot scheme as the background class, here for Kind alone; the store is again
        /// assigned only after reading the native value.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
		        if( this.Get_Own_Handle() != 0 )
		        {
                    tmpStorage.Kind.Set( this.Kind );
                }

		        __VCL_TMP_Storage__ = tmpStorage;
            }

            base.VCL_PopulateStorage( InvalidateHandle );
        }

        public override void VCL_PopulateFromStorage()
        {
	        // Flushes a buffered Kind to the native control when both a handle and a store exist.
	        if( ( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
	        {
                var tmpStorage = __VCL_TMP_Storage__;
		        // Cleared first so the Kind setter writes natively instead of back into the store.
		        __VCL_TMP_Storage__ = null;
                if( tmpStorage.Kind.IsAssigned() )
                    this.Kind = tmpStorage.Kind.Get();

                ( tmpStorage as IDisposable )?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }

        [Description("Specifies the blocks settings of the progress bar.")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        public ProgressBarBlock Blocks
        {
            get
            {
                ProgressBarBlock result = __m_VCL_Blocks;
                return result;
            }

            set
            {
                // The passed object itself is not kept: the current child is detached from this
                // gauge and a new ProgressBarBlock bound to the name Blocks is built from value.
                Remove_VCL_Child( __m_VCL_Blocks );
                __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks", value );
            }
        }

        [Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [Description("Specifies the edge radius of the progress bar.")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Ixvotix.SignalLab.ElementSize EdgeRadius
        {
            get
            {
                Ixvotix.SignalLab.ElementSize result = __m_VCL_EdgeRadius;
                return result;
            }

            set
            {
                // As with Blocks, the old wrapper is detached and a new one bound to EdgeRadius is
                // built from value.
                Remove_VCL_Child( __m_VCL_EdgeRadius );
                __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius", value );
            }
        }

        /// <summary>
        /// Content visibility makes the designer serialize the items of the existing collection
        /// instead of assigning a new instance.
        /// </summary>
        [Description("Specifies the colors of the progress bar.")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
        public Ixvotix.SignalLab.ColorItems Colors
        {
            get
            {
                Ixvotix.SignalLab.ColorItems result = __m_VCL_Colors;
                return result;
            }

            set
            {
                // Detaches the current ColorItems and builds a new one bound to Colors from value.
                Remove_VCL_Child( __m_VCL_Colors );
                __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors", value );
            }
        }

        [Description("Specifies the background settings of the progress bar.")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        public ProgressBarGaugeBackground Background
        {
            get
            {
                ProgressBarGaugeBackground result = __m_VCL_Background;
                return result;
            }

            set
            {
                // Built with the name-bound copy constructor of ProgressBarGaugeBackground, so
                // colors are taken from value's store or its handle by that constructor's rules.
                Remove_VCL_Child( __m_VCL_Background );
                __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background", value );
            }
        }

        [Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [DefaultValue(ProgressBarGaugeKind.DynamicBar)]
        [Description("Specifies the kind of the progress bar.")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public ProgressBarGaugeKind Kind
        {
        	get
        	{
        		// Store first, then the native integer cast straight to the enum, so the enum's
        		// numeric values must line up with the native ones; DynamicBar is the fallback and
        		// matches DefaultValue.
        		if( __VCL_TMP_Storage__ != null )
        			return __VCL_TMP_Storage__.Kind.Get();
        		else
        			if( Get_Own_Handle() != 0 )
        				return (ProgressBarGaugeKind)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Kind" );
        			else
        				return ProgressBarGaugeKind.DynamicBar;
        	}
	        set
	        {
		        // Same buffering rule as the background colors: a store is made when there is no
		        // handle, and an existing store takes the write even when a handle exists.
		        if( ( this.Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( __VCL_TMP_Storage__ != null )
			        __VCL_TMP_Storage__.Kind.Set( value );
                else
			        Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(),"Kind", (int)(value) );
            }
        }
		////////////////////////////////////////////////////////////////////////////
        public override void VCL_DestroyIntStorge()
        {
            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
		    // Drops a pending Kind without flushing it and then does the same for every child, so
		    // one call discards buffered values across the whole gauge.
		    __VCL_TMP_Storage__ = null;

		    // The children are called without null checks, so all four must exist, which each
		    // constructor ensures when it completes.
		    __m_VCL_Blocks.VCL_DestroyIntStorge();
		    __m_VCL_EdgeRadius.VCL_DestroyIntStorge();
		    __m_VCL_Colors.VCL_DestroyIntStorge();
		    __m_VCL_Background.VCL_DestroyIntStorge();

		    base.VCL_DestroyIntStorge();
        }
		////////////////////////////////////////////////////////////////////////////

        public ProgressBarGauge( int handle )
	        : base( handle )
        {
	        // No store is made here, so Kind reads and writes go to the native control; the four
	        // children are still created and bound by property name.
	        bool LDone = false;
	        try
	        {
		        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks" );
		        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
		        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
		        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background" );
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        public ProgressBarGauge( Vcl.IVclContainer container, int handle, ProgressBarGauge other )
	        : base( container, handle, other )
        {
	        bool LDone = false;
	        try
	        {
		        // The store is set before the children are created because their constructors ask
		        // this gauge, as their container, whether it is buffering.
		        if( container.Get_Has_Storage() )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        // When other is null the four child objects are created with their defaults.
		        if( other == null )
		        {
			        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks" );
			        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
			        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
			        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background" );
			        LDone = true;
			        return;
		        }


		        // Children are copied from the source's children before Kind, so they exist on
		        // every later exit from this constructor.
		        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks", other.Blocks );
		        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius", other.EdgeRadius );
		        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors", other.Colors );
		        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background", other.Background );

		        // Kind is copied by the same rules as the background colors: the assigned stored
		        // value, else the live value when the source has a handle, else nothing.
		        if( other.__VCL_TMP_Storage__ != null )
		        {
			        if( other.__VCL_TMP_Storage__.Kind.IsAssigned() )
				        this.Kind = other.__VCL_TMP_Storage__.Kind.Get();

			        LDone = true;
			        return;
		        }

		        if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		        {
			        LDone = true;
			        return;
		        }


			        // Reached only when the source has a handle and no store, so this reads its
			        // native Kind.
			        this.Kind = other.Kind;
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        public ProgressBarGauge( Vcl.IVclContainer container, int handle )
	        : base( container, handle )
        {
	        bool LDone = false;
	        try
	        {
		        // As in the copy constructors, buffering is decided before the children exist so
		        // they follow the gauge's mode.
		        if( container.Get_Has_Storage() )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks" );
		        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
		        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
		        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background" );
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Name-bound copy form with the same steps as the handle-bound copy constructor.
        /// </summary>
        public ProgressBarGauge( Vcl.IVclContainer container, string property_name, ProgressBarGauge other )
	        : base( container, property_name, other )
        {
	        bool LDone = false;
	        try
	        {
		        if( container.Get_Has_Storage() )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( other == null )
		        {
			        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks" );
			        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
			        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
			        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background" );
			        LDone = true;
			        return;
		        }


		        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks", other.Blocks );
		        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius", other.EdgeRadius );
		        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors", other.Colors );
		        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background", other.Background );

		        if( other.__VCL_TMP_Storage__ != null )
		        {
			        if( other.__VCL_TMP_Storage__.Kind.IsAssigned() )
				        this.Kind = other.__VCL_TMP_Storage__.Kind.Get();

			        LDone = true;
			        return;
		        }

		        if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
		        {
			        LDone = true;
			        return;
		        }


			        this.Kind = other.Kind;
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Name-bound form; children start in the same buffering state as this gauge.
        /// </summary>
        public ProgressBarGauge( Vcl.IVclContainer container, string property_name )
	        : base( container, property_name )
        {
	        bool LDone = false;
	        try
	        {
		        if( container.Get_Has_Storage() )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks" );
		        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
		        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
		        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background" );
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        /// <summary>
        /// Container-only form; store and children are set up as in the name-bound form.
        /// </summary>
        public ProgressBarGauge( Vcl.IVclContainer container )
	        : base( container )
        {
	        bool LDone = false;
	        try
	        {
		        if( container.Get_Has_Storage() )
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks" );
		        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
		        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
		        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background" );
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        public ProgressBarGauge()
        {
	        bool LDone = false;
	        try
	        {
		        // The store is created before the children, so each child's constructor sees a
		        // buffering container and starts buffering too.
		        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        __m_VCL_Blocks = new ProgressBarBlock( this, "Blocks" );
		        __m_VCL_EdgeRadius = new Ixvotix.SignalLab.ElementSize( this, "EdgeRadius" );
		        __m_VCL_Colors = new Ixvotix.SignalLab.ColorItems( this, "Colors" );
		        __m_VCL_Background = new ProgressBarGaugeBackground( this, "Background" );
		        LDone = true;
	        }
	        finally
	        {
		        if( ! LDone )
			        base.Dispose( true );
	        }
        }

        #region Dispose

		private void FreeControl()
		{
			// Returns early once disposed, so the store and children are not released twice.
			if( m_IsDisposed )
				return;

#region Property Instances
			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();

			// The null-conditional calls cover construction paths that never create the children,
			// such as a constructor that throws part way.
			__m_VCL_Blocks?.Dispose();
			__m_VCL_EdgeRadius?.Dispose();
			__m_VCL_Colors?.Dispose();
			__m_VCL_Background?.Dispose();
#endregion Property Instances
		}
		/// <summary>
		/// Same ordering as the background class: children and store are released first, and
		/// base.Dispose(true) runs in finally even if that throws.
		/// </summary>
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			if( disposing )
			{
				try
				{
					FreeControl();
				}
				finally
				{
			        base.Dispose( true );
				}
				return;
			}
		    base.Dispose( false );
		}
#endregion Dispose

// Properties
	    private ProgressBarBlock __m_VCL_Blocks;
	    /// <summary>
	    /// Child wrappers created by the constructors, replaced by the property setters and
	    /// released in FreeControl.
	    /// </summary>
	    private Ixvotix.SignalLab.ColorItems __m_VCL_Colors;
	    private ProgressBarGaugeBackground __m_VCL_Background;
	    private Ixvotix.SignalLab.ElementSize __m_VCL_EdgeRadius;
#pragma warning disable IDE1006 // Naming Styles

    	/// <summary>
    	/// Non-null while this gauge buffers; Get_Has_Storage reports it, and child constructors
    	/// read it through the container.
    	/// </summary>
    	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        /// <summary>
        /// Holds only Kind; the children keep their own buffers.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<ProgressBarGaugeKind> Kind = new Vcl.VclTmpStorage<ProgressBarGaugeKind>();
        }

	}
	#endregion Control data structures
}
