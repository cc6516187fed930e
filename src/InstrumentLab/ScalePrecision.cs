/*
 * Holds a scale's precision settings, NumberDigits and FixedPrecision, with the same two-place
 * value handling used by the tick classes. Before the object has its own native handle, both
 * values go into a private temporary storage object. With a handle and no storage, they are read
 * and written as native properties by name, with FixedPrecision carried as an integer.
 * VCL_PopulateStorage snapshots both values from the handle, and VCL_PopulateFromStorage writes
 * assigned ones back and drops the storage. Constructors choose storage mode from the container,
 * and copying constructors take only assigned stored values or the source's live values.
 */
using System;
using System.ComponentModel;


using Vcl.Drawing;
using Ixvotix.SignalLab;
using Vcl;


namespace Ixvotix.InstrumentLab
{
    [ToolboxItem( false )]
    [Description( "Scale precision properties class." )]
    public class ScalePrecision: Ixvotix.SignalLab.BasicControlProperty
	{
       /// <summary>
       /// Storage mode means exactly that the temporary storage object exists.
       /// </summary>
       public override Boolean Get_Has_Storage()
       {
          bool Result = ( VCL_TMP_Storage != null );
          return Result;
       }
       /// <summary>
       /// Storage is created only if absent, and both values are captured only when a handle
       /// exists. For example, with a handle holding NumberDigits 2 and FixedPrecision 0, storage
       /// then holds 2 and false.
       /// </summary>
       public override void VCL_PopulateStorage( Boolean InvalidateHandle )
       {
          if( VCL_TMP_Storage == null )
          {
             __T_VCL_TMP_STORAGE__ Val3 = new __T_VCL_TMP_STORAGE__ ();
             if( Get_Own_Handle() != 0 )
             {
                Val3.NumberDigits.Set( NumberDigits );
                Val3.FixedPrecision.Set( FixedPrecision );
             }
             VCL_TMP_Storage = Val3;
          }
          base.VCL_PopulateStorage( InvalidateHandle );
       }
       /// <summary>
       /// The storage field is cleared before writing back, so the setters see handle mode and push
       /// to the native properties. Each value is copied only if its slot was assigned, so a value
       /// never set keeps whatever the handle already has.
       /// </summary>
       public override void VCL_PopulateFromStorage()
       {
          if( ( Get_Own_Handle() != 0 ) && ( VCL_TMP_Storage != null ) )
          {
             __T_VCL_TMP_STORAGE__ tmp_storage = VCL_TMP_Storage;
             VCL_TMP_Storage = null;
             if( tmp_storage.NumberDigits.IsAssigned() )
             {
                NumberDigits = tmp_storage.NumberDigits.Get();
             }
             if( tmp_storage.FixedPrecision.IsAssigned() )
             {
                FixedPrecision = tmp_storage.FixedPrecision.Get();
             }

             ( tmp_storage as IDisposable )?.Dispose();
          }
          base.VCL_PopulateFromStorage();
       }

