/*
 * Holds thermometer reservoir settings: a Size sub-property and a ShowEmpty flag. ShowEmpty lives
 * either on a native object or, while there is no own handle or storage is active, in a temporary
 * storage object. Reads and writes of ShowEmpty prefer that storage and otherwise go to the native
 * integer property. VCL_PopulateStorage snapshots the native value into new storage, and
 * VCL_PopulateFromStorage writes assigned stored values back once an own handle exists.
 * Constructors that take another reservoir copy Size and ShowEmpty from it, reading from its
 * storage when present and from its native object otherwise.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;

using Vcl;
using Vcl.Native;

using Ixvotix.SignalLab;





namespace Ixvotix.InstrumentLab
{
[ToolboxItem(false)]
[Description( "Thermometer reservoir properties class.")]
  public class ThermometerReservoir : Ixvotix.SignalLab.BasicControlProperty
  {
    /// <summary>
    /// Holds properties set while storage mode is active; only ShowEmpty is kept here, and Size
    /// keeps its own wrapper.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<bool> ShowEmpty;
    };
    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

    Ixvotix.SignalLab.ElementSize __m_VCL_Size;
    /// <summary>
    /// Constructors check a container's value of this to decide whether a new child starts with
    /// storage.
    /// </summary>
    public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }

    public override void    VCL_PopulateStorage( bool InvalidateHandle )
    {
      if( __VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ TempStorage = new __T_VCL_TMP_STORAGE__();
        // The current value is read before TempStorage is assigned to the field, so the ShowEmpty
        // getter still goes to the native property instead of the new, empty storage.
        if( Get_Own_Handle() != 0 )
        {
          TempStorage.ShowEmpty.Set( ShowEmpty );
        }

        __VCL_TMP_Storage__ = TempStorage;
      }

      base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void    VCL_PopulateFromStorage()
    {
      // Without an own handle the stored values stay in place and only the base runs.
      if( Get_Own_Handle() != 0 )
      {
        __T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
        // The field is cleared before values are applied, so the ShowEmpty setter writes to the
        // native property rather than back into the storage being drained.
        __VCL_TMP_Storage__ = null;

        if( TempStorage != null )
        {
          // Only values that were actually set are written; the native object keeps its own values
          // for the rest.
          if( TempStorage.ShowEmpty.IsAssigned() )
            ShowEmpty = TempStorage.ShowEmpty.Get();

          if( TempStorage is IDisposable )
            ((IDisposable)TempStorage).Dispose();
        }

      }

      base.VCL_PopulateFromStorage();
    }

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]

[Browsable(true)]
[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
[Description( "Specifies the size of the reservoir.")]
    public Ixvotix.SignalLab.ElementSize Size
    {
      get
      {
        return __m_VCL_Size;
      }

      set
      {
        Remove_VCL_Child( __m_VCL_Size );
        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", value );
      }
    }

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[DefaultValue(false)]
[Description( "Specifies if the reservoir should be shown a empty when the value is a min level." )]
[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
[Browsable(true)]
    public bool ShowEmpty
    {
      get
      {
        // Storage wins even when a handle exists; with neither storage nor an own handle the
        // result is false, matching DefaultValue.
        if( __VCL_TMP_Storage__ != null )
          return __VCL_TMP_Storage__.ShowEmpty.Get();

        return ( Get_Own_Handle() != 0 ) ? ( Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ShowEmpty" ) != 0 ) : false;
      }

      set
      {
        // Setting the value before an own handle exists starts storage on demand, so the value is
        // held until it can be applied.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.ShowEmpty.Set( value );
        }
        else
        {
          // The boolean crosses to the native side as 1 or 0.
          Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ShowEmpty", ( value ? 1 : 0 ) );
        }
      }
    }

    public override void    VCL_DestroyIntStorge()
    {
      // Stored values are discarded here without being applied to the native object.
      if( __VCL_TMP_Storage__ != null )
      {
        if( __VCL_TMP_Storage__ is IDisposable )
          ((IDisposable)__VCL_TMP_Storage__).Dispose();
        __VCL_TMP_Storage__ = null;
      }

      // Every constructor sets Size.
      __m_VCL_Size.VCL_DestroyIntStorge();
	    base.VCL_DestroyIntStorge();
    }

    /// <summary>
    /// No storage is created here; a later ShowEmpty write goes to the native property unless there
    /// is no own handle.
    /// </summary>
    public ThermometerReservoir( int handle ) : base( handle )
    {
      bool CreateInstanceOK = false;
      try
      {
        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ThermometerReservoir( Vcl.IVclContainer container, int handle, ThermometerReservoir other ) : base( container, handle, other )
    {
      bool CreateInstanceOK = false;
      try
      {
    	// The child starts in storage mode when its container is in storage mode.
    	if( ((Vcl.IVclContainer)container).Get_Has_Storage() )
	  {
	    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  }
  
        // With other null, Size is created with its defaults.
        if( other == null )
        {
          __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
          CreateInstanceOK = true;
          return;
        }

        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
        // When other is still in storage mode, only its assigned ShowEmpty is copied; an unset
        // value leaves this one at its default.
        if( other.__VCL_TMP_Storage__ != null )
        {
          if( other.__VCL_TMP_Storage__.ShowEmpty.IsAssigned() )
            ShowEmpty = other.__VCL_TMP_Storage__.ShowEmpty.Get();

          CreateInstanceOK = true;
          return;
        }

        // When other has neither storage nor an own handle, there is no value to read, so
        // ShowEmpty keeps its default.
        if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
        {
          CreateInstanceOK = true;
          return;
        }

        // Otherwise the value is read from other's native property, then stored in this
        // reservoir's storage or native object according to the setter's rules.
        ShowEmpty = other.ShowEmpty;
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ThermometerReservoir( Vcl.IVclContainer container, int handle ) : base( container, handle )
    {
      bool CreateInstanceOK = false;
      try
      {
    	if( ((Vcl.IVclContainer)container).Get_Has_Storage() )
	  {
	    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  }
  
        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    /// <summary>
    /// Follows the same copy sequence as the handle-based copy constructor, with the reservoir
    /// identified by property name.
    /// </summary>
    public ThermometerReservoir( Vcl.IVclContainer container, string property_name, ThermometerReservoir other ) : base( container, property_name, other )
    {
      bool CreateInstanceOK = false;
      try
      {
    	if( ((Vcl.IVclContainer)container).Get_Has_Storage() )
	  {
	    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  }
  
        if( other == null )
        {
          __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
          CreateInstanceOK = true;
          return;
        }

        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size", other.Size );
        if( other.__VCL_TMP_Storage__ != null )
        {
          if( other.__VCL_TMP_Storage__.ShowEmpty.IsAssigned() )
            ShowEmpty = other.__VCL_TMP_Storage__.ShowEmpty.Get();

          CreateInstanceOK = true;
          return;
        }

        if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
        {
          CreateInstanceOK = true;
          return;
        }

        ShowEmpty = other.ShowEmpty;
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ThermometerReservoir( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
      bool CreateInstanceOK = false;
      try
      {
    	if( ((Vcl.IVclContainer)container).Get_Has_Storage() )
	  {
	    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  }
  
        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    public ThermometerReservoir( Vcl.IVclContainer container ) : base( container )
    {
      bool CreateInstanceOK = false;
      try
      {
    	if( ((Vcl.IVclContainer)container).Get_Has_Storage() )
	  {
	    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	  }
  
        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    /// <summary>
    /// Storage is created unconditionally because this constructor has no container to consult.
    /// </summary>
    public ThermometerReservoir() : base()
    {
      bool CreateInstanceOK = false;
      try
      {
    	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
  
        __m_VCL_Size = new Ixvotix.SignalLab.ElementSize( this, "Size" );
        CreateInstanceOK = true;
      }

      finally
      {
        if( ! CreateInstanceOK )
          base.Dispose( true );
      }
    }

    void    DisposeMembers() // ThermometerReservoir
    {
      if( m_IsDisposed )
        return;

      if( __VCL_TMP_Storage__ != null )
      {
        if( __VCL_TMP_Storage__ is IDisposable )
          ((IDisposable)__VCL_TMP_Storage__).Dispose();
      }

      if( __m_VCL_Size != null ) { __m_VCL_Size.Dispose(); }
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        try
        {
          DisposeMembers();
        }
        finally
        {
          // Base disposal runs in finally, so it still happens if releasing storage or Size
          // throws.
          base.Dispose( true );
        }
      }
      else
        base.Dispose( false );
    }
  }
}
