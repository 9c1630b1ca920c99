/*
 * Wraps StringManager lookups so callers pass only an id and fallback text, with typeof(Strings)
 * supplied as the lookup type.
 */
using TELTATRO.CoreKit;

namespace Editor.ContributorMdiEditorKit
{
	/// <summary>
	/// Supplies string objects for the StringManager.
	/// </summary>
  internal abstract class Strings : StringManager
	{
		#region Overloads
		public static string Get(int id, string s)
		{
			return Get(typeof(Strings), id, s);
		}

		public static string Get(StringList langs, int id, string s)
		{
			return Get(langs, typeof(Strings), id, s);
		}

		public static string GetSL(int id, string s)
		{
			return GetSL(typeof(Strings), id, s);
		}
		#endregion
	}
}
