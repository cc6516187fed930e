/*
 * Holds the labeled-tick settings of a scale: a Labels child object and a Count value that lives
 * in one of two places. While the object has no native handle, Count sits in a private temporary
 * storage object. Once the object has its own handle and no storage, reads and writes go to the
 * native Count property by name. VCL_PopulateStorage snapshots the native value into storage, and
 * VCL_PopulateFromStorage writes stored values back to the handle and drops the storage. Copying
 * constructors take Count from the source's storage when it has one, otherwise from its live
 * value.
 */
using System;
using System.ComponentModel;


using Vcl.Drawing;
using Ixvotix.SignalLab;
using Vcl;

namespace Ixvotix.InstrumentLab
{
    [ToolboxItem( false )]
    [Description( "Labeled ticks properties class." )]
    public class InstrumentLabeledTicks: InstrumentTicks
	{
       /// <summary>
       /// Storage mode is defined solely by whether the temporary storage object is present; no
       /// flag is kept separately.
       /// </summary>
       public override Boolean Get_Has_Storage()
       {
          bool Result = ( VCL_TMP_Storage != null );
          return Result;
       }
       /// <summary>
       /// Storage is created only when none exists, and Count is captured only if there is a
       /// handle. For example, with a handle and a native Count of 5, storage then holds 5, and the
       /// getter returns 5 from storage without asking the handle.
       /// </summary>
       public override void VCL_PopulateStorage( Boolean InvalidateHandle )
       {
          if( VCL_TMP_Storage == null )
          {
             __T_VCL_TMP_STORAGE__ Val3 = new __T_VCL_TMP_STORAGE__ ();
             if( Get_Own_Handle() != 0 )
             {
                Val3.Count.Set( Count );
             }
             VCL_TMP_Storage = Val3;
          }
          base.VCL_PopulateStorage( InvalidateHandle );
       }
       /// <summary>
       /// Storage is detached before values are written back. The Count setter therefore sees no
       /// storage and a non-zero handle, so it writes to the native property instead of back into
       /// the storage being drained. Only slots that were assigned are copied.
       /// </summary>
       public override void VCL_PopulateFromStorage()
       {
          if( ( Get_Own_Handle() != 0 ) && ( VCL_TMP_Storage != null ) )
          {
             __T_VCL_TMP_STORAGE__ tmp_storage = VCL_TMP_Storage;
             VCL_TMP_Storage = null;
             if( tmp_storage.Count.IsAssigned() )
             {
                Count = tmp_storage.Count.Get();
             }

             ( tmp_storage as IDisposable )?.Dispose();
          }
          base.VCL_PopulateFromStorage();
       }
		/// <summary>
		/// Specifies the settings of the tick labels.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Description("Specifies the settings of the tick labels.")]
		public InstrumentTicksText Labels 
		{
   			get
   			{
			  InstrumentTicksText Result = InstrumentLabeledTicks_Labels;
			  return Result;
   			}
   			set
   			{
				// Same replace-not-edit pattern as the other child properties: the old Labels is
				// detached before a new one is built from the value.
				Remove_VCL_Child(InstrumentLabeledTicks_Labels);
				InstrumentLabeledTicks_Labels = new InstrumentTicksText(this, "Labels", value);
   			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.InstrumentLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		public UInt32 Count
		{
   			// Lookup order is storage first, then the native handle, then 0. For example, an
   			// object with neither storage nor a handle reports a Count of 0.
   			get
   			{
			  UInt32 Result;
			  if( VCL_TMP_Storage != null )
			     Result = VCL_TMP_Storage.Count.Get();
			  else
			     if( Get_Own_Handle() != 0 )
			         Result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Count" );
			     else
			         Result = 0U;
			  return Result;
   			}
   			set
   			{
			  // Without a handle, a write creates storage on demand so the value is kept until it
			  // can be pushed to a handle. With a handle and no storage, the write goes straight
			  // to the native property.
			  if( ( Get_Own_Handle() == 0 ) && ( VCL_TMP_Storage == null ) )
			     VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			  if( VCL_TMP_Storage != null )
			     VCL_TMP_Storage.Count.Set( value );
			  else
			     Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Count", value );
   			}
		}

		 // public
		#region VCL

		public override void VCL_DestroyIntStorge()
		{
            ( VCL_TMP_Storage as IDisposable )?.Dispose();
            // Clearing the field returns the object to handle mode, so Count afterwards reads the
            // native value, or 0 when there is no handle.
            VCL_TMP_Storage = null;

            // Labels is never null here: every constructor assigns it.
            InstrumentLabeledTicks_Labels.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public InstrumentLabeledTicks( int handle ):
			base( handle )
		{
			try
			{
			    InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentLabeledTicks( Vcl.IVclContainer container, int handle, InstrumentLabeledTicks other ):
			base( container, handle, other )
		{
			try
			{
              // Storage is created only when the container is itself in storage mode, so a new
              // child starts in the same mode as its parent.
              if( container.Get_Has_Storage() )
				 VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			  // With a null source, this assigns a default Labels child and returns without
			  // copying.
			  if( other == null )
			  {
			     InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels" );
			     return;
			  }
			  InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels", other.Labels );
            // A source still in storage mode contributes only a Count it actually assigned; its
            // native handle is never consulted in that case.
            if( other.VCL_TMP_Storage != null )
            {
               if( other.VCL_TMP_Storage.Count.IsAssigned() )
                  Count = other.VCL_TMP_Storage.Count.Get();
               return;
            }

			  // A source with neither storage nor a handle would only report the default 0, so
			  // nothing is copied.
			  if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
			     return;
			// The source's live Count is read from its handle and written through this object's
			// setter. It lands in storage or on the handle depending on this object's own mode.
			Count = other.Count;

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public InstrumentLabeledTicks( Vcl.IVclContainer container, int handle ):
			base( container, handle )
		{
			try
			{
			  if( container.Get_Has_Storage() )
			     VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			    InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentLabeledTicks( Vcl.IVclContainer container, string property_name, InstrumentLabeledTicks other ):
			base( container, property_name, other )
		{
			try
			{
              if( container.Get_Has_Storage() )
				 VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			  if( other == null )
			  {
			     InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels" );
			     return;
			  }
			  InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels", other.Labels );
            if( other.VCL_TMP_Storage != null )
            {
               if( other.VCL_TMP_Storage.Count.IsAssigned() )
                  Count = other.VCL_TMP_Storage.Count.Get();
               return;
            }

			  if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
			     return;
			Count = other.Count;

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}


		// public
		public InstrumentLabeledTicks( Vcl.IVclContainer container, string property_name ):
			base( container, property_name )
		{
			try
			{
			  if( container.Get_Has_Storage() )
			     VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			    InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

		// public
		public InstrumentLabeledTicks( Vcl.IVclContainer container ):
			base( container )
		{
			try
			{
			  if( container.Get_Has_Storage() )
			     VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			    InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        // public
		public InstrumentLabeledTicks()
		{
			try
			{
			  // This constructor sets up storage unconditionally, as there is no container whose
			  // mode it could follow.
			  VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
			    InstrumentLabeledTicks_Labels = new InstrumentTicksText( this, "Labels" );

			}
			catch
			{
              base.Dispose( true );
              throw;
			}

		}

        private void InternalCleanupObject()
        {
            if( m_IsDisposed )
               return;

            ( VCL_TMP_Storage as IDisposable )?.Dispose();

            // Labels is disposed after the storage. The null check covers a constructor that
            // failed before Labels was assigned.
            InstrumentLabeledTicks_Labels?.Dispose();
		}

		/// <summary>
		/// The finally makes base disposal run even when releasing storage or Labels throws. The
		/// disposing-false path leaves managed members alone.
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
        /// Keeps values set while there is no handle. Each slot reports through IsAssigned whether
        /// it was set, and that decides what gets copied to a handle or to a copy.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
          public VclTmpStorage<UInt32> Count;
        }
        
        __T_VCL_TMP_STORAGE__ VCL_TMP_Storage;
        InstrumentTicksText InstrumentLabeledTicks_Labels;
		#endregion
	}

}
