// Stand-in for the Boo and UnityScript runtimes, not the runtimes themselves: the namespaces that the
// converted scripts import, and the one call they make.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The + of two operands, one of them text: both joined as text.</summary>
		public static string op_Addition(object lhs, object rhs) => string.Concat(lhs, rhs);
	}
}

namespace UnityScript.Lang
{
	/// <summary>The scripts import this namespace and call nothing in it.</summary>
	public static class UnityBuiltins { }
}
