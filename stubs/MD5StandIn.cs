// Stand-in for the COM component's MD5 object, which this machine cannot have: it hashes with
// System.Security.Cryptography.MD5.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace WelraVan.Stubs
{
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class MD5StandIn : _xnMD5
	{
		/// <summary>
		/// The MD5 of sValue's UTF-8 bytes as 32 lowercase hex digits; sValue stays as it was.
		/// </summary>
		public string xnMD5(ref string sValue)
		{
			using (MD5 md5 = MD5.Create())
			{
				return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(sValue))).Replace("-", "").ToLowerInvariant();
			}
		}
	}
}
