//----------------------------------------------------------------------------
#pragma warning disable 1587

/// \file optionalInstrumentElement.cs
/// \brief This source file contains the declaration of the Ixvotix::InstrumentLab::TOptionalInstrumentElement c# class.

#pragma warning restore 1587
//---------------------------------------------------------------------------

using System;
using System.Runtime.InteropServices;
using Vcl.Native;
using Vcl;
using System.ComponentModel;

namespace Ixvotix
{
namespace InstrumentLab
{
	#pragma warning disable 1591
	
	/// <summary>
	/// <para>
	/// Optional element properties class.
	/// </para>
	/// </summary>
	[ToolboxItem(false)]
	[Description("Optional element properties class.")]
	public class OptionalInstrumentElement : Ixvotix.SignalLab.ControlElement
	{
		/// <summary>
		/// Buffer for Visible while the element has no native handle. The field records whether a
		/// value was assigned.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Visible;
		};
		/// <summary>
		/// Non-null while Visible is read and written through the buffer rather than the native
		/// object.
		/// </summary>
		private OptionalInstrumentElement.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		#pragma warning restore 1591

		[return: MarshalAs(UnmanagedType.I1)]
		public override bool Get_Has_Storage()
		{
			// Reports buffered mode. The constructors ask the container the same question to
			// decide whether a new element buffers too.
			bool result = (__VCL_TMP_Storage__ != null);
			return result;
		}

		/// <summary>
		/// Enters buffered mode, snapshotting the native Visible value when a handle exists. An
		/// existing buffer is left unchanged.
		/// </summary>
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.I1)] bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				OptionalInstrumentElement.__T_VCL_TMP_STORAGE__ storage = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					storage.Visible.Set(Visible);
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			// The buffer is applied only when a native handle exists; otherwise it stays in place.
			if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
			{
				OptionalInstrumentElement.__T_VCL_TMP_STORAGE__ vcl_tmp_storage = __VCL_TMP_Storage__;
				// Detaching the buffer first makes the Visible setter below write to the native
				// object rather than back into the buffer being emptied.
				__VCL_TMP_Storage__ = null;
				if(vcl_tmp_storage.Visible.IsAssigned()) Visible = vcl_tmp_storage.Visible.Get();
				System.IDisposable disposeObj = vcl_tmp_storage as System.IDisposable;
				if(disposeObj != null) disposeObj.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		#pragma warning disable 1591

		[Description("Specifies if the element is visible.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		[Browsable(true)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool Visible
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				bool result;
				// A buffered value wins over the native property.
				if(__VCL_TMP_Storage__ != null)
				{
					result = __VCL_TMP_Storage__.Visible.Get();
				}

				else
				{
					// Natively the flag is an integer, and any nonzero value reads as true.
					// Without handle or buffer the result is true, matching DefaultValue(true).
					if(Get_Own_Handle() != 0)
					{
						bool tempBool = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Visible") != 0;
						result = tempBool;
					}

					else
						result = true;
				}

				return result;
			}

			[param: MarshalAs(UnmanagedType.I1)]
			set
			{
				// Assigning before a native handle exists starts buffering, so the value survives
				// until VCL_PopulateFromStorage.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();
				// The native path stores 1 for true and 0 for false.
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Visible.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Visible", (bool)(value) ? (1) : (0));
			}
		}

		#pragma warning restore 1591

		/// <summary>
		/// Drops a buffered Visible value without applying it, then lets the base class do the same
		/// for its state.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if(__VCL_TMP_Storage__ != null)
			{
				System.IDisposable disposeObj = __VCL_TMP_Storage__ as System.IDisposable;
				if(disposeObj != null)
					disposeObj.Dispose();
				__VCL_TMP_Storage__ = null;

			}

			base.VCL_DestroyIntStorge();
		}

		public OptionalInstrumentElement(int handle) : base(handle)
		{
		}

		/// <summary>
		/// Copy constructor. The new element buffers if its container does, then copies Visible
		/// from other. The value comes from other's buffer only if assigned there, otherwise from
		/// its native property. A source with neither buffer nor handle contributes nothing.
		/// </summary>
		public OptionalInstrumentElement(Vcl.IVclContainer container, int handle, OptionalInstrumentElement other) : base(container, handle, other)
		{
			bool completed = false;
			try
			{
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();
				if(other == null) { completed = true; return; }
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Visible.IsAssigned()) Visible = other.__VCL_TMP_Storage__.Visible.Get();

					completed = true;
					return;
				}

				if((!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0))
				{
					completed = true;
					return;
				}

				Visible = other.Visible;

				completed = true;
			}

			finally
			{
				// On any exception the partly built element is disposed before the exception
				// propagates.
				if(!completed) base.Dispose(true);
			}

		}

		/// <summary>
		/// The element buffers only when its container does.
		/// </summary>
		public OptionalInstrumentElement(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool completed = false;
			try
			{
				if(!container.Get_Has_Storage()) { completed = true; return; }
				__VCL_TMP_Storage__ = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		/// <summary>
		/// Same copy rules as the handle-based copy constructor, addressed by property name.
		/// </summary>
		public OptionalInstrumentElement(Vcl.IVclContainer container, string property_name, OptionalInstrumentElement other) : base(container, property_name, other)
		{
			bool completed = false;
			try
			{
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();
				if(other == null) { completed = true; return; }
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Visible.IsAssigned()) Visible = other.__VCL_TMP_Storage__.Visible.Get();

					completed = true;
					return;
				}

				if((!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0))
				{
					completed = true;
					return;
				}

				Visible = other.Visible;

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		public OptionalInstrumentElement(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			bool completed = false;
			try
			{
				if(!container.Get_Has_Storage()) { completed = true; return; }
				__VCL_TMP_Storage__ = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		public OptionalInstrumentElement(Vcl.IVclContainer container) : base(container)
		{
			bool completed = false;
			try
			{
				if(!container.Get_Has_Storage()) { completed = true; return; }
				__VCL_TMP_Storage__ = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		/// <summary>
		/// A detached element always starts buffered.
		/// </summary>
		public OptionalInstrumentElement()
		{
			bool completed = false;
			try
			{
				__VCL_TMP_Storage__ = new OptionalInstrumentElement.__T_VCL_TMP_STORAGE__();

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		void __DisposeMembers()
		{
			// Does nothing once m_IsDisposed is set by the base class.
			if(m_IsDisposed) return;
			if(__VCL_TMP_Storage__ != null)
			{
				System.IDisposable disposeObj = __VCL_TMP_Storage__ as System.IDisposable;
				if(disposeObj != null) disposeObj.Dispose();

			}

		}

		/// <summary>
		/// The finally block guarantees base disposal even if releasing the buffer throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool Always)
		{
			if(Always)
			{
				try
				{
					__DisposeMembers();
				}

				finally
				{
					base.Dispose(true);
				}

			}

			else
				base.Dispose(false);
		}

	}
}
}
