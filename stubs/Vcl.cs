// Stand-in for the Vcl runtime the library derives from (outside code that cannot be had):
// the container interface, temporary storage, and the design-time converter and editor.
using System;
using System.Collections;
using System.ComponentModel;
using Vcl.Native;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace Vcl
{
	/// <summary>Passed by every control, element and property object as the container of its children.</summary>
	public interface IVclContainer
	{
		bool Get_Has_Storage();
	}

	/// <summary>Handle of the native object behind a container; internal to the runtime.</summary>
	internal interface IVclObject
	{
		int Handle { get; }
	}

	/// <summary>One value held while there is no native object; Get() on an unset slot gives default(T).</summary>
	public struct VclTmpStorage<T>
	{
		T m_Value;
		bool m_Assigned;

		public T Get() { return m_Value; }
		public bool IsAssigned() { return m_Assigned; }

		public void Set(T value)
		{
			m_Value = value;
			m_Assigned = true;
		}
	}

	/// <summary>A property object: its handle is the container's native child of its name.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class VclProperty : IVclContainer, IVclObject, IDisposable
	{
		protected bool m_IsDisposed;
		internal int m_Handle;

		internal static int HandleOf(IVclContainer container)
		{
			var Object = container as IVclObject;
			return Object != null ? Object.Handle : 0;
		}

		public VclProperty(int handle) { m_Handle = handle; }
		public VclProperty(IVclContainer container, int handle) : this(handle) { }
		public VclProperty(IVclContainer container, int handle, VclProperty other) : this(handle) { }
		public VclProperty(IVclContainer container, string property_name) : this(Access.GetChild(HandleOf(container), property_name)) { }
		public VclProperty(IVclContainer container, string property_name, VclProperty other) : this(container, property_name) { }
		public VclProperty(IVclContainer container) : this(0) { }
		public VclProperty() : this(0) { }

		int IVclObject.Handle { get { return m_Handle; } }
		protected int Get_Own_Handle() { return m_Handle; }
		protected int Get_VCL_Handle() { return m_Handle; }
		public virtual bool Get_Has_Storage() { return false; }
		public virtual void VCL_DestroyIntStorge() { }
		public virtual void VCL_PopulateStorage(bool InvalidateHandle) { }
		public virtual void VCL_PopulateFromStorage() { }

		protected void Remove_VCL_Child(object child)
		{
			var Resource = child as IDisposable;
			if(Resource != null) Resource.Dispose();
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			m_IsDisposed = true;
		}
	}

	/// <summary>An item of a VclCollectionProperty; the collection gives it its native item.</summary>
	public class VclCollectionItem : VclProperty
	{
		public VclCollectionItem(int handle) : base(handle) { }
		public VclCollectionItem(IVclContainer container, int handle) : base(handle) { }
		public VclCollectionItem(IVclContainer container, int handle, VclCollectionItem other) : base(handle) { }
		public VclCollectionItem(IVclContainer container, string property_name) { }
		public VclCollectionItem(IVclContainer container, string property_name, VclCollectionItem other) { }
		public VclCollectionItem(IVclContainer container) { }
		public VclCollectionItem() { }

		public virtual void VCLUpdate() { }

		/// <summary>
		/// Moves the item's values onto another native item (0: keeps them in storage), then lets the
		/// item rebuild its children on it.
		/// </summary>
		internal void Attach(int handle)
		{
			VCL_PopulateStorage(true);
			m_Handle = handle;
			VCL_PopulateFromStorage();
			VCLUpdate();
		}
	}

	/// <summary>
	/// A collection property: the managed list and the native items of the container's native child
	/// are kept in step, item for item.
	/// </summary>
	public abstract class VclCollectionProperty<T> : CollectionBase, IVclContainer, IVclObject, IDisposable where T : VclCollectionItem
	{
		readonly int m_Handle;

		public VclCollectionProperty(int handle)
		{
			m_Handle = handle;
			for(int Index = 0; handle != 0 && Index < Access.GetItemCount(handle); Index++)
				InnerList.Add(CreateInstance(Access.GetItem(handle, Index)));
		}

		public VclCollectionProperty(IVclContainer container, int handle) : this(handle) { }
		public VclCollectionProperty(IVclContainer container, int handle, VclCollectionProperty<T> other) : this(handle) { Assign(other); }
		public VclCollectionProperty(IVclContainer container, string property_name) : this(Access.GetChild(VclProperty.HandleOf(container), property_name)) { }
		public VclCollectionProperty(IVclContainer container, string property_name, VclCollectionProperty<T> other) : this(container, property_name) { Assign(other); }
		public VclCollectionProperty(IVclContainer container) : this(0) { }
		public VclCollectionProperty() : this(0) { }

		/// <summary>Replaces the items with copies of the other collection's, unless both stand for the same native object.</summary>
		void Assign(VclCollectionProperty<T> other)
		{
			if(other == null || (other.m_Handle == m_Handle && m_Handle != 0))
				return;

			Clear();
			foreach(T Item in other.InnerList)
				Add(CreateInstance(this, null, Item));
		}

		int IVclObject.Handle { get { return m_Handle; } }
		public virtual bool Get_Has_Storage() { return m_Handle == 0; }

		protected abstract T CreateInstance(IVclContainer container, string property_name, T other);
		protected abstract T CreateInstance(int CollectionItem);
		protected abstract T CreateInstance();

		protected T GetItem(int index) { return (T)InnerList[index]; }
		protected void SetItem(int index, T value) { List[index] = value; }
		protected void Add(T value) { List.Add(value); }
		protected T Add() { return IntAdd(); }
		protected void Insert(int index, T value) { List.Insert(index, value); }
		protected void Remove(int index) { RemoveAt(index); }
		protected void Remove(T value) { List.Remove(value); }

		protected T IntAdd()
		{
			T Item = CreateInstance();
			List.Add(Item);
			return Item;
		}

		public virtual void Add(int count)
		{
			for(int Index = 0; Index < count; Index++)
				IntAdd();
		}

		protected void AddRange(T[] value)
		{
			foreach(T Item in value)
				Add(Item);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((T)value).Attach(m_Handle != 0 ? Access.InsertItem(m_Handle, index) : 0);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((T)value).Attach(0);
			if(m_Handle != 0)
				Access.DeleteItem(m_Handle, index);
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			OnRemoveComplete(index, oldValue);
			OnInsertComplete(index, newValue);
		}

		protected override void OnClear()
		{
			for(int Index = Count - 1; Index >= 0; Index--)
				OnRemoveComplete(Index, InnerList[Index]);
		}

		public virtual void VCL_DestroyIntStorge()
		{
			foreach(T Item in InnerList)
				Item.VCL_DestroyIntStorge();
		}

		public void Dispose()
		{
			foreach(T Item in InnerList)
				Item.Dispose();
		}
	}

	/// <summary>The binary data a designer persists for a property object.</summary>
	public class VclBinaryData
	{
		object m_Owner;

		public void SetOwner(object owner) { m_Owner = owner; }
	}

	public class VCLCustomCollectionEditor<TCollection, TItem> : System.ComponentModel.Design.CollectionEditor
	{
		public VCLCustomCollectionEditor(Type type) : base(type) { }

		protected override Type CreateCollectionItemType() { return typeof(TItem); }
	}

	public class VclTimeConverter : DateTimeConverter
	{
	}

	public class VCLCopmonentConverter : ComponentConverter
	{
		public VCLCopmonentConverter(Type type) : base(type) { }
	}

	public class VclAlphaColorEditor : System.Drawing.Design.ColorEditor
	{
	}
}

namespace Vcl.Drawing
{
	public enum VCLColorType { tlLedActive }
	public enum ColorValueType { ColorWithAlphaInt }
}
