/*
 * Holds one reminder entry, an image, caption and click handler, as listed by IPlugin.Reminder.
 */
using System;
using System.Drawing;

namespace ElleTix.PluginHelper
{
    public class ReminderObject
    {
        public Image Image;
        public string Caption;
        public EventHandler OnClick;
        public ReminderObject(Image img, string caption, EventHandler onClick)
        {
            Image = img;
            Caption = caption;
            OnClick = onClick;
        }
    }
}
