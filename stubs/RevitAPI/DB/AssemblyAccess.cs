// Stand-in for Revit's API: the host example and the tests build models through its internal members.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RevitHost")]
[assembly: InternalsVisibleTo("alleBex.Tests")]
