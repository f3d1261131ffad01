// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), which NuGet does not serve: the string
// addition that compiled UnityScript calls.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
