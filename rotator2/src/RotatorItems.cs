namespace rotator2
{
	public enum RotationSpeed { Slow, Normal, Fast }

	/// <summary>
	/// Up is taken only by marketWatchRotatorAppend.
	/// </summary>
	public enum Rotator_RotationDirection { Left_to_Right, Right_to_Left, Up }

	/// <summary>
	/// What the rotators keep about one item, index-parallel to its panel. A value type: a changed
	/// copy must be written back to its list.
	/// </summary>
	internal struct RotatorItems
	{
		public bool deleteItem;
		public string name;
		public int currentPosition;
		public int reRotateLocation;
		public int reveresedReRotateLocation;
		public bool positionNeedFix;
		public int widthToFix;
	}
}

namespace rotator2.Properties
{
	/// <summary>
	/// The images of the original resource file are not in the repository: blank placeholders.
	/// </summary>
	internal static class Resources
	{
		internal static readonly System.Drawing.Bitmap Ticker_BG = new System.Drawing.Bitmap(12, 23);
		internal static readonly System.Drawing.Bitmap minusGif = new System.Drawing.Bitmap(12, 10);
		internal static readonly System.Drawing.Bitmap Copy_of_plusGif = new System.Drawing.Bitmap(12, 12);
	}
}
