// Stand-in for UnityScript.Lang: only the built-in functions that the scripts call.
namespace UnityScript.Lang {
	public static class UnityBuiltins {
		/// <summary>Parses like int.Parse, so an empty or non-numeric text throws.</summary>
		public static int parseInt(string value) => int.Parse(value);
	}
}
