/*
 * Exposes the digit count, automatic sizing flag and number base of a segment gauge. Each value is
 * either held in a private temporary storage object or read and written straight on the native
 * object. Getters prefer the storage, then the native property, then fixed defaults of 4, true and
 * 10, and setters create the storage when no own handle exists. VCL_PopulateStorage snapshots
 * native values into a fresh storage, and VCL_PopulateFromStorage later writes the assigned ones
 * back once a handle exists. Copy constructors move values from another instance through the same
 * properties.
 */
using System.ComponentModel;
using System;
using Vcl;
using Vcl.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Vcl.Native;
using Ixvotix.SignalLab;
namespace Ixvotix.InstrumentLab
{
	[ ToolboxItem(false) ]
	[ DescriptionAttribute("Segment gauge digits properties class.") ]
	public class SegmentGaugeDigits : Ixvotix.SignalLab.BasicControlProperty
	{
		/// <summary>
		/// An existing storage is left alone. A fresh one is filled from the native properties only
		/// when an own handle exists, and otherwise stays empty. The getters run while the field is
		/// still null, so they read native values rather than the new storage.
		/// </summary>
		override public void VCL_PopulateStorage ( [MarshalAsAttribute(UnmanagedType.U1)] bool InvalidateHandle )
		{
			if ( __VCL_TMP_Storage__ == null )
			{
				var tmpStorage = new __T_VCL_TMP_STORAGE__();
				if ( Get_Own_Handle() != 0 )
				{
					tmpStorage.NumberDigits.Set(NumberDigits);
					tmpStorage.AutoSize.Set(AutoSize);
					tmpStorage.Base.Set(Base);
				}
				
				__VCL_TMP_Storage__ = tmpStorage;
			}
			
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		
		override public void VCL_PopulateFromStorage ()
		{
			// Example: NumberDigits set to 6 before a handle existed sits in storage. Once a
			// handle exists, this block writes 6 to the native NumberDigits and leaves AutoSize
			// and Base untouched unless they too were assigned.
			if ( (Get_Own_Handle() != 0) && ( __VCL_TMP_Storage__ != null ) )
			{
				var tmpStorage = __VCL_TMP_Storage__;
				// The field is cleared before the values are applied, so the property setters
				// below write to the native object instead of back into storage.
				__VCL_TMP_Storage__ = null;
				
				if ( tmpStorage.NumberDigits.IsAssigned() )
				    NumberDigits = tmpStorage.NumberDigits.Get();
				
				if ( tmpStorage.AutoSize.IsAssigned() )
				    AutoSize = tmpStorage.AutoSize.Get();
				
				if ( tmpStorage.Base.IsAssigned() )
				    Base = tmpStorage.Base.Get();
				
				if ( tmpStorage is System.IDisposable ) 
					((System.IDisposable)(tmpStorage)).Dispose();
				
			}
				
			base.VCL_PopulateFromStorage();
		}
		
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		override public bool Get_Has_Storage ()
		{
		  // True while values are pending in temporary storage; the container-based constructors
		  // consult the container's answer to decide whether to create their own.
		  return ( __VCL_TMP_Storage__ != null );
		}
		
		/// <summary>
		/// Pending values, one slot per property; only slots that report IsAssigned are written
		/// back or copied.
		/// </summary>
		class __T_VCL_TMP_STORAGE__ 
		{
			public VclTmpStorage<uint> NumberDigits;
			public VclTmpStorage<bool> AutoSize;
			public VclTmpStorage<uint> Base;
		}
		
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__; 
		
		[ Browsable(true) ]
		[ DefaultValue(4)]
		[ DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[ DescriptionAttribute("Specifies if the desired number of digits.") ]
		[ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		public uint NumberDigits
		{
			get 
			{
				// Order matters: pending storage wins over the native value, and 4 is returned
				// only when neither is available.
				if ( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.NumberDigits.Get();
					
				else if ( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "NumberDigits" );
				else
					return 4;
			} 
			
			set 
			{ 
				// Without an own handle, a storage is created on first write, so values set before
				// the native object exists are kept for VCL_PopulateFromStorage.
				if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if ( __VCL_TMP_Storage__ != null )
				    __VCL_TMP_Storage__.NumberDigits.Set(value);
				    
				else
					Vcl.Native.Access.VCL_SetCardinalProperty ( Get_VCL_Handle(), "NumberDigits", value );
			}
		}
		
		[ Browsable(true) ]
		[ DefaultValue(true)]
		[ DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[ DescriptionAttribute("Specifies if the number of digits will be calculated automatically.") ]
		[ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		public bool AutoSize
		{
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get 
			{
				// The native side holds AutoSize as an integer, read as true when nonzero and
				// written back as 1 or 0.
				if ( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.AutoSize.Get();
					
				else if ( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty ( Get_VCL_Handle(), "AutoSize" ) != 0;
				else
					return true;
			} 
			
			[param: MarshalAsAttribute(UnmanagedType.U1)]
			set 
			{ 
				if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if ( __VCL_TMP_Storage__ != null )
				    __VCL_TMP_Storage__.AutoSize.Set(value);
				    
				else
					Vcl.Native.Access.VCL_SetIntegerProperty ( Get_VCL_Handle(), "AutoSize", value ? 1 : 0 ); 
			}
		}
		
		[ Browsable(true) ]
		[ DefaultValue(10)]
		[ DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[ DescriptionAttribute("Specifies the base for the digits of the indicator (2, 10, 16 etc.)") ]
		[ Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		public uint Base
		{
			get 
			{
				if ( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Base.Get();
					
				else if ( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "Base" );
				else
					return 10;
			} 
			
			set 
			{ 
				if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if ( __VCL_TMP_Storage__ != null )
				    __VCL_TMP_Storage__.Base.Set(value);
				    
				else
					Vcl.Native.Access.VCL_SetCardinalProperty ( Get_VCL_Handle(), "Base", value );
			}
		}
		
		
		/// <summary>
		/// Drops pending values without applying them, so anything set only in storage is lost, and
		/// later reads go to the native object or the defaults.
		/// </summary>
		override public void VCL_DestroyIntStorge ()
		{
			if ( __VCL_TMP_Storage__ != null ) 
			{
				if ( __VCL_TMP_Storage__ is System.IDisposable ) 
					((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
					
				__VCL_TMP_Storage__ = null;
			}
			
			base.VCL_DestroyIntStorge();
		}
		
		
		public SegmentGaugeDigits ( int handle ) : base ( handle ) {}
		
		/// <summary>
		/// Storage is created only when the container is storing. The source's values then arrive
		/// through the setters, landing in that storage or on the native object.
		/// </summary>
		public SegmentGaugeDigits ( IVclContainer container, int handle, SegmentGaugeDigits other ) : base ( container, handle, other )
		{
		   bool IsHandled = false;
		   try
		   {
			if ( container.Get_Has_Storage() == true ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if ( other == null )
			{
			    IsHandled = true;
			    return;
			}
			
			// From a storing source only assigned slots are copied, so unset properties keep this
			// instance's defaults.
			if ( other.__VCL_TMP_Storage__ != null )
			{
			    if ( other.__VCL_TMP_Storage__.NumberDigits.IsAssigned() )
			        NumberDigits = other.__VCL_TMP_Storage__.NumberDigits.Get();
			    
			    if ( other.__VCL_TMP_Storage__.AutoSize.IsAssigned() )
			        AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();
			    
			    if ( other.__VCL_TMP_Storage__.Base.IsAssigned() )
			        Base = other.__VCL_TMP_Storage__.Base.Get();
			    
			    IsHandled = true;
			    return;
			}
			
			// A source with neither storage nor own handle holds nothing but defaults, so nothing
			// is copied.
			if ( ( other.Get_Has_Storage() == false ) &&( other.Get_Own_Handle() == 0 ) )
			{
			    IsHandled = true;
			    return;
			}
			    // Here the source's getters read its native properties, and each value is written
			    // through this instance's setters.
			    NumberDigits = other.NumberDigits;
			    AutoSize = other.AutoSize;
			    Base = other.Base;
		    
		    IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}


		/// <summary>
		/// Mirrors the container: storage is created only while the container holds storage itself.
		/// </summary>
		public SegmentGaugeDigits ( IVclContainer container, int handle ) : base ( container, handle ) 
		{
		   bool IsHandled = false;
		   try
		   {
			if ( container.Get_Has_Storage() == false ) 
			{
			    IsHandled = true;
				return;
			}
				
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}
		
		
		/// <summary>
		/// Same copy rules as the handle-based copy constructor, bound by property name instead of
		/// handle.
		/// </summary>
		public SegmentGaugeDigits ( IVclContainer container, string property_name, SegmentGaugeDigits other ) : base ( container, property_name, other )
		{
		   bool IsHandled = false;
		   try
		   {
			if ( container.Get_Has_Storage() == true ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if ( other == null )
			{
			    IsHandled = true;
			    return;
			}
			
			if ( other.__VCL_TMP_Storage__ != null )
			{
			    if ( other.__VCL_TMP_Storage__.NumberDigits.IsAssigned() )
			        NumberDigits = other.__VCL_TMP_Storage__.NumberDigits.Get();
			    
			    if ( other.__VCL_TMP_Storage__.AutoSize.IsAssigned() )
			        AutoSize = other.__VCL_TMP_Storage__.AutoSize.Get();
			    
			    if ( other.__VCL_TMP_Storage__.Base.IsAssigned() )
			        Base = other.__VCL_TMP_Storage__.Base.Get();
			    
			    IsHandled = true;
			    return;
			}
			
			if ( ( other.Get_Has_Storage() == false ) &&( other.Get_Own_Handle() == 0 ) )
			{
			    IsHandled = true;
			    return;
			}
			    NumberDigits = other.NumberDigits;
			    AutoSize = other.AutoSize;
			    Base = other.Base;
		    
		    IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}
		
		
		public SegmentGaugeDigits ( IVclContainer container, string property_name ) : base ( container, property_name ) 
		{
		   bool IsHandled = false;
		   try
		   {
			if ( container.Get_Has_Storage() == false ) 
			{
			    IsHandled = true;
				return;
			}
				
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}
		
		
		public SegmentGaugeDigits ( IVclContainer container ) : base ( container ) 
		{
		   bool IsHandled = false;
		   try
		   {
			if ( container.Get_Has_Storage() == false ) 
			{
			    IsHandled = true;
				return;
			}
				
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			IsHandled = true;
		   }
		   
		   finally
		   {
		       if ( IsHandled == false )
		           Dispose(true);
		   }
		}

		
		
		/// <summary>
		/// Always starts with storage, so every value set is deferred until VCL_PopulateFromStorage
		/// or discarded by VCL_DestroyIntStorge.
		/// </summary>
		public SegmentGaugeDigits () 
		{
		  bool IsHandled = false;
		  try
		  {
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			IsHandled = true;
		  }
		  
		  finally
		  {
		    if ( IsHandled == false )
		      Dispose ( true );
		  }
		}
		
		void __DisposeMembers()
		{
        
		  // Disposes the storage only if it implements IDisposable; the guard skips this once
		  // m_IsDisposed is set.
		  if ( m_IsDisposed == true )
		    return;
			if ( __VCL_TMP_Storage__ != null ) 
			{
				if ( __VCL_TMP_Storage__ is System.IDisposable ) 
					((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
			}
		}
		
		
		override protected void Dispose ( [MarshalAsAttribute(UnmanagedType.U1)] bool disposing ) 
		{
		    // The finally makes base.Dispose(true) run even if releasing the storage throws; with
		    // disposing false only the base runs.
		    if ( disposing ) 
		    {
		      try
		      {
    		       __DisposeMembers();
		      }
		      
		      finally
		      {
		         base.Dispose (true);
		      }
		    }
		    
		    else
                base.Dispose ( false );
		}
		
		
	}
}
