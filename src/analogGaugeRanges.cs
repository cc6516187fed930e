//----------------------------------------------------------------------------
#pragma warning disable 1587

/// \file analogGaugeRanges.cs
/// \brief This source file contains the declaration of the Ixvotix::InstrumentLab::TAnalogGaugeRanges c# class.

#pragma warning restore 1587
//---------------------------------------------------------------------------

using System;
using System.Runtime.InteropServices;
using Vcl.Native;
using Vcl;
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix
{
namespace InstrumentLab
{
	#pragma warning disable 1591
	
	/// <summary>
	/// Collection item for one colored range of an analog gauge. It exposes Color and Range. While
	/// the item has no native handle (Get_Own_Handle() returns 0), it keeps their values in
	/// __VCL_TMP_Storage__ and writes them to the native object later through
	/// VCL_PopulateFromStorage.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Gauge range collection item.")]
	public class AnalogGaugeRange : Vcl.VclCollectionItem
	{
		/// <summary>
		/// Holds values set while the item has no native handle. Each field records whether it was
		/// assigned, so only assigned values are later copied or applied.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Drawing.Color> Color;
			public Vcl.VclTmpStorage<float> Range;
		};
		/// <summary>
		/// Null when Color and Range go straight to the native object. Non-null while getters and
		/// setters use this buffer instead.
		/// </summary>
		private AnalogGaugeRange.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		#pragma warning restore 1591

		public override void VCLUpdate()
		{
			base.VCLUpdate();
		}

		[return: MarshalAs(UnmanagedType.I1)]
		public override bool Get_Has_Storage()
		{
			// Reports whether this item is buffering. The constructors ask the container the same
			// question to decide whether a new item starts buffered.
			bool result = (__VCL_TMP_Storage__ != null);
			return result;
		}

		/// <summary>
		/// Switches the item into buffered mode. A new buffer is filled from the native Color and
		/// Range when a handle exists, or left unassigned otherwise. An existing buffer is kept
		/// unchanged.
		/// </summary>
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.I1)] bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				AnalogGaugeRange.__T_VCL_TMP_STORAGE__ storage = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					System.Drawing.Color tempColor = Color;
					storage.Color.Set(tempColor);
					storage.Range.Set(Range);
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			// Buffered values are applied only once a native handle exists; without one the buffer
			// stays in place for a later call.
			if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
			{
				AnalogGaugeRange.__T_VCL_TMP_STORAGE__ vcl_tmp_storage = __VCL_TMP_Storage__;
				// The field is cleared before the assignments so that the Color and Range setters,
				// seeing no buffer and a nonzero handle, write to the native object rather than
				// back into the buffer being emptied.
				__VCL_TMP_Storage__ = null;
				if(vcl_tmp_storage.Color.IsAssigned()) { System.Drawing.Color tempValue = vcl_tmp_storage.Color.Get(); Color = tempValue; };
				if(vcl_tmp_storage.Range.IsAssigned()) Range = vcl_tmp_storage.Range.Get();
				System.IDisposable disposeObj = vcl_tmp_storage as System.IDisposable;
				if(disposeObj != null) disposeObj.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		#pragma warning disable 1591

		[Description("Specifies the color of the range.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color Color
		{
			get
			{
				System.Drawing.Color result;
				// A buffered value takes priority over the native property, even when a handle
				// already exists.
				if(__VCL_TMP_Storage__ != null)
					result = __VCL_TMP_Storage__.Color.Get();
				else
				{
					// With neither buffer nor handle the getter returns opaque black, since
					// FromArgb with three components sets alpha to 255.
					if(Get_Own_Handle() != 0)
					{
						System.Drawing.Color tempColor;
						uint tempHint = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
						tempColor = Vcl.Native.Access.GetFromAlphaColorVCL(tempHint);
						result = tempColor;
					}

					else
						result = System.Drawing.Color.FromArgb(0, 0, 0);
				}

				return result;
			}

			set
			{
				// Assigning before the native object exists starts buffering, so the value is kept
				// until VCL_PopulateFromStorage applies it.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Color.Set( value );
				else
				{
					// Packs the color with alpha in the high byte, then red, green and blue. For
					// example, opaque red (A 255, R 255, G 0, B 0) becomes 0xFFFF0000.
					uint tempValue = (uint)((uint)value.B + (((uint)value.G) << 8) + (((uint)value.R) << 16) + (((uint)value.A) << 24));
					Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Color", tempValue);
				}
			}
		}

		[Description("Specifies the color of the range value of the range.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public float Range
		{
			get
			{
				float result;
				if(__VCL_TMP_Storage__ != null)
					result = __VCL_TMP_Storage__.Range.Get();
				else
				{
					// With neither buffer nor handle the range reads as 0.
					if(Get_Own_Handle() != 0)
					{
						float tempFloat = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "Range");
						result = tempFloat;
					}

					else
						result = 0f;
				}

				return result;
			}

			set
			{
				// Same rule as the Color setter: no handle and no buffer means the value is
				// buffered, not sent natively.
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Range.Set( value );
				else
					Vcl.Native.Access.VCL_SetFloatProperty(Get_VCL_Handle(), "Range", value);
			}
		}

		#pragma warning restore 1591

		/// <summary>
		/// Discards buffered values without applying them to the native object, then lets the base
		/// class release its own buffered state.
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

		public AnalogGaugeRange(int handle) : base(handle)
		{
		}

		/// <summary>
		/// Copy constructor. The new item buffers if its container buffers, then takes values from
		/// other. Values come from other's buffer (assigned ones only) when other has one,
		/// otherwise from its native properties. A source with neither buffer nor handle
		/// contributes nothing.
		/// </summary>
		public AnalogGaugeRange(Vcl.IVclContainer container, int handle, AnalogGaugeRange other) : base(container, handle, other)
		{
			bool completed = false;
			try
			{
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();
				if(other == null) { completed = true; return; }
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Color.IsAssigned()) { System.Drawing.Color tempValue = other.__VCL_TMP_Storage__.Color.Get(); Color = tempValue; };
					if(other.__VCL_TMP_Storage__.Range.IsAssigned()) Range = other.__VCL_TMP_Storage__.Range.Get();

					completed = true;
					return;
				}

				if((!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0))
				{
					completed = true;
					return;
				}

				System.Drawing.Color temp1 = other.Color;
				Color = temp1;
				Range = other.Range;

				completed = true;
			}

			finally
			{
				// If any step above throws, the partly built item is disposed before the exception
				// leaves the constructor.
				if(!completed) base.Dispose(true);
			}

		}

		/// <summary>
		/// The item buffers only when its container does, so it follows the container's mode.
		/// </summary>
		public AnalogGaugeRange(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool completed = false;
			try
			{
				if(!container.Get_Has_Storage()) { completed = true; return; }
				__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		/// <summary>
		/// Same copy rules as the handle-based copy constructor, with the item addressed by
		/// property name instead of a handle.
		/// </summary>
		public AnalogGaugeRange(Vcl.IVclContainer container, string property_name, AnalogGaugeRange other) : base(container, property_name, other)
		{
			bool completed = false;
			try
			{
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();
				if(other == null) { completed = true; return; }
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Color.IsAssigned()) { System.Drawing.Color tempValue = other.__VCL_TMP_Storage__.Color.Get(); Color = tempValue; };
					if(other.__VCL_TMP_Storage__.Range.IsAssigned()) Range = other.__VCL_TMP_Storage__.Range.Get();

					completed = true;
					return;
				}

				if((!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0))
				{
					completed = true;
					return;
				}

				System.Drawing.Color temp1 = other.Color;
				Color = temp1;
				Range = other.Range;

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		public AnalogGaugeRange(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			bool completed = false;
			try
			{
				if(!container.Get_Has_Storage()) { completed = true; return; }
				__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		public AnalogGaugeRange(Vcl.IVclContainer container) : base(container)
		{
			bool completed = false;
			try
			{
				if(!container.Get_Has_Storage()) { completed = true; return; }
				__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();

				completed = true;
			}

			finally
			{
				if(!completed) base.Dispose(true);
			}

		}

		/// <summary>
		/// Without a container or handle the item always starts buffered, so every value set before
		/// it is attached is kept in storage.
		/// </summary>
		public AnalogGaugeRange()
		{
			bool completed = false;
			try
			{
				__VCL_TMP_Storage__ = new AnalogGaugeRange.__T_VCL_TMP_STORAGE__();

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
		/// When Always is true the buffer is released first and the base object second. The finally
		/// block makes base disposal run even if releasing the buffer throws.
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

	/// <summary>
	/// Typed collection of AnalogGaugeRange items. The base class manages the list and calls the
	/// CreateInstance overloads whenever it needs a new item.
	/// </summary>
	[Editor(typeof(AnalogGaugeRangesCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class AnalogGaugeRanges : Vcl.VclCollectionProperty<AnalogGaugeRange>
	{
		/// <summary>
		/// Builds an item addressed by property name, copying values from other when it is not
		/// null.
		/// </summary>
		protected override AnalogGaugeRange CreateInstance(Vcl.IVclContainer container, string property_name, AnalogGaugeRange other)
		{
			AnalogGaugeRange result = new AnalogGaugeRange(container, property_name, other);
			return result;
		}

		/// <summary>
		/// Wraps an existing native collection item identified by its handle.
		/// </summary>
		protected override AnalogGaugeRange CreateInstance(int CollectionItem)
		{
			AnalogGaugeRange result = new AnalogGaugeRange(CollectionItem);
			return result;
		}

		/// <summary>
		/// Creates a detached item, which starts in buffered mode.
		/// </summary>
		protected override AnalogGaugeRange CreateInstance()
		{
			AnalogGaugeRange result = new AnalogGaugeRange();
			return result;
		}

		#pragma warning restore 1591
		
		public AnalogGaugeRange this[int index]
		{
			get
			{
				AnalogGaugeRange result;
				result = base.GetItem(index);
				return result;
			}

			set
			{
				base.SetItem(index, value);
			}
		}

		internal AnalogGaugeRange IntAdd()
		{
			AnalogGaugeRange result = base.IntAdd();
			return result;
		}

		public void Insert(int index, AnalogGaugeRange value)
		{
			base.Insert(index, value);
		}

		public void Add(AnalogGaugeRange value)
		{
			base.Add(value);
		}

		public AnalogGaugeRange Add()
		{
			AnalogGaugeRange result = base.Add();
			return result;
		}

		public override void Add(int count)
		{
			base.Add(count);
		}

		public void AddRange(AnalogGaugeRange[] value)
		{
			base.AddRange(value);
		}

		public void Remove(int index)
		{
			base.Remove(index);
		}

		public void Remove(AnalogGaugeRange value)
		{
			base.Remove(value);
		}

		public int IndexOf(AnalogGaugeRange value)
		{
			int result = base.List.IndexOf(value);
			return result;
		}

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		#pragma warning restore 1591

		public AnalogGaugeRanges(int handle) : base(handle)
		{
		}

		public AnalogGaugeRanges(Vcl.IVclContainer container, int handle, AnalogGaugeRanges other) : base(container, handle, other)
		{
		}

		public AnalogGaugeRanges(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
		}

		public AnalogGaugeRanges(Vcl.IVclContainer container, string property_name, AnalogGaugeRanges other) : base(container, property_name, other)
		{
		}

		public AnalogGaugeRanges(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
		}

		public AnalogGaugeRanges(Vcl.IVclContainer container) : base(container)
		{
		}

		public AnalogGaugeRanges() : base()
		{
		}

	}
	
	#pragma warning restore 1591
}
}
