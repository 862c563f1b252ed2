namespace GalmeRix
{
	/// <summary>
	/// Which way the text will form a relationship with its insertion
	/// point.
	/// </summary>
	/// <remarks>
	/// 	e.g TL - TextAlignmentEnum.TopLeft - says that the absolute top left corner of the
	/// 	text's containing rectangles bounding rectangle will be positioned on top of the
	/// 	insertion point.
	/// </remarks>
	public enum TextAlignmentEnum
	{
		/// <summary>
		/// First letter is vertical (Top, Center, Bottom), second horizontal (Left, Center, Right).
		/// </summary>
		TL,
		TC,
		TR,
		CL,
		CC,
		CR,
		BL,
		BC,
		BR
	}
}
