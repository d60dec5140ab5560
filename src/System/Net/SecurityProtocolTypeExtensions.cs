namespace System.Net
{
	/// <summary>
	/// Defines SecurityProtocolTypeExtensions
	/// </summary>
	public static class SecurityProtocolTypeExtensions
	{
		/// <summary>
		/// Defines the Tls12
		/// </summary>
		public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;

		/// <summary>
		/// Defines the Tls11
		/// </summary>
		public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;

		/// <summary>
		/// Defines the SystemDefault
		/// </summary>
		public const SecurityProtocolType SystemDefault = (SecurityProtocolType)(0);
	}
}
