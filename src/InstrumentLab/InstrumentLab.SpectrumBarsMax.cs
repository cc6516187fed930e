/*
 * Exposes two settings for a spectrum bar maximum, Value and AutoSize, and keeps them either on a
 * native object reached through a handle or in a private temporary storage object while no handle
 * is owned. Getters check storage first, then the native property, and otherwise fall back to 0
 * and true. Setters create storage when there is neither a handle nor storage, so early values are
 * kept until VCL_PopulateFromStorage writes them to the native side. VCL_PopulateStorage snapshots
 * native values into storage. The constructors create storage when the container has storage, and
 * the copy constructors carry over another instance's values.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;

using Vcl;
using Vcl.Native;

using Ixvotix.SignalLab;
using Ixvotix.Design.InstrumentLab;
namespace Ixvotix.InstrumentLab
{
	[ToolboxItem(false)]

	[Description("Spectrum bars max properties class.")]
    public class SpectrumBarsMax: Ixvotix.SignalLab.BasicControlProperty
    {
		/// <summary>
		/// Holds pending Value and AutoSize entries. It is created by the constructors, by the
		/// first setter call made without a handle, and by VCL_PopulateStorage.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<double> Value;
			public VclTmpStorage<bool> AutoSize;
		}
		/// <summary>
		/// While non-null, both properties read and write here instead of on the native object;
		/// Get_Has_Storage reports exactly this.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__; 

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Get_Has_Storage()
	{
		bool Result = __VCL_TMP_Storage__ != null;
		return Result;
	}
    public override void VCL_PopulateStorage( [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
    {
		// Existing storage is kept, so a second call does not overwrite pending values with a new
		// snapshot.
		if( __VCL_TMP_Storage__ == null )
		{
            __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
            // Without an owned handle the storage starts empty and nothing is read from the native
            // side.
            if( Get_Own_Handle() != 0)
			{
				Storage.Value.Set( Value );
				Storage.AutoSize.Set( AutoSize );
			}
		
			__VCL_TMP_Storage__ = Storage;
		}	

		// The base class populates its own storage after this class's, whether or not a snapshot
		// was taken.
		base.VCL_PopulateStorage( InvalidateHandle );
    }


	public override void VCL_PopulateFromStorage()
	{
		// This runs only when a handle exists and values are pending; otherwise only the base step
		// runs.
		if( Get_Own_Handle() != 0 &&__VCL_TMP_Storage__ != null ) 
		{
			
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			
			// Clearing the field before the assignments below routes the Value and AutoSize
			// setters to the native object. If the field were still set, they would only write
			// back into the same storage.
			__VCL_TMP_Storage__ = null;

			// Only entries for which IsAssigned returns true are replayed, so a field that was
			// never set leaves the native value unchanged.
			if(Storage.Value.IsAssigned())
					Value = Storage.Value.Get();

			if(Storage.AutoSize.IsAssigned())
					AutoSize = Storage.AutoSize.Get();

            if( Storage is System.IDisposable )
				((System.IDisposable)Storage).Dispose();

		}
					
		base.VCL_PopulateFromStorage();
	}

		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Specifies if custom max value.")]
		public double Value
		{
			get
			{
				// Storage takes precedence even when a handle also exists; 0 is returned only when
				// there is neither storage nor a handle.
				double Result;
				if( __VCL_TMP_Storage__ != null )

				  Result = __VCL_TMP_Storage__.Value.Get();

				else if( Get_Own_Handle() != 0)
				{
				  double Value = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle() , "Value");
				  Result = Value;
				}
				else
				  Result = 0;
				return Result ;
			}
			set
			{
				// Creating storage here keeps a value that is set before any handle exists, ready
				// for VCL_PopulateFromStorage to replay later.
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Value.Set( value );

				else
					Vcl.Native.Access.VCL_SetDoubleProperty(  Get_VCL_Handle(), "Value", value ); 
			}
		}

		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Specifies if the bar max will be calculated automatically."), DefaultValue(true)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public bool AutoSize
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				// Uses the same lookup order as Value, but the fallback is true, matching
				// DefaultValue(true).
				bool Result;
				if( __VCL_TMP_Storage__ != null )

				  Result = __VCL_TMP_Storage__.AutoSize.Get();

				else if( Get_Own_Handle() != 0)
				{
				  // The native side holds the flag as an integer: 1 or any other nonzero value
				  // maps to true, and 0 maps to false.
				  int AutoSize = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle() , "AutoSize");
				  Result = AutoSize!=0;
				}
				else
				  Result = true;
				return Result ;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				// Follows the same storage-or-native rule as the Value setter; on the native side
				// true is written as 1 and false as 0.
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.AutoSize.Set( value );

				else
					Vcl.Native.Access.VCL_SetIntegerProperty(  Get_VCL_Handle(), "AutoSize" , (value?1:0) ); 
			}
		}

    public override void VCL_DestroyIntStorge()
    {
		// Drops pending values without replaying them, unlike VCL_PopulateFromStorage.
		if( __VCL_TMP_Storage__ != null )
		{
         if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)__VCL_TMP_Storage__). Dispose();
		
			__VCL_TMP_Storage__ = null; 
		}

		base.VCL_DestroyIntStorge();
    }

		public SpectrumBarsMax( int handle ) :
			base( handle )
		{
		}

		public SpectrumBarsMax(
			Vcl.IVclContainer container,
			int handle,
			SpectrumBarsMax other) : 
			base( container, handle, other )
		{
			try
			{

			   // New storage is created only when the container itself reports storage.
			   if (container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();


				  if (object.ReferenceEquals(other, null))
				  {
					    return;
				  }

				  else if (other.__VCL_TMP_Storage__ != null)
				  {
  						// When other has pending values, only its assigned entries are copied.
  						// They pass through this instance's setters, so they land in its storage
  						// or on its native object.
  						if (other.__VCL_TMP_Storage__.Value.IsAssigned()) 
							Value = other.__VCL_TMP_Storage__.Value.Get();

						if (other.__VCL_TMP_Storage__.AutoSize.IsAssigned()) 
							AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();

						return;
				  }
				  else if (!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				  {
						return;
				  }
					// Reached when other has no storage yet passes the handle check, so its
					// current values are read through its getters.
					Value = other.Value; 
					AutoSize = other.AutoSize; 

					return;
			}
			catch
			{
				// The partly built object is disposed before the exception propagates.
				base.Dispose(true);
				throw;
			}
		}

		public SpectrumBarsMax(
			Vcl.IVclContainer container,
			int handle
		) :
			base (container, handle)
		{

		  try
		  {
			if (!container.Get_Has_Storage())
			    return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		  }
		  catch
		  {
		    base.Dispose(true);
		    throw;
		  }
		}

		/// <summary>
		/// Applies the same copy rules as the handle-based copy constructor, with a property name
		/// in place of a handle.
		/// </summary>
		public SpectrumBarsMax(
			Vcl.IVclContainer container,
			string property_name,
			SpectrumBarsMax other) : 
			base( container, property_name, other )
		{
			try
			{

			   if (container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();


				  if (object.ReferenceEquals(other, null))
				  {
					    return;
				  }

				  else if (other.__VCL_TMP_Storage__ != null)
				  {
  						if (other.__VCL_TMP_Storage__.Value.IsAssigned()) 
							Value = other.__VCL_TMP_Storage__.Value.Get();

						if (other.__VCL_TMP_Storage__.AutoSize.IsAssigned()) 
							AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();

						return;
				  }
				  else if (!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				  {
						return;
				  }
					Value = other.Value; 
					AutoSize = other.AutoSize; 

					return;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public SpectrumBarsMax(
			Vcl.IVclContainer container,
			string property_name
		) :
			base (container, property_name)
		{

		  try
		  {
			if (!container.Get_Has_Storage())
			    return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		  }
		  catch
		  {
		    base.Dispose(true);
		    throw;
		  }
		}

		public SpectrumBarsMax(
			Vcl.IVclContainer container
		) :
			base (container)
		{

		  try
		  {
			if (!container.Get_Has_Storage())
			    return;

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		  }
		  catch
		  {
		    base.Dispose(true);
		    throw;
		  }
		}
		/// <summary>
		/// Always starts with storage, since no container or handle is given.
		/// </summary>
		public SpectrumBarsMax() 
		{

		  try
		  {
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		  }
		  catch
		  {
		    base.Dispose(true);
		    throw;
		  } 
		}


		private void DisposeStorage()
		{
			 if(m_IsDisposed)
				return;

      			 if( __VCL_TMP_Storage__ != null )
            {
                       if( __VCL_TMP_Storage__ is System.IDisposable )
                          ((System.IDisposable)__VCL_TMP_Storage__). Dispose();

            }

        }

		protected override void Dispose( [ System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
		{
            // Storage cleanup runs only when disposing is true, and the finally block makes base
            // disposal run even if that cleanup throws.
            if( disposing )
			{

					try
					{
						DisposeStorage();
					}
					finally
					{
						base.Dispose( true );

					}
           }
           else
                base.Dispose( false ) ;
        }
    }
}
