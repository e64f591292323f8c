// Stand-in for Boo.Lang's runtime (not served by a registry here): only what src/ calls.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The text followed by the value's text, numbers with a '.' decimal point.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}
	}
}
