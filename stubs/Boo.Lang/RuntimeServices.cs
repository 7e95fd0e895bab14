// Stand-in for the Boo runtime (Boo.Lang.Runtime), which C# compiled from the engine's
// UnityScript calls for its operators.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins a string with the text of any value, strings included.</summary>
		public static string op_Addition(string left, object right) => left + right;

		public static bool EqualityOperator(object left, object right) => Equals(left, right);

		public static int UnboxInt32(object value) => Convert.ToInt32(value);
	}
}
