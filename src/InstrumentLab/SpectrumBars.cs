/*
 * Wraps the bar display settings of a native spectrum object, reached through a handle, as
 * designer-browsable properties. Color and BackColor are read and written either directly through
 * the native handle or, when there is no own handle, through a private temporary store.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move those two colors between the store and the
 * handle. Each constructor creates eight child property objects, each bound to this object under
 * its property name, and they are replaced, reset and disposed together. Constructors that take
 * another instance copy its children and its colors into the new one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Microsoft.Win32;

using Vcl;
using Vcl.Native;

namespace Ixvotix.InstrumentLab
{	
	/// <summary>
	/// Hidden from the designer toolbox, so the class appears only as a nested property of its
	/// owner rather than as a standalone component.
	/// </summary>
	[ToolboxItem(false)]
	[ DescriptionAttribute( @"Spectrum bars properties class." )]
	public class SpectrumBars : Ixvotix.SignalLab.BasicControlProperty
	{
		/// <summary>
		/// Holds the two colors while the object works in storage mode. Each slot records whether
		/// it was set, and only set slots are pushed to the handle later.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage< Color > Color;
			public VclTmpStorage< Color > BackColor;
		}

		/// <summary>
		/// Null means Color and BackColor go straight to the native handle, and non-null means
		/// reads and writes are held here. A setter creates it when there is no own handle, as do
		/// VCL_PopulateStorage and a constructor whose container has storage.
		/// VCL_PopulateFromStorage and VCL_DestroyIntStorge clear it.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;


        /// <summary>
        /// Reports whether values are held locally. The constructors call this on their container
        /// to decide whether a new instance starts in storage mode too.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            return ( __VCL_TMP_Storage__ != null ); 
        }

        /// <summary>
        /// Switches the object into storage mode and snapshots the current colors when an own
        /// handle exists, so they survive until VCL_PopulateFromStorage. An existing store is kept
        /// as it is, so repeated calls do not overwrite pending values.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                // The new store is filled before it is assigned to the field. While the field is
                // still null, the Color and BackColor getters read from the native handle instead
                // of from the empty store.
                __T_VCL_TMP_STORAGE__ __VCL_NewStorage = new __T_VCL_TMP_STORAGE__();
                if( Get_Own_Handle() != 0 )
                {
		            Color __VCL_Value = this.Color;
		            __VCL_NewStorage.Color.Set( __VCL_Value );

		            Color __VCL_Value1 = this.BackColor;
		            __VCL_NewStorage.BackColor.Set( __VCL_Value1 );
                }

                // Without an own handle the store stays empty, so no slot is marked assigned and a
                // later restore writes nothing.
                __VCL_TMP_Storage__ = __VCL_NewStorage;
            }

            // The base call runs in every case, including when a store already existed.
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        /// <summary>
        /// Writes pending colors onto the native handle and leaves storage mode. It does this only
        /// when an own handle exists and a store is present, and the base call runs either way.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
            {
                __T_VCL_TMP_STORAGE__ __VCL_TMP_VALUES = __VCL_TMP_Storage__;
                // The field is cleared before the setters run, so each setter takes its native
                // branch instead of writing back into the store being drained.
                __VCL_TMP_Storage__ = null;
                // Only slots that were set are applied, and an unset slot leaves the native value
                // as it is.
                if( __VCL_TMP_VALUES.Color.IsAssigned() )
                {
                    Color __VCL_Temp = __VCL_TMP_VALUES.Color.Get();
                    this.Color = __VCL_Temp;
                }

                if( __VCL_TMP_VALUES.BackColor.IsAssigned() )
                {
                    Color __VCL_Temp1 = __VCL_TMP_VALUES.BackColor.Get();
                    this.BackColor = __VCL_Temp1;
                }

                if( __VCL_TMP_VALUES is IDisposable )
                    ((IDisposable)__VCL_TMP_VALUES).Dispose();
            }

            base.VCL_PopulateFromStorage();
        }


		/// <summary>
		/// Each child wrapper is replaced as a whole by its setter and is bound to this object
		/// under its property name.
		/// </summary>
		private Ixvotix.SignalLab.ElementSize __m_VCL_Width;
		[EditorAttribute(typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor))]
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DescriptionAttribute( "Specifies the width of the bars." )]
		public Ixvotix.SignalLab.ElementSize Width
		{
			get
			{
				return __m_VCL_Width;
			}
			
			set
			{
				// The old wrapper is detached from this object's children before a new one is
				// built from the assigned value, so the owner never holds two Width entries. The
				// getter hands out the wrapper this object holds, not a copy.
				this.Remove_VCL_Child( __m_VCL_Width );
				__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", value );
			}

		}

		private Ixvotix.SignalLab.ElementSize __m_VCL_Height;
		[EditorAttribute(typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor))]
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DescriptionAttribute( "Specifies the height of the spectrum bars." )]
		public Ixvotix.SignalLab.ElementSize Height
		{
			get
			{
				return __m_VCL_Height;
			}
			
			set
			{
				this.Remove_VCL_Child( __m_VCL_Height );
				__m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height", value );
			}

		}

		private Ixvotix.SignalLab.ElementOffsets __m_VCL_Offset;
		[EditorAttribute(typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor))]
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DescriptionAttribute( "Specifies the offset of the spectrum bars." )]
		public Ixvotix.SignalLab.ElementOffsets Offset
		{
			get
			{
				return __m_VCL_Offset;
			}
			
			set
			{
				this.Remove_VCL_Child( __m_VCL_Offset );
				__m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset", value );
			}

		}

		private SpectrumBarsMax __m_VCL_Max;
		[EditorAttribute(typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor))]
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DescriptionAttribute( "Specifies the max settings of the spectrum bars." )]
		public SpectrumBarsMax Max
		{
			get
			{
				return __m_VCL_Max;
			}
			
			set
			{
				this.Remove_VCL_Child( __m_VCL_Max );
				__m_VCL_Max = new SpectrumBarsMax( this, "Max", value );
			}

		}

		private SpectrumBarPeaks __m_VCL_Peaks;
		[EditorAttribute(typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor))]
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DescriptionAttribute( "Specifies the peaks settings of the spectrum bars." )]
		public SpectrumBarPeaks Peaks
		{
			get
			{
				return __m_VCL_Peaks;
			}
			
			set
			{
				this.Remove_VCL_Child( __m_VCL_Peaks );
				__m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks", value );
			}

		}

		private SpectrumBarBlocks __m_VCL_Blocks;
		[EditorAttribute(typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor))]
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DescriptionAttribute( "Specifies the blocks settings of the spectrum bars." )]
		public SpectrumBarBlocks Blocks
		{
			get
			{
				return __m_VCL_Blocks;
			}
			
			set
			{
				this.Remove_VCL_Child( __m_VCL_Blocks );
				__m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks", value );
			}

		}

		private SpectrumBarCount __m_VCL_Count;
		[EditorAttribute(typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof( UITypeEditor))]
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DescriptionAttribute( "Specifies the count of the spectrum bars." )]
		public SpectrumBarCount Count
		{
			get
			{
				return __m_VCL_Count;
			}
			
			set
			{
				this.Remove_VCL_Child( __m_VCL_Count );
				__m_VCL_Count = new SpectrumBarCount( this, "Count", value );
			}

		}

		private SpectrumBarColorGroups __m_VCL_ColorGroups;
		/// <summary>
		/// Content visibility makes the designer serialize the items inside the collection instead
		/// of assigning a new collection. Unlike the other children, this one has no local property
		/// editor.
		/// </summary>
		[BrowsableAttribute( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[DescriptionAttribute( "Collection of color groups for the spectrum bars." )]
		public SpectrumBarColorGroups ColorGroups
		{
			get
			{
				return __m_VCL_ColorGroups;
			}
			
			set
			{
				this.Remove_VCL_Child( __m_VCL_ColorGroups );
				__m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups", value );
			}

		}

		/// <summary>
		/// The DefaultValue of Lime matches the getter's fallback when there is neither a store nor
		/// an own handle, so the designer treats that state as unchanged.
		/// </summary>
		[BrowsableAttribute( true )]
		[DefaultValueAttribute( typeof( Color ), "Lime" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[EditorAttribute(typeof( VclAlphaColorEditor ), typeof( UITypeEditor ))]
		[DescriptionAttribute( "Specifies the color of the spectrum bars." )]
		public Color Color
		{
            get
            {
				// Lookup order is the store first, then the native handle, then the Lime default.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Color.Get();

				if( Get_Own_Handle() != 0 )
				{
					// The native side keeps the color as an unsigned 32-bit value, which
					// Access.GetFromAlphaColorVCL converts back into a Color.
					uint __VCL_color = Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" );

					return Access.GetFromAlphaColorVCL( __VCL_color );
				}

				return Color.Lime;
			}

			set
			{
				// Setting a color before any own handle exists creates the store on demand, so the
				// value is kept until VCL_PopulateFromStorage can push it.
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Color.Set( value );

				else
				{
					// Packs the channels with A in bits 24 to 31, R in bits 16 to 23, G in bits 8
					// to 15 and B in bits 0 to 7. For A=128, R=16, G=32 and B=64 the result is
					// 0x80102040.
					uint __VCL_rgb_color = ((UInt32) (value.B) | ((UInt32) (value.G) << 8) | ((UInt32) (value.R ) << 16) | (( UInt32)(value.A ) << 24 ));

					Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", __VCL_rgb_color  );
				}
			}
		}

		/// <summary>
		/// Follows Color step for step. It uses its own BackColor slot and native property, and
		/// DimGray is both the attribute default and the getter fallback.
		/// </summary>
		[BrowsableAttribute( true )]
		[DefaultValueAttribute( typeof( Color ), "DimGray" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[EditorAttribute(typeof( VclAlphaColorEditor ), typeof( UITypeEditor ))]
		[DescriptionAttribute( "Specifies the back color of the spectrum bars." )]
		public Color BackColor
		{
            get
            {
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.BackColor.Get();

				if( Get_Own_Handle() != 0 )
				{
					uint __VCL_color = Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "BackColor" );

					return Access.GetFromAlphaColorVCL( __VCL_color );
				}

				return Color.DimGray;
			}

			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.BackColor.Set( value );

				else
				{
					// Same channel layout as the Color setter, so a value written here reads back
					// through the same conversion.
					uint __VCL_rgb_color = ((UInt32) (value.B) | ((UInt32) (value.G) << 8) | ((UInt32) (value.R ) << 16) | (( UInt32)(value.A ) << 24 ));

					Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "BackColor", __VCL_rgb_color  );
				}
			}
		}



        /// <summary>
        /// Drops the local store without applying it, so any pending colors are discarded and
        /// nothing is written to the handle. It then cascades to each child wrapper and finally to
        /// the base.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                if( __VCL_TMP_Storage__ is IDisposable )
                    ((IDisposable)__VCL_TMP_Storage__).Dispose();

                __VCL_TMP_Storage__ = null;
            }


            // The children are called without null checks; every constructor that completes sets
            // all eight fields.
            __m_VCL_Width.VCL_DestroyIntStorge();

            __m_VCL_Height.VCL_DestroyIntStorge();

            __m_VCL_Offset.VCL_DestroyIntStorge();

            __m_VCL_Max.VCL_DestroyIntStorge();

            __m_VCL_Peaks.VCL_DestroyIntStorge();

            __m_VCL_Blocks.VCL_DestroyIntStorge();

            __m_VCL_Count.VCL_DestroyIntStorge();

            __m_VCL_ColorGroups.VCL_DestroyIntStorge();

            base.VCL_DestroyIntStorge();
        }


		/// <summary>
		/// Creates no local store, so color access uses the handle path whenever Get_Own_Handle is
		/// nonzero.
		/// </summary>
		public SpectrumBars( int handle )
			: base( handle )
		{
			// The flag is set only after all children exist. If any child construction throws, the
			// finally block disposes the base, so a half-built object does not keep its base
			// resources.
			bool __VCL_TmpResult = false;
			try
			{
				 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
				 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
				 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset" );
				 __m_VCL_Max = new SpectrumBarsMax( this, "Max" );
				 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks" );
				 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
				 __m_VCL_Count = new SpectrumBarCount( this, "Count" );
				 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups" );
				__VCL_TmpResult = true;				
			}
			finally
			{
				if( ! __VCL_TmpResult )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Copy constructor bound to a handle. The new object starts in storage mode if its
		/// container is in it, then takes its children and colors from other when one is given.
		/// </summary>
		public SpectrumBars( Vcl.IVclContainer container, int handle, SpectrumBars other )
			: base( container, handle, other )
		{
			bool __VCL_TmpResult = false;
			try
			{
				if( container.Get_Has_Storage() )
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				// With no source, the child properties are created with their defaults.
				if( other == null )
				{	
					 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
					 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
					 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset" );
					 __m_VCL_Max = new SpectrumBarsMax( this, "Max" );
					 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks" );
					 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
					 __m_VCL_Count = new SpectrumBarCount( this, "Count" );
					 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups" );
					 __VCL_TmpResult = true;
					return;
				}
				 // Each child is built from the matching child of other.
				 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
				 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height", other.Height );
				 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset", other.Offset );
				 __m_VCL_Max = new SpectrumBarsMax( this, "Max", other.Max );
				 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks", other.Peaks );
				 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks", other.Blocks );
				 __m_VCL_Count = new SpectrumBarCount( this, "Count", other.Count );
				 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups", other.ColorGroups );
	            // When other holds a store, only its assigned slots are copied. Each copy goes
	            // through this object's setters, so it lands in this object's store if one was
	            // created above, or on its handle.
	            if( other.__VCL_TMP_Storage__ != null )
	            {
                    if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
                    {
                        Color __VCL_Temp = other.__VCL_TMP_Storage__.Color.Get();
                        this.Color = __VCL_Temp;
                    }

                    if( other.__VCL_TMP_Storage__.BackColor.IsAssigned() )
                    {
                        Color __VCL_Temp1 = other.__VCL_TMP_Storage__.BackColor.Get();
                        this.BackColor = __VCL_Temp1;
                    }

					__VCL_TmpResult = true;
				    return;
	            }

	            else if(( ! other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ))
	            {
					__VCL_TmpResult = true;
				    return;
	            }
					
				// Reached when other has an own handle. Its getters read the native values, which
				// are then written through this object's setters.
				Color __VCL_Value = other.Color;
				this.Color = __VCL_Value;

				Color __VCL_Value1 = other.BackColor;
				this.BackColor = __VCL_Value1;
				__VCL_TmpResult = true;				
			}
			finally
			{
				if( ! __VCL_TmpResult )
					base.Dispose( true );
			}
		}		

		/// <summary>
		/// Works like the handle constructor, except that the object starts in storage mode when
		/// its container has storage.
		/// </summary>
		public SpectrumBars( Vcl.IVclContainer container, int handle )
			: base( container, handle )
		{
			bool __VCL_TmpResult = false;
			try
			{
				if( container.Get_Has_Storage() )
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
				 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
				 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset" );
				 __m_VCL_Max = new SpectrumBarsMax( this, "Max" );
				 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks" );
				 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
				 __m_VCL_Count = new SpectrumBarCount( this, "Count" );
				 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups" );
				__VCL_TmpResult = true;				
			}
			finally
			{
				if( ! __VCL_TmpResult )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Passes property_name to the base in place of a handle. The children and colors follow
		/// the same copying rules as the handle-based copy constructor.
		/// </summary>
		public SpectrumBars( Vcl.IVclContainer container, string property_name, SpectrumBars other )
			: base( container, property_name, other )
		{
			bool __VCL_TmpResult = false;
			try
			{
				if( container.Get_Has_Storage() )
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{	
					 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
					 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
					 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset" );
					 __m_VCL_Max = new SpectrumBarsMax( this, "Max" );
					 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks" );
					 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
					 __m_VCL_Count = new SpectrumBarCount( this, "Count" );
					 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups" );
					 __VCL_TmpResult = true;
					return;
				}
				 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
				 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height", other.Height );
				 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset", other.Offset );
				 __m_VCL_Max = new SpectrumBarsMax( this, "Max", other.Max );
				 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks", other.Peaks );
				 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks", other.Blocks );
				 __m_VCL_Count = new SpectrumBarCount( this, "Count", other.Count );
				 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups", other.ColorGroups );
	            if( other.__VCL_TMP_Storage__ != null )
	            {
                    if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
                    {
                        Color __VCL_Temp = other.__VCL_TMP_Storage__.Color.Get();
                        this.Color = __VCL_Temp;
                    }

                    if( other.__VCL_TMP_Storage__.BackColor.IsAssigned() )
                    {
                        Color __VCL_Temp1 = other.__VCL_TMP_Storage__.BackColor.Get();
                        this.BackColor = __VCL_Temp1;
                    }

					__VCL_TmpResult = true;
				    return;
	            }

	            else if(( ! other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ))
	            {
					__VCL_TmpResult = true;
				    return;
	            }
					
				Color __VCL_Value = other.Color;
				this.Color = __VCL_Value;

				Color __VCL_Value1 = other.BackColor;
				this.BackColor = __VCL_Value1;
				__VCL_TmpResult = true;				
			}
			finally
			{
				if( ! __VCL_TmpResult )
					base.Dispose( true );
			}
		}		

		/// <summary>
		/// Children start with their defaults, and storage mode follows the container.
		/// </summary>
		public SpectrumBars( Vcl.IVclContainer container, string property_name )
			: base( container, property_name )
		{
			bool __VCL_TmpResult = false;
			try
			{
				if( container.Get_Has_Storage() )
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
				 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
				 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset" );
				 __m_VCL_Max = new SpectrumBarsMax( this, "Max" );
				 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks" );
				 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
				 __m_VCL_Count = new SpectrumBarCount( this, "Count" );
				 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups" );
				__VCL_TmpResult = true;				
			}
			finally
			{
				if( ! __VCL_TmpResult )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Only the container is passed to the base. Children start with their defaults, and
		/// storage mode follows the container.
		/// </summary>
		public SpectrumBars( Vcl.IVclContainer container )
			: base( container )
		{
			bool __VCL_TmpResult = false;
			try
			{
				if( container.Get_Has_Storage() )
					 __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
				 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
				 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset" );
				 __m_VCL_Max = new SpectrumBarsMax( this, "Max" );
				 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks" );
				 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
				 __m_VCL_Count = new SpectrumBarCount( this, "Count" );
				 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups" );
				__VCL_TmpResult = true;				
			}
			finally
			{
				if( ! __VCL_TmpResult )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// The parameterless form always starts in storage mode, so colors set before any handle
		/// exists are held until VCL_PopulateFromStorage.
		/// </summary>
		public SpectrumBars()
			: base()
		{
			bool __VCL_TmpResult = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				 __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
				 __m_VCL_Height = new Ixvotix.SignalLab.ElementSize( this, "Height" );
				 __m_VCL_Offset = new Ixvotix.SignalLab.ElementOffsets( this, "Offset" );
				 __m_VCL_Max = new SpectrumBarsMax( this, "Max" );
				 __m_VCL_Peaks = new SpectrumBarPeaks( this, "Peaks" );
				 __m_VCL_Blocks = new SpectrumBarBlocks( this, "Blocks" );
				 __m_VCL_Count = new SpectrumBarCount( this, "Count" );
				 __m_VCL_ColorGroups = new SpectrumBarColorGroups( this, "ColorGroups" );
				__VCL_TmpResult = true;				
			}
			finally
			{
				if( ! __VCL_TmpResult )
					base.Dispose( true );
			}
		}
	
		
        /// <summary>
        /// Calling this a second time is a no-op once m_IsDisposed is set. Each child is checked
        /// for null, since a constructor that throws part way leaves child fields unset.
        /// </summary>
        private void ReleaseChildren()
        {
            if( m_IsDisposed )
                return;

			if ( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
					((IDisposable)__VCL_TMP_Storage__).Dispose();

			}

			// Children are disposed in the order the constructors create them.
			if ( __m_VCL_Width != null )
				__m_VCL_Width.Dispose();

			if ( __m_VCL_Height != null )
				__m_VCL_Height.Dispose();

			if ( __m_VCL_Offset != null )
				__m_VCL_Offset.Dispose();

			if ( __m_VCL_Max != null )
				__m_VCL_Max.Dispose();

			if ( __m_VCL_Peaks != null )
				__m_VCL_Peaks.Dispose();

			if ( __m_VCL_Blocks != null )
				__m_VCL_Blocks.Dispose();

			if ( __m_VCL_Count != null )
				__m_VCL_Count.Dispose();

			if ( __m_VCL_ColorGroups != null )
				__m_VCL_ColorGroups.Dispose();
        }
		
        /// <summary>
        /// With disposing set, the children are released first, and the base always runs afterwards
        /// through finally, even if a child's Dispose throws. Without it, only the base runs and
        /// the managed children are left untouched, as in the standard dispose pattern.
        /// </summary>
        protected override void Dispose( bool disposing )
	    {
            if (disposing)
            {
	            try
	            {
                    ReleaseChildren();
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
