/*
 * Typed collection of LedState items. The CreateInstance overloads map each creation path to the
 * matching LedState constructor. The indexer and the add, insert and remove members forward to the
 * base unchanged, while IndexOf searches List directly.
 */
using System;
using System.Drawing.Drawing2D;
using System.ComponentModel;


using Vcl;

namespace Ixvotix.InstrumentLab
{ 
 [ /* GUARD */ Editor(typeof(LedStatesCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
 public class LedStates : VclCollectionProperty<LedState>
{

/// <summary>
/// The new item takes other's assigned stored values, or its live values when other has an own
/// handle.
/// </summary>
protected override LedState CreateInstance(IVclContainer container, string property_name, LedState other)
{
	 return new LedState(container, property_name, other);
}

protected override LedState CreateInstance(int CollectionItem)
{
	 // Wraps an existing item handle; the resulting item starts without storage.
	 return new LedState(CollectionItem);
}

protected override LedState CreateInstance()
{
	 // A parameterless item always gets its own storage.
	 return new LedState();
}



public LedState this[int index]
{
	get
{
	return GetItem(index);
}
	set
{
		SetItem(index, value);
}
}

 internal LedState IntAdd()
 {
	return base.IntAdd();
 }

public void Insert(Int32 index, LedState value)
{
	base.Insert(index, value);
}
public void Add(LedState value)
{
	base.Add(value);
}

public LedState Add()
{
	return base.Add();
}

public override void Add(Int32 count)
{
	base.Add(count);
}
public void AddRange(LedState[] value)
{
	base.AddRange(value);
}


public void Remove(Int32 index)
{
	base.Remove(index);
}
public void Remove(LedState value)
{
	base.Remove(value);
}

public Int32 IndexOf(LedState value)
{
	// Returns whatever List.IndexOf reports for value, including when value is absent.
	return List.IndexOf(value);
}




public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();
}
 public LedStates(Int32 handle) : base(handle)
{
{
}
}
 public LedStates(IVclContainer container, int handle, LedStates other) : base(container, handle, other)
{
}

 public LedStates(IVclContainer container, int handle) : base(container, handle)
{
}
 public LedStates(IVclContainer container, string property_name, LedStates other) : base(container, property_name, other)
{
}

 public LedStates(IVclContainer container, string property_name) : base(container, property_name)
{
}
 public LedStates(IVclContainer container) : base(container)
{
}
 public LedStates() : base()
{
}
}}
