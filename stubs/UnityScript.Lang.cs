// Stand-in for UnityScript.Lang (not served by a registry here): only what src/ calls.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>The number that the text holds, '.' as decimal point.</summary>
		public static float parseFloat(string value)
		{
			return float.Parse(value, CultureInfo.InvariantCulture);
		}
	}
}
