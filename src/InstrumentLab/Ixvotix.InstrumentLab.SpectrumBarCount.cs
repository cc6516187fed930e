/*
 * Holds the bar count and auto-size settings for a spectrum display, keeping them either in the
 * native object reached through the handle or in a temporary storage object while values must be
 * kept locally. Each property getter prefers the storage, then the native property, then a fixed
 * default; each setter writes to the storage when it exists and creates one when there is neither
 * storage nor own handle. VCL_PopulateStorage snapshots live values into new storage, and
 * VCL_PopulateFromStorage pushes assigned values back to the native side once a handle exists.
 * Constructors decide from the container whether to start with storage and can copy values from
 * another instance.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;

namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Spectrum bars count properties class."  )]
	public class SpectrumBarCount : Ixvotix.SignalLab.BasicControlProperty
	{
		/// <summary>
		/// Non-null while values are held locally; its presence alone decides where both properties
		/// read and write, even when a handle exists.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}

		public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			// Existing storage is kept as is, so a second call does not overwrite values set since
			// the first; live values are read only when the object has its own handle.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ tmp_value = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					tmp_value.Count.Set( Count );
					tmp_value.AutoSize.Set( AutoSize );
				}
				__VCL_TMP_Storage__ = tmp_value;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) &&
			    ( __VCL_TMP_Storage__ != null ) )
			{
				// Storage is detached before the assignments so the Count and AutoSize setters see
				// no storage and write through to the native side instead of back into the storage
				// being drained. Example: a stored Count of 40 becomes
				// VCL_SetCardinalProperty(handle, "Count", 40).
				__T_VCL_TMP_STORAGE__ tmp_storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				// Only slots that were assigned are applied, so unset properties keep their native
				// values.
				if( tmp_storage.Count.IsAssigned() )
					Count = tmp_storage.Count.Get();
				if( tmp_storage.AutoSize.IsAssigned() )
					AutoSize = tmp_storage.AutoSize.Get();
				if( tmp_storage is IDisposable ) (( IDisposable )( tmp_storage )).Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		[System.ComponentModel.DefaultValue(63)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description( "Specifies custom number of spectrum bars."  )]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		public uint Count
		{
			get
			{
				// Storage wins over the live handle; the fallback 63 matches the declared
				// DefaultValue when neither exists.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Count.Get();
				else if( Get_Own_Handle() != 0 )
				{
					uint value = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Count" );
					return value;
				}
				else
					return 63;
			}

			set
			{
				// With no own handle the value has nowhere else to go, so storage is created on
				// demand; with a handle and no storage the value goes straight to the native
				// property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Count.Set( value );
				else
					Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Count", value );
			}
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description( "Specifies if the bar count will be automatically calculated."  )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public bool AutoSize
		{
			[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.AutoSize.Get();
				else if( Get_Own_Handle() != 0 )
				{
					// The native side holds an integer; any non-zero value reads as true, and the
					// setter writes 1 or 0.
					bool value = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "AutoSize" ) != 0;
					return value;
				}
				else
					return true;
			}

			[param: System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)]
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.AutoSize.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "AutoSize", value ? 1 : 0 );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// Dropping the storage sends later reads and writes to the native object, or to the
			// defaults when there is no handle.
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable ) (( IDisposable )( __VCL_TMP_Storage__ )).Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}

		public SpectrumBarCount( int handle ) : base( handle )
		{
		}

		public SpectrumBarCount( IVclContainer container, int handle, SpectrumBarCount other ) : base( container, handle, other )
		{
			try
			{
				// Storage is created first, when the container holds storage, so the copies below
				// land in it rather than in the native object.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( other == null ) return;
				// From a source that still holds storage, only its assigned slots are copied,
				// through the setters.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
						Count = other.__VCL_TMP_Storage__.Count.Get();
					if( other.__VCL_TMP_Storage__.AutoSize.IsAssigned() )
						AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();
					return;
				}

				// Here other's storage is null, so this class's Get_Has_Storage reports false and
				// live values are copied only when other has its own handle; otherwise this
				// instance keeps its defaults.
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) ) return;
				Count = other.Count;
				AutoSize = other.AutoSize;
			}
			catch
			{
				// Disposes the base part before rethrowing so a failed construction does not leave
				// it unreleased.
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarCount( IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				if( ! container.Get_Has_Storage() ) return;
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarCount( IVclContainer container, string property_name, SpectrumBarCount other ) : base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( other == null ) return;
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
						Count = other.__VCL_TMP_Storage__.Count.Get();
					if( other.__VCL_TMP_Storage__.AutoSize.IsAssigned() )
						AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();
					return;
				}

				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) ) return;
				Count = other.Count;
				AutoSize = other.AutoSize;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarCount( IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				if( ! container.Get_Has_Storage() ) return;
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarCount( IVclContainer container ) : base( container )
		{
			try
			{
				if( ! container.Get_Has_Storage() ) return;
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public SpectrumBarCount()
		{
			try
			{
				// With no container to consult, this constructor always starts with storage, so
				// values set before a handle exists are kept locally.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		void ReleaseResources()
		{
			if( m_IsDisposed ) return;
			if( __VCL_TMP_Storage__ is IDisposable ) (( IDisposable )( __VCL_TMP_Storage__ )).Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else base.Dispose( false );
		}

		/// <summary>
		/// Per-property slots; each VclTmpStorage carries a value and whether it was assigned,
		/// which IsAssigned reports when storage is drained or copied.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<uint> Count;
			public VclTmpStorage<bool> AutoSize;
		}
	}
}
