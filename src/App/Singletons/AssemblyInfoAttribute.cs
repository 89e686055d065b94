/*
 * Marks code with a string value; the attribute stores nothing.
 */
using System.Runtime.CompilerServices;

namespace App.Singletons
{
    internal class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str) { }
    }
}
