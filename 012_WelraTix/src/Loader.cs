/*
 * Passes the shown loading form to MiraRix.RunSystem.
 */
using ElleTix.Sys;
using System.Windows.Forms;

namespace WelraTix
{
    class Loader
    {
        public void Run(Form frmLoad)
        {
            MiraRix.RunSystem(frmLoad);
        }
    }
}
