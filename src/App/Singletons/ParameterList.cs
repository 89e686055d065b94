/*
 * Typed list of ParameterItem entries that adds nothing beyond List behavior.
 */
using System.Collections.Generic;

namespace App.Singletons
{
    public sealed class ParameterList : List<ParameterItem>
    {
        public ParameterList()
        {
        }
    }
}
