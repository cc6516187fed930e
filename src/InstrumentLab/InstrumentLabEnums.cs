namespace Ixvotix.InstrumentLab
{
	/// <summary>Where a clock takes its time from; crosses to the native "TimeSource" as an int.</summary>
	public enum TimeSource { None, Local, tsClock }

	/// <summary>The segment layout of a display: 7, 9, 14 or 16 segments, in that native order.</summary>
	public enum SegmentsType { _7Segments = 0, Segments16 = 3 }

	/// <summary>The shape of a matrix display's segments.</summary>
	public enum SegmentShape { Rectangle }

	/// <summary>Which extreme a min/max hand follows.</summary>
	public enum GaugeMinMaxMode { Max, MinMax }

	/// <summary>How a progress bar draws its gauge.</summary>
	public enum ProgressBarGaugeKind { DynamicBar }
}
