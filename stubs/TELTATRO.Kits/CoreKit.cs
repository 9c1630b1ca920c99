// TELTATRO.CoreKit: the framework's core types that this program uses. Registry stands in for the
// Windows registry: it keeps each file type registration in a table in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TELTATRO.CoreKit
{
	public class StringList : List<string>
	{
		public StringList()
		{
		}

		public StringList(IEnumerable<string> strings) : base(strings)
		{
		}
	}

	public class UrlList : List<IUrl>
	{
	}

	public interface IUrl
	{
		bool HasExtensionIn(params string[] extensions);
	}

	/// <summary>
	/// Keeps the url text: a file path, an http:// address or a resources: path.
	/// </summary>
	public class Url : IUrl
	{
		private readonly string text;

		public Url(string text)
		{
			this.text = text;
		}

		public bool HasExtensionIn(params string[] extensions)
		{
			string extension = Path.GetExtension(text).TrimStart('.');
			return extensions.Any(e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase));
		}

		public override string ToString() => text;
	}

	/// <summary>
	/// No string table ships, so every lookup gives back the text it is given.
	/// </summary>
	public abstract class StringManager
	{
		public static string Get(Type type, int id, string s) => s;

		public static string Get(StringList langs, Type type, int id, string s) => s;

		public static string GetSL(Type type, int id, string s) => s;
	}

	public enum Brand
	{
		Contributor
	}

	public static class Branding
	{
		public static Brand Name { get; set; }
	}

	/// <summary>
	/// The product ships as Final, which is the General release.
	/// </summary>
	public enum ReleaseStatus
	{
		Alpha,
		Beta,
		General,
		SatelliteBeta,
		SatelliteEE,
		Final = General
	}

	public static class GlobalVariables
	{
		public static ReleaseStatus ReleaseStatus { get; set; }
		public static string ProgramTitle { get; set; }
		public static string ProgramVersion { get; set; }
		public static DateTime ApplicationReleaseDate { get; set; }
		public static bool DisableDebugUI { get; set; }
	}

	public static class Value
	{
		/// <summary>
		/// Parses the text in the invariant culture; text that is no date gives the default.
		/// </summary>
		public static DateTime GetDateTimeValue(string text, DateTime def)
		{
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value) ? value : def;
		}
	}

	public static class Registry
	{
		/// <summary>
		/// Every registered file extension, with the program id, description and flag it was
		/// registered with.
		/// </summary>
		public static readonly Dictionary<string, (string ProgId, string Description, bool Flag)> FileExtensions = new Dictionary<string, (string, string, bool)>();

		public static void RegisterFileExtension(string extension, string progId, string description, bool flag)
		{
			FileExtensions[extension] = (progId, description, flag);
		}
	}
}
