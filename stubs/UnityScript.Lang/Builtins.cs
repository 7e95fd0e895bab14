// Stand-in for the UnityScript.Lang namespace of the engine's script compiler: the scripts only
// import it, so it holds one empty type.
namespace UnityScript.Lang
{
	public static class Builtins { }
}
