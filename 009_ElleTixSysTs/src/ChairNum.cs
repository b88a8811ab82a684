/*
 * Chair counts; Half is zero, the others equal their count.
 */
namespace ElleTix.Sys.Ts
{
    using System;

    public enum ChairNum
    {
        Half = 0,
        One = 1,
        Three = 3,
        Two = 2
    }
}
