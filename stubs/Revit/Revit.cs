// Stand-in for Revit's API (assembly RevitAPI): the namespace-level enums the code names, and who may see the stand-in's
// own model plumbing (the host program and the tests).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Host")]
[assembly: InternalsVisibleTo("App.Tests")]

namespace Autodesk.Revit
{
    public enum HttpMethod { Get, Post, POST = Post, GET = Get }

    public enum ParsingMode { Default, Json, JSON = Json, Nested, Normal, Parsed, STREAM, AUTO, INDENT }
}
