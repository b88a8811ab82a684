/*
 * Holds a printer name, a caption and a where-string together, each set once by the constructor.
 */
using System;

namespace PrintProcessor.CLASSES
{
    class Item
    {
        public String PrinterName;
        public String CaptionName;
        public String WhereStr;

        public Item(string printerName, string captionName, string whereStr)
        {
            PrinterName = printerName;
            CaptionName = captionName;
            WhereStr = whereStr;
        }
    }
}
