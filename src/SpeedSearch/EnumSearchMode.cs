/*
 * Names five search modes: And, Or, Exact, Title and Boolean.
 */
using System;

namespace SpeedSearch
{
    public enum EnumSearchMode
    {
        And,
        Or,
        Exact,
        Title,
        Boolean

    }
}
