/*
 * Collection editor for a SegmentPoints collection of SegmentPoint items, with all behavior taken
 * from VCLCustomCollectionEditor.
 */
using System;

namespace Ixvotix.InstrumentLab
{
	using System;
	using Vcl;

	internal class SegmentPointsCollectionEditor : VCLCustomCollectionEditor<SegmentPoints,SegmentPoint>
	{

		public SegmentPointsCollectionEditor ( Type type) : base( type ) {}
		
	}
}
