// The program's own string table is hidden and is not part of these sources. Get(id) returns a
// placeholder that names the entry, its id in braces ("{25340}"), so every entry stays distinct;
// nothing is decoded here.
namespace OLMConverterWizard
{
	internal static class StringTable
	{
		public static string Get(int id)
		{
			return "{" + id + "}";
		}
	}

	internal static class EncodedStrings
	{
		public static string Get(int id)
		{
			return StringTable.Get(id);
		}
	}
}
