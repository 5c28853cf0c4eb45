// Stand-in for the SevenZipExtractor library, which NuGet does not serve here: the program names
// only its namespace, so the namespace is all that stands here.
namespace SevenZipExtractor { }
