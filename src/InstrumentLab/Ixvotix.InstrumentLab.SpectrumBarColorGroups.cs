/*
 * Typed collection of spectrum colour groups built on the generic colour item collection, with a
 * design-time collection editor attached. Its three CreateInstance overrides map each construction
 * shape (container and property name with an optional source, a native handle, or nothing) to the
 * matching SpectrumBarColorGroup constructor. The public add, insert, remove and indexer members
 * forward to the base with the element type fixed to SpectrumBarColorGroup, and every constructor
 * passes its arguments straight to the base.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;

namespace Ixvotix.InstrumentLab
{
	[System.ComponentModel.Editor(typeof(SpectrumBarColorGroupsCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class SpectrumBarColorGroups : Ixvotix.SignalLab.BasicColorItems<SpectrumBarColorGroup>
	{
		/// <summary>
		/// When other is null the created group gets an empty colour collection, as its constructor
		/// handles that case.
		/// </summary>
		protected override SpectrumBarColorGroup CreateInstance( IVclContainer container, string property_name, SpectrumBarColorGroup other ) { return new SpectrumBarColorGroup(container, property_name, other); }

		/// <summary>
		/// The integer argument is passed to the group as its native handle.
		/// </summary>
		protected override SpectrumBarColorGroup CreateInstance( int CollectionItem ) { return new SpectrumBarColorGroup(CollectionItem); }

		protected override SpectrumBarColorGroup CreateInstance(  ) { return new SpectrumBarColorGroup(); }

		public SpectrumBarColorGroup this[int index]
		{
			get
			{ 
				return GetItem( index );
			}
			set
			{
				SetItem( index, value );
			}
		} 

		/// <summary>
		/// Internal counterpart of Add(), returning the base's newly created item typed as a group.
		/// </summary>
		internal SpectrumBarColorGroup IntAdd()
		{
			SpectrumBarColorGroup item = base.IntAdd();
			return item;
		}

		/// <summary>
		/// Declared with new to hide the base Insert and accept only SpectrumBarColorGroup values.
		/// </summary>
		public new void Insert(int index, SpectrumBarColorGroup value)
		{
			base.Insert( index, value );
		} 

		public void Add(SpectrumBarColorGroup value)
		{
			base.Add( value );
		}

		/// <summary>
		/// Returns the group created and appended by the base, so callers can configure it
		/// directly.
		/// </summary>
		public SpectrumBarColorGroup Add()
		{
			SpectrumBarColorGroup item = base.Add();
			return item;
		}

		public override void Add(int count)
		{
			base.Add( count );
		}

		public void AddRange(SpectrumBarColorGroup[] value)
		{
			base.AddRange( value );
		} 

		public void Remove(int index)
		{
			base.Remove( index );
		}

		public void Remove(SpectrumBarColorGroup value)
		{
			base.Remove( value );
		} 

		public int IndexOf(SpectrumBarColorGroup value)
		{
			// Searches the underlying List directly instead of going through a base helper and
			// returns the position it reports.
			int index = List.IndexOf( value );
			return index;
		}

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		public SpectrumBarColorGroups( int handle ) : base( handle )
		{
		}

		public SpectrumBarColorGroups( IVclContainer container, int handle, SpectrumBarColorGroups other ) : base( container, handle, other )
		{
		}

		public SpectrumBarColorGroups( IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public SpectrumBarColorGroups( IVclContainer container, string property_name, SpectrumBarColorGroups other ) : base( container, property_name, other )
		{
		}

		public SpectrumBarColorGroups( IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public SpectrumBarColorGroups( IVclContainer container ) : base( container )
		{
		}

		public SpectrumBarColorGroups()
		{
		}
	}
}
