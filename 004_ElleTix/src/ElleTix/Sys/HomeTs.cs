using System;
using System.IO;
using System.Windows.Forms;
using ElleTix.Db;

namespace ElleTix.Sys
{
    /// <summary>
    /// Home screen of the touch main window (MainTs): the touch menu (MenuTs), whose tiles are the
    /// functions of the database's menu rows the user may open, with the database and the user
    /// on its status strip.
    /// </summary>
    public class HomeTs : UserControl
    {
        private MenuTs menu;

        public HomeTs()
        {
            menu = new MenuTs();
            menu.Dock = DockStyle.Fill;
            Controls.Add(menu);
            BackColor = menu.BackColor;
        }

        /// <summary>Raised by the menu's logout keys.</summary>
        public event EventHandler OnLogout
        {
            add { menu.OnLogout += value; }
            remove { menu.OnLogout -= value; }
        }

        /// <summary>Reads the menu rows again and shows their tiles.</summary>
        public void ReloadView()
        {
            menu.LoadMenu();
            RefreshView();
        }

        /// <summary>Shows the current database and user again.</summary>
        public void RefreshView()
        {
            menu.tsbDatabase.Text = Config.Db == null ? "" : Path.GetFileNameWithoutExtension(Config.Db.DatabaseName ?? "");
            menu.tsbLogedUser.Text = DbConfig.UserName;
            Invalidate(true);
        }
    }
}
