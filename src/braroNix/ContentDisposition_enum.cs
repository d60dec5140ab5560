namespace braroNix
{

	/// <summary>
	/// Type of disposition for a MIME part.
	/// </summary>
	public enum ContentDisposition_enum : int
	{
		/// <summary>
		/// It's a normal attachment (the default).
		/// </summary>
		Attachment,
		/// <summary>
		/// Used for the body - it's shown inline.
		/// </summary>
		Inline,
		/// <summary>
		/// Not really used, but reported in reports.
		/// </summary>
		NotSpecified = 30,
		/// <summary>
		/// Unknown, has never been set.
		/// </summary>
		Unknown = 40
	}

}
