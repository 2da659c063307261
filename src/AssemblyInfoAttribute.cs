/*
 * Hides the assembly's types from COM and tags the assembly with a custom attribute whose
 * constructor ignores its string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using alleBex;

[assembly: ComVisible(false)]
[assembly: AssemblyInfoAttribute("https://help.example/wiki/help/")]

namespace alleBex
{
	internal class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
