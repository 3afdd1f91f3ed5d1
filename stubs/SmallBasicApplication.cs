// Stand-in for the library's start and end.
namespace Microsoft.SmallBasic.Library.Internal;

public static class SmallBasicApplication
{
    public static void BeginProgram() { }
    public static void EndProgram() { }
}
