/*
 * Declares a registration dialog exposing GUI objects, a server-data event and UpdateDealer with
 * five strings.
 */
using System;

namespace ElleTix.Sys
{
    public interface IRegister
    {
        object[] GetGuiObjects();
        event EventHandler OnGetDataFromServer;
        void UpdateDealer(string p, string p_2, string p_3, string p_4, string p_5);
    }
}
