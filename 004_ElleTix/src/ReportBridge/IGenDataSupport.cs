/*
 * Declares data generation driven by a record index and a date.
 */
using System;

namespace ElleTix.Sys
{
    public interface IGenDataSupport
    {
        void GenData(int recIndex, DateTime date);
    }
}