		/// <summary>
		/// Specifies the number of digits after the decimal point if scale is fixed precision.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Description("Specifies the number of digits after the decimal point if scale is fixed precision.")]
		public UInt32 NumberDigits 
		{
   			get
   			{
			  UInt32 Result;
			  // Lookup order is storage, then handle, then 0 when neither exists.
			  if( VCL_TMP_Storage != null )
			     Result = VCL_TMP_Storage.NumberDigits.Get();
			  else
			     if( Get_Own_Handle() != 0 )
			         Result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "NumberDigits" );
			     else
			         Result = 0U;
			  return Result;
   			}
   			set
   			{
			  // Without a handle, the first write creates storage so the digit count is kept until
			  // a handle appears.
			  if( ( Get_Own_Handle() == 0 ) && ( VCL_TMP_Storage == null ) )
			     VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			  if( VCL_TMP_Storage != null )
			     VCL_TMP_Storage.NumberDigits.Set( value );
			  else
			     Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "NumberDigits", value );
   			}
		}
		/// <summary>
		/// Specifies if the scale is fixed precision.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies if the scale is fixed precision.")]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(true)]
		public bool FixedPrecision 
		{
   			// Any non-zero native integer reads as true. With neither storage nor a handle, the
   			// getter returns true, in line with the DefaultValue(true) attribute.
   			get
   			{
			  Boolean Result;
			  if( VCL_TMP_Storage != null )
			     Result = VCL_TMP_Storage.FixedPrecision.Get();
			  else
			     if( Get_Own_Handle() != 0 )
			         Result = ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "FixedPrecision" ) == 0 ) ? false : true;
			     else
			         Result = true;
			  return Result;
   			}
   			set
   			{
			  // Written natively as 1 for true and 0 for false, the pair the getter maps back.
			  if( ( Get_Own_Handle() == 0 ) && ( VCL_TMP_Storage == null ) )
			     VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			  if( VCL_TMP_Storage != null )
			     VCL_TMP_Storage.FixedPrecision.Set( value );
			  else
			     Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "FixedPrecision", value ? 1 : 0 );
   			}
		}

		 // public
		#region VCL

		public override void VCL_DestroyIntStorge()
		{
            ( VCL_TMP_Storage as IDisposable )?.Dispose();
            // Dropping the field puts the object in handle mode; afterwards the getters fall back
            // to the handle or to their defaults of 0 and true.
            VCL_TMP_Storage = null;

			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Creates no storage, so from the start both properties take the handle path whenever this
		/// object has its own handle.
		/// </summary>
		public ScalePrecision( int handle ):
			base( handle )
		{
		}

		// public
		public ScalePrecision( Vcl.IVclContainer container, int handle, ScalePrecision other ):
			base( container, handle, other )
		{
			try
			{
              // Storage follows the container's mode before any value is copied. The copies below
              // then land in storage or on the handle to match.
              if( container.Get_Has_Storage() )
				 VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			  if( other == null )
			     return;
            // A source in storage mode contributes only slots it actually assigned. For example,
            // if only FixedPrecision was set to false there, NumberDigits here stays at its own
            // default.
            if( other.VCL_TMP_Storage != null )
            {
               if( other.VCL_TMP_Storage.NumberDigits.IsAssigned() )
                  NumberDigits = other.VCL_TMP_Storage.NumberDigits.Get();
               if( other.VCL_TMP_Storage.FixedPrecision.IsAssigned() )
                  FixedPrecision = other.VCL_TMP_Storage.FixedPrecision.Get();
               return;
            }

			  // A source with no storage and no handle has only the defaults 0 and true, so
			  // nothing is copied.
			  if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
			     return;
			// Otherwise both live values are read from the source's handle and written through
			// this object's setters.
			NumberDigits = other.NumberDigits;
			FixedPrecision = other.FixedPrecision;

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public ScalePrecision( Vcl.IVclContainer container, int handle ):
			base( container, handle )
		{
			try
			{
			  // Without storage on the container, this object stays in handle mode and no storage
			  // is created.
			  if( ! container.Get_Has_Storage() )
			     return;
			  VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public ScalePrecision( Vcl.IVclContainer container, string property_name, ScalePrecision other ):
			base( container, property_name, other )
		{
			try
			{
              if( container.Get_Has_Storage() )
				 VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			  if( other == null )
			     return;
            if( other.VCL_TMP_Storage != null )
            {
               if( other.VCL_TMP_Storage.NumberDigits.IsAssigned() )
                  NumberDigits = other.VCL_TMP_Storage.NumberDigits.Get();
               if( other.VCL_TMP_Storage.FixedPrecision.IsAssigned() )
                  FixedPrecision = other.VCL_TMP_Storage.FixedPrecision.Get();
               return;
            }

			  if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
			     return;
			NumberDigits = other.NumberDigits;
			FixedPrecision = other.FixedPrecision;

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public ScalePrecision( Vcl.IVclContainer container, string property_name ):
			base( container, property_name )
		{
			try
			{
			  if( ! container.Get_Has_Storage() )
			     return;
			  VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public ScalePrecision( Vcl.IVclContainer container ):
			base( container )
		{
			try
			{
			  if( ! container.Get_Has_Storage() )
			     return;
			  VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        // public
		public ScalePrecision()
		{
			try
			{
			  // Starts in storage mode unconditionally, as there is no container to take a mode
			  // from.
			  VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        private void InternalCleanupObject()
        {
            // Returns early once m_IsDisposed reports disposal; otherwise the storage object is
            // released.
            if( m_IsDisposed )
               return;

            ( VCL_TMP_Storage as IDisposable )?.Dispose();
		}

		/// <summary>
		/// The finally runs base disposal even if cleanup throws; the disposing-false path calls
		/// only the base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( ! disposing )
				base.Dispose( false );
			else
				try
				{
				   InternalCleanupObject();
				}
				finally
				{
				  base.Dispose( true );
				}

		}

        /// <summary>
        /// Keeps both values while there is no handle. The IsAssigned state of each slot decides
        /// what gets written back or copied.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
          public VclTmpStorage<UInt32> NumberDigits;
          public VclTmpStorage<bool> FixedPrecision;
        }
        
        __T_VCL_TMP_STORAGE__ VCL_TMP_Storage;
		#endregion
	}

}
