/*
 * Exposes a thermometer indicator's Color and BackColor plus its Width and Reservoir child
 * objects, using the same storage scheme for the two colors. While no native handle is owned, the
 * colors go into a private storage object; otherwise they are read and written as the native
 * "Color" and "BackColor" cardinal properties. VCL_PopulateStorage takes a snapshot of both colors
 * and VCL_PopulateFromStorage replays the assigned ones onto the native object, each also calling
 * the base. Every constructor creates both children, copying from other's children when given a
 * source. VCL_DestroyIntStorge and Dispose pass on to the children after handling this object's
 * own storage.
 */
namespace Ixvotix.InstrumentLab
{
[System.ComponentModel.Description("Thermometer indicator properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class ThermometerIndicator : Ixvotix.SignalLab.BasicControlProperty
{

    /// <summary>
    /// One slot per color; each records whether it was set, so unassigned colors are neither
    /// replayed nor copied.
    /// </summary>
    class __T_VCL_TMP_STORAGE__
    {
    public Vcl.VclTmpStorage<System.Drawing.Color> Color;
    public Vcl.VclTmpStorage<System.Drawing.Color> BackColor;
    }
    
    public override bool Get_Has_Storage()
    {
        return __VCL_TMP_Storage__ != null;
    }
    
    public override void VCL_PopulateStorage(bool InvalidateHandle)
    {
        // Existing storage is left alone so values already held are not replaced by a fresh
        // snapshot.
        if( __VCL_TMP_Storage__ == null )
        {
            __T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
            
            // Both colors are read through their getters while the field is still null, so they
            // come from the native object.
            if( Get_Own_Handle() != 0 )
            {
                			
                {
                    
                    
                    tmpStorage.Color.Set( Color );
            		

                }
                
                
                
                
                {
                    
                    
                    tmpStorage.BackColor.Set( BackColor );
            		

                }
                
                
                
            }
            
            
            // Set only after both reads, because the getters look at this field first and would
            // otherwise return empty slots.
            __VCL_TMP_Storage__ = tmpStorage;
        }
        
        base.VCL_PopulateStorage( InvalidateHandle );
        
    }

    
    public override void VCL_PopulateFromStorage()
    {
        if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
        {
            
            __T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;

            // Cleared first so the Color and BackColor setters below write to the native object
            // instead of back into storage.
            __VCL_TMP_Storage__ = null;
            			
            {
                // Each color is replayed only if it was assigned, leaving unset ones at their
                // native values.
                if( tmpStorage.Color.IsAssigned() )
                {
					Color = tmpStorage.Color.Get();
        		}
        
        
                
                if( tmpStorage.BackColor.IsAssigned() )
                {
					BackColor = tmpStorage.BackColor.Get();
        		}
			}

            (tmpStorage as System.IDisposable)?.Dispose();
        }
        
        base.VCL_PopulateFromStorage();
    }

    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;



    /// <summary>
    /// Child objects bound to this instance under the names "Width" and "Reservoir"; constructors
    /// create them and the property setters replace them.
    /// </summary>
    Ixvotix.SignalLab.ElementSize __m_VCL_Width;
    ThermometerReservoir __m_VCL_Reservoir;

    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor  ))]
    [System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("Specifies the width of the indicator.")]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    public Ixvotix.SignalLab.ElementSize Width
    {
        get
        {
            return __m_VCL_Width;
        }
        set
        {
            // The old child is detached before the new one is built, and the passed object is not
            // kept: a new ElementSize bound to this under "Width" is created from it.
            Remove_VCL_Child( __m_VCL_Width );
		
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", value );
        }

    }

    /// <summary>
    /// The new modifier hides the base Reservoir, so code holding this object as the base type
    /// reaches the base member instead.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("Specifies the reservoir settings of the indicator.")]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.InstrumentLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor  ))]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    public new ThermometerReservoir Reservoir
    {
        get
        {
            return __m_VCL_Reservoir;
        }
        set
        {
            // Same replace pattern as Width: detach the old child, then wrap the value in a new
            // ThermometerReservoir bound to this.
            Remove_VCL_Child( __m_VCL_Reservoir );
		
            __m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir", value );
        }

    }

    /// <summary>
    /// Hides the base Color; the native property name is "Color" and the fallback default is Red.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("Specifies the color of the indicator.")]
	[global::System.ComponentModel.DefaultValue(System.Drawing.KnownColor.Red)]
    [System.ComponentModel.Editor( typeof( Vcl.VclAlphaColorEditor ), typeof(System.Drawing.Design.UITypeEditor  ))]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    public new System.Drawing.Color Color
    {
        get
        {
            // Storage first, then the native property, then Red, which matches the DefaultValue
            // attribute.
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Color.Get();
				
            if( Get_Own_Handle() != 0 )
                 return Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ));

