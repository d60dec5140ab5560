namespace braroNix
{
    /// <summary>
	/// The possible mechanic of outgoing authentication
	/// </summary>
	public enum AuthType
	{
		/// <summary>
		/// Smtp doesn't use Auth
		/// </summary>
		Plain,
		/// <summary>
		/// Authenticated Post Office Protocol
		/// </summary>
		APOP,
		/// <summary>
		/// The string "LOGIN" must be transmited in the keyword AUTH for the SASL LOGIN mechanism (protocol RFC-821)
		/// </summary>
		LOGIN,
		/// <summary>
		/// CRAM-MD5 is a challenge-response authentication based on HMAC-MD5 RFC-2195
		/// </summary>
		CRAM_MD5,
		/// <summary>
		/// Digest Access Authentication as specified by RFC-2831
		/// </summary>
		DIGEST_MD5
	}
}
