/*
 * Enumerates Half, One, Two and Three, numbered 0 to 3.
 */
using System;

namespace ElleTix.CallaRel
{
    public enum ChairNum
    {
        Half,One,Two,Three
    }
}