            return System.Drawing.Color.Red;
        }
        set
        {
            // Creating storage here keeps a value set while no handle is owned.
            if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Color.Set( value );
            else
            {
                // Packs the value as A, R, G, B from high byte to low; Red (A 255, R 255, G 0, B
                // 0) becomes 0xFFFF0000.
                uint	val = (uint)((value.B) + (((uint)value.G) << 8) + (((uint)value.R) << 16 ) + (((uint)value.A) << 24));
            	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", val );
            }

        }

    }

    /// <summary>
    /// Hides the base BackColor and maps it to the native "BackColor" property, falling back to
    /// Maroon.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("Specifies the back color of the indicator.")]
	[global::System.ComponentModel.DefaultValue(System.Drawing.KnownColor.Maroon)]
    [System.ComponentModel.Editor( typeof( Vcl.VclAlphaColorEditor ), typeof(System.Drawing.Design.UITypeEditor  ))]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    public new System.Drawing.Color BackColor
    {
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.BackColor.Get();
				
            if( Get_Own_Handle() != 0 )
                 return Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "BackColor" ));

            return System.Drawing.Color.Maroon;
        }
        set
        {
            // Same rule as Color: no handle and no storage means storage is created to hold the
            // value.
            if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.BackColor.Set( value );
            else
            {
                // Same byte packing as Color; Maroon (A 255, R 128, G 0, B 0) becomes 0xFF800000.
                uint	val = (uint)((value.B) + (((uint)value.G) << 8) + (((uint)value.R) << 16 ) + (((uint)value.A) << 24));
            	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "BackColor", val );
            }

        }

    }

    public override void VCL_DestroyIntStorge()
    {
        // Stored colors are dropped without being applied.
        if( __VCL_TMP_Storage__ != null )
        {
            (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
            __VCL_TMP_Storage__ = null;
        }

        // Every constructor assigns both children, so they are non-null here after successful
        // construction.
        __m_VCL_Width.VCL_DestroyIntStorge();
        __m_VCL_Reservoir.VCL_DestroyIntStorge();

        base.VCL_DestroyIntStorge();
    }

    /// <summary>
    /// No storage is created here, so the colors use the native properties when a handle is owned,
    /// and the first set without one creates storage.
    /// </summary>
    public ThermometerIndicator( int handle ) : base( handle )
    {
        try
        {
            __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
            __m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }
    
    public ThermometerIndicator( Vcl.IVclContainer container, int handle, ThermometerIndicator other ) : base( container, handle, other )
    {
        try
        {
            // Container storage makes this instance keep storage too, so the color assignments
            // below land in it.
            if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            // With a null source the Width and Reservoir children are created with their own
            // defaults and nothing is copied.
            if( other == null )
            {
                __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
                __m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir" );
                return;
            }
			
        	// Children are copied from other's Width and Reservoir before any color is taken.
        	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
        	__m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir", other.Reservoir );

            // When other has storage, only its assigned slots are copied, and the return skips the
            // getter-based copy, which would read unassigned slots.
            if( other.__VCL_TMP_Storage__ != null )
            {
            
                if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					Color = other.__VCL_TMP_Storage__.Color.Get();    		
        
        
                
                if( other.__VCL_TMP_Storage__.BackColor.IsAssigned() )
					BackColor = other.__VCL_TMP_Storage__.BackColor.Get();    		
        
                
                return;
            }
            
            // An other without storage or a handle carries only defaults, so the colors stay at
            // this object's defaults.
            if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
                return;

			
			{
                
                    // Copied through other's getters, which return native values when other owns a
                    // handle.
                    Color = other.Color;
        	}            
            
            
            {
                
                    BackColor = other.BackColor;
        	}            
            
            
    }
        catch
        {
            // Disposes through the base directly, bypassing this override, then rethrows the
            // original exception.
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerIndicator( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
        try
        {
            if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
        	__m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerIndicator( Vcl.IVclContainer container, string property_name, ThermometerIndicator other ) : base( container, property_name, other )
    {
        try
        {
            // The copying steps below follow the same order as the handle-based copying
            // constructor, using a property name instead of a handle.
            if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( other == null )
            {
                __m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
                __m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir" );
                return;
            }
			
        	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width", other.Width );
        	__m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir", other.Reservoir );

            if( other.__VCL_TMP_Storage__ != null )
            {
            
                if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					Color = other.__VCL_TMP_Storage__.Color.Get();    		
        
        
                
                if( other.__VCL_TMP_Storage__.BackColor.IsAssigned() )
					BackColor = other.__VCL_TMP_Storage__.BackColor.Get();    		
        
                
                return;
            }
            
            // Nothing to copy from an other that has neither storage nor a handle.
            if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
                return;

			
			{
                
                    Color = other.Color;
        	}            
            
            
            {
                
                    BackColor = other.BackColor;
        	}            
            
            
    }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Storage follows the container; the children always start with their own defaults.
    /// </summary>
    public ThermometerIndicator( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
        try
        {
            if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
        	__m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerIndicator( Vcl.IVclContainer container ) : base( container )
    {
        try
        {
            if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
        	__m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerIndicator() : base()
    {
        try
        {
				// With no container or handle, storage is always created before the children are
				// built.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        	__m_VCL_Width = new Ixvotix.SignalLab.ElementSize( this, "Width" );
        	__m_VCL_Reservoir = new ThermometerReservoir( this, "Reservoir" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }
    
    protected override void Dispose( bool disposing )
	{
        // When not disposing, only the base is called and neither storage nor children are
        // touched.
        if( !disposing )
		{
            base.Dispose( false );
			return;
		}

		try
		{
			// Returning here still runs the finally block, so base.Dispose(true) is called again.
			if( m_IsDisposed )
				return;
            
			if( __VCL_TMP_Storage__ != null )
            {
				(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
            }
    
			// Null-conditional calls skip a child that was never created, and the finally block
			// disposes the base even if a child's disposal throws.
			__m_VCL_Width?.Dispose();
			__m_VCL_Reservoir?.Dispose();
            
        }
        finally
        {
            base.Dispose( true );
        }

	}
}

}
