// Stand-in for the Boo runtime (Boo.Lang.Runtime), which C# compiled from the engine's
// UnityScript calls for its operators.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object left, object right) => Equals(left, right);
	}
}
