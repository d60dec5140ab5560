namespace System.Security.Authentication
{
	/// <summary>
	/// Defines SslProtocolsExtensions
	/// </summary>
	public static class SslProtocolsExtensions
	{
		/// <summary>
		/// Defines the Tls12
		/// </summary>
		public const SslProtocols Tls12 = SslProtocols.Tls12;

		/// <summary>
		/// Defines the Tls11
		/// </summary>
		public const SslProtocols Tls11 = SslProtocols.Tls11;
	}
}
