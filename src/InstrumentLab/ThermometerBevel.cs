/*
 * Holds a thermometer bevel's Color in one of two places. While the object owns no native handle,
 * the value sits in a private storage object. Once Get_Own_Handle() is nonzero, it is the native
 * "Color" cardinal property. The Color getter and setter pick between the two on every call, and
 * storage wins whenever it exists. VCL_PopulateStorage takes a snapshot of the native value into
 * new storage, and VCL_PopulateFromStorage writes an assigned stored value back once a handle
 * exists, then drops the storage.
 */
namespace Ixvotix.InstrumentLab
{
[System.ComponentModel.Description("Thermometer bevel properties class.")]
[System.ComponentModel.ToolboxItem(false)]
public class ThermometerBevel : Ixvotix.SignalLab.ControlBevel
{

    /// <summary>
    /// Slot holding a Color set while storage is active; IsAssigned tells whether it was ever set,
    /// so only real values are replayed or copied.
    /// </summary>
    class __T_VCL_TMP_STORAGE__
    {
    public Vcl.VclTmpStorage<System.Drawing.Color> Color;
    }
    
    public override bool Get_Has_Storage()
    {
        return __VCL_TMP_Storage__ != null;
    }
    
    public override void VCL_PopulateStorage(bool InvalidateHandle)
    {
        // Existing storage is kept as is, so repeated calls never overwrite values set while no
        // handle was owned.
        if( __VCL_TMP_Storage__ == null )
        {
            __T_VCL_TMP_STORAGE__ tmpStorage = new __T_VCL_TMP_STORAGE__();
            
            // Without a handle there is nothing live to read, so the new storage starts with its
            // slot unassigned.
            if( Get_Own_Handle() != 0 )
            {
                			
                {
                    
                    
                    tmpStorage.Color.Set( Color );
            		

                }
                
                
                
            }
            
            
            // Stored in the field only after the read above, because the Color getter checks this
            // field first and would otherwise return the empty slot instead of the native value.
            __VCL_TMP_Storage__ = tmpStorage;
        }
        
        base.VCL_PopulateStorage( InvalidateHandle );
    }

    
    public override void VCL_PopulateFromStorage()
    {
        if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
        {
            
            __T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;

            // The field is cleared before Color is assigned so the setter, seeing a handle and no
            // storage, takes its native branch instead of writing back into storage.
            __VCL_TMP_Storage__ = null;
            			
            {
                // An unassigned slot is skipped and the native value stays as it was.
                if( tmpStorage.Color.IsAssigned() )
                {
					Color = tmpStorage.Color.Get();
        		}
			}

            (tmpStorage as System.IDisposable)?.Dispose();
        }
        
        base.VCL_PopulateFromStorage();
    }

    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;



    [global::System.ComponentModel.DefaultValue(System.Drawing.KnownColor.LightGray)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Editor( typeof( Vcl.VclAlphaColorEditor ), typeof(System.Drawing.Design.UITypeEditor  ))]
    [global::System.ComponentModel.Description("Specifies the Color of the bevel.")]
    public System.Drawing.Color Color
    {
        get
        {
            // Lookup order is storage, then the native property, then LightGray, which matches the
            // DefaultValue attribute.
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Color.Get();
				
            if( Get_Own_Handle() != 0 )
                 return Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Color" ));

            return System.Drawing.Color.LightGray;
        }
        set
        {
            // With neither a handle nor storage, storage is created so the value survives until it
            // can be written natively.
            if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Color.Set( value );
            else
            {
                // Packs alpha into the top byte, then red, green and blue; LightGray (A 255, R G B
                // 211) becomes 0xFFD3D3D3.
                uint	val = (uint)((value.B) + (((uint)value.G) << 8) + (((uint)value.R) << 16 ) + (((uint)value.A) << 24));
            	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Color", val );
            }

        }

    }

    public override void VCL_DestroyIntStorge()
    {
        // Stored values are discarded without being written anywhere.
        if( __VCL_TMP_Storage__ != null )
        {
            (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
            __VCL_TMP_Storage__ = null;
        }

        base.VCL_DestroyIntStorge();
    }

    public ThermometerBevel( int handle ) : base( handle )
    {
    }
    
    public ThermometerBevel( Vcl.IVclContainer container, int handle, ThermometerBevel other ) : base( container, handle, other )
    {
        try
        {
            // If the container keeps storage, this instance does too, so the Color assignment
            // below goes into storage even when a handle is given.
            if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( other == null )
                return;
			
            if( other.__VCL_TMP_Storage__ != null )
            {
            
                if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					Color = other.__VCL_TMP_Storage__.Color.Get();    		
        
                
                // Without this return the code below would read other.Color, which returns other's
                // storage slot even when it was never assigned.
                return;
            }
            
            // An other with neither storage nor a handle holds only the default, so nothing is
            // copied.
            if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
                return;

			
			{
                
                    // Read through other's getter, so a live other supplies its native value.
                    Color = other.Color;
        	}            
            
            
    }
        catch
        {
            // Calls base.Dispose directly, bypassing this class's override, so the base part is
            // torn down before the exception propagates.
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerBevel( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
        try
        {
            // Without container storage, Color goes to the native property or, with no handle,
            // creates storage on first set.
            if( !container.Get_Has_Storage() )
                return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerBevel( Vcl.IVclContainer container, string property_name, ThermometerBevel other ) : base( container, property_name, other )
    {
        try
        {
            if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( other == null )
                return;
			
            if( other.__VCL_TMP_Storage__ != null )
            {
            
                if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
					Color = other.__VCL_TMP_Storage__.Color.Get();    		
        
                
                return;
            }
            
            if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
                return;

			
			{
                
                    Color = other.Color;
        	}            
            
            
    }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerBevel( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
        try
        {
            if( !container.Get_Has_Storage() )
                return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerBevel( Vcl.IVclContainer container ) : base( container )
    {
        try
        {
            if( !container.Get_Has_Storage() )
                return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    public ThermometerBevel() : base()
    {
        try
        {
				// With no container or handle, storage is always created, so Color values are kept
				// in it.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }
    
    protected override void Dispose( bool disposing )
	{
        // When not disposing, only the base is told; the storage object is not touched.
        if( !disposing )
		{
            base.Dispose( false );
			return;
		}

		try
		{
			// The finally block still calls base.Dispose(true) on this early return, and also if
			// disposing storage throws.
			if( m_IsDisposed )
				return;
            
			if( __VCL_TMP_Storage__ != null )
            {
				(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
            }
    
            
        }
        finally
        {
            base.Dispose( true );
        }

	}
}

}
