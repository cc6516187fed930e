/*
 * Intermediate LED element that level-detect elements derive from; it reports color type 2 and
 * passes setup on to its base. Each constructor runs _VCL_InitializeDefaults inside a try block
 * and, if that throws, disposes the base and rethrows. The constructors that take a component or
 * container raise m_InUpdate around that call; the others do not.
 */
using System.ComponentModel;

using System.Drawing.Design;

namespace Ixvotix.InstrumentLab 
{ 
[Description("Abstract base class for level detect LED component elements.")]
[ToolboxItem(false)]
public class BasicLevelDetectLedElement : InstrumentLab.ColorLed
{
	/// <summary>
	/// A fixed code of 2; the other elements shown here override this with the same value.
	/// </summary>
	protected override int GetIntColorType()
	{
		int RetValue = 2;
		return RetValue;
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Opened is not consulted; the base is always called with true, and the derived classes' own
	/// _VCL_InitializeDefaults hide this method rather than override it.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{

		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	/// <summary>
	/// The third argument is not used; whether root is non-null is passed on as FormInitSection,
	/// not the FormInitSection parameter.
	/// </summary>
	public BasicLevelDetectLedElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
		base( root, FormInitSection, false ) 
	{
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( ( root != null ), true );
			m_InUpdate --;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	public BasicLevelDetectLedElement( System.ComponentModel.IComponent root, bool FormInitSection ) : 
		base( root, FormInitSection, false ) 
	{
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( ( root != null ), false );
			m_InUpdate --;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDetectLedElement( bool FormInitSection ) : base( FormInitSection ) 
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDetectLedElement( System.ComponentModel.IContainer container ) : base( container ) 
	{
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( ( container != null ), false );
			m_InUpdate --;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDetectLedElement( System.ComponentModel.IComponent root ) : base( root ) 
	{
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( ( root != null ), false );
			m_InUpdate --;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// iDummy is not used; this constructor and the parameterless one both pass 100 to the base and
	/// differ only in the Opened flag.
	/// </summary>
	public BasicLevelDetectLedElement( int iDummy ) : base( 100 ) 
	{
		try
		{
			_VCL_InitializeDefaults( false, true );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public BasicLevelDetectLedElement() : base( 100 )
	{
		try
		{
			_VCL_InitializeDefaults( false, false );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
}
}
