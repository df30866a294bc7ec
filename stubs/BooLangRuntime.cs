// Stand-in for Boo.Lang.Runtime (Boo.Lang is not served on NuGet): only the helpers that the
// scripts turned from UnityScript into C# call.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		/// <summary>UnityScript's "+" on a string: joins the right side's text to it.</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		public static int UnboxInt32(object value) => Convert.ToInt32(value);
	}
}
