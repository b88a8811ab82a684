using System.Drawing;

namespace ElleTix.Sys.Properties
{
    /// <summary>
    /// The images of the framework (toolbar and menu icons). The picture files are not part of the
    /// sources, so each one is a blank (transparent) 16x16 bitmap, made anew on every read as a
    /// resource getter does. The licence payload ResourceStrings is not part of the sources either.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap AboutIcon { get { return Blank(); } }
        internal static Bitmap Add { get { return Blank(); } }
        internal static Bitmap BackNote { get { return Blank(); } }
        internal static Bitmap BringToFront { get { return Blank(); } }
        internal static Bitmap Cancel { get { return Blank(); } }
        internal static Bitmap Copy { get { return Blank(); } }
        internal static Bitmap CreateMaster { get { return Blank(); } }
        internal static Bitmap Cut { get { return Blank(); } }
        internal static Bitmap Delete { get { return Blank(); } }
        internal static Bitmap DeleteMaster { get { return Blank(); } }
        internal static Bitmap Edit { get { return Blank(); } }
        internal static Bitmap MoveDown { get { return Blank(); } }
        internal static Bitmap MoveUp { get { return Blank(); } }
        internal static Bitmap NextNote { get { return Blank(); } }
        internal static Bitmap OptionIcon { get { return Blank(); } }
        internal static Bitmap Paste { get { return Blank(); } }
        internal static Bitmap Plugin { get { return Blank(); } }
        internal static Bitmap PluginIcon { get { return Blank(); } }
        internal static Bitmap Preview { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap Properties { get { return Blank(); } }
        internal static Bitmap Refresh { get { return Blank(); } }
        internal static Bitmap Refresh1 { get { return Blank(); } }
        internal static Bitmap RegisterIcon { get { return Blank(); } }
        internal static Bitmap RemoveNote { get { return Blank(); } }
        internal static Bitmap Report { get { return Blank(); } }
        internal static Bitmap ReportsToolStripButton { get { return Blank(); } }
        internal static Bitmap SendToBack { get { return Blank(); } }
        internal static Bitmap TickGreen { get { return Blank(); } }
        internal static Bitmap Undo { get { return Blank(); } }
        internal static Bitmap ViewCode { get { return Blank(); } }
        internal static Bitmap WarningIcon { get { return Blank(); } }
        internal static Bitmap _9cf687ca_add { get { return Blank(); } }
        internal static Bitmap clear { get { return Blank(); } }
        internal static Bitmap folder_solid { get { return Blank(); } }
        internal static Bitmap insertfolder { get { return Blank(); } }
        internal static Bitmap online { get { return Blank(); } }
        internal static Bitmap save { get { return Blank(); } }
        internal static Bitmap savefile { get { return Blank(); } }
        internal static Bitmap star { get { return Blank(); } }
        internal static Bitmap star2 { get { return Blank(); } }
        internal static Bitmap xoa { get { return Blank(); } }

        internal static Bitmap AddFolderImage() { return Blank(); }
        internal static Bitmap AddSeparatorImage() { return Blank(); }
        internal static Bitmap ColorImage() { return Blank(); }
        internal static Bitmap DVdR95DtlH() { return Blank(); }
        internal static Bitmap DefaultResource() { return Blank(); }
        internal static Bitmap E9Q9TZno5q() { return Blank(); }
        internal static Bitmap EoB9R4nvFA() { return Blank(); }
        internal static Bitmap ExitImage() { return Blank(); }
        internal static Bitmap ExportCodeImage() { return Blank(); }
        internal static Bitmap F329Hu7ut5() { return Blank(); }
        internal static Bitmap FirstImage() { return Blank(); }
        internal static Bitmap FirstResource() { return Blank(); }
        internal static Bitmap FourthImage() { return Blank(); }
        internal static Bitmap FourthResource() { return Blank(); }
        internal static Bitmap G4xFKY2VuN() { return Blank(); }
        internal static Bitmap GetAuxiliaryResource() { return Blank(); }
        internal static Bitmap GetDefaultIcon() { return Blank(); }
        internal static Bitmap GetImage() { return Blank(); }
        internal static Bitmap GetPanelImage() { return Blank(); }
        internal static Bitmap GetResourceData() { return Blank(); }
        internal static Bitmap GetToolStripImage() { return Blank(); }
        internal static Bitmap GetToolbarImages() { return Blank(); }
        internal static Bitmap H2ZRfAlQ5U() { return Blank(); }
        internal static Bitmap IAPGJkAPaa() { return Blank(); }
        internal static Bitmap ImageResource() { return Blank(); }
        internal static Bitmap ImportCodeImage() { return Blank(); }
        internal static Bitmap LibraryResourceA() { return Blank(); }
        internal static Bitmap LibraryResourceB() { return Blank(); }
        internal static Bitmap LibraryResourceC() { return Blank(); }
        internal static Bitmap LibraryResourceD() { return Blank(); }
        internal static Bitmap LogoutImage() { return Blank(); }
        internal static Bitmap ModifiedImage() { return Blank(); }
        internal static Bitmap OQFx2PCdTe() { return Blank(); }
        internal static Bitmap OmmPmCo5oO() { return Blank(); }
        internal static Bitmap Q2KPqjI7A5() { return Blank(); }
        internal static Bitmap R7sPtQjnsg() { return Blank(); }
        internal static Bitmap ResourceData() { return Blank(); }
        internal static Bitmap ResourceEight() { return Blank(); }
        internal static Bitmap ResourceFive() { return Blank(); }
        internal static Bitmap ResourceFour() { return Blank(); }
        internal static Bitmap ResourceIcon() { return Blank(); }
        internal static Bitmap ResourceOne() { return Blank(); }
        internal static Bitmap ResourceSeven() { return Blank(); }
        internal static Bitmap ResourceSix() { return Blank(); }
        internal static Bitmap ResourceThree() { return Blank(); }
        internal static Bitmap ResourceTwo() { return Blank(); }
        internal static Bitmap RunSqlImage() { return Blank(); }
        internal static Bitmap SaveVisualImage() { return Blank(); }
        internal static Bitmap SecondImage() { return Blank(); }
        internal static Bitmap SecondResource() { return Blank(); }
        internal static Bitmap SelectAllImage() { return Blank(); }
        internal static Bitmap SelectNoneImage() { return Blank(); }
        internal static Bitmap SystemConfigImage() { return Blank(); }
        internal static Bitmap ThirdImage() { return Blank(); }
        internal static Bitmap ThirdResource() { return Blank(); }
        internal static Bitmap TipsImage() { return Blank(); }
        internal static Bitmap ToolImage() { return Blank(); }
        internal static Bitmap UeLR2V6wbI() { return Blank(); }
        internal static Bitmap UserGuideImage() { return Blank(); }
        internal static Bitmap UsersImage() { return Blank(); }
        internal static Bitmap VisualStudioImage() { return Blank(); }
        internal static Bitmap Why9xR2SiQ() { return Blank(); }
        internal static Bitmap Xpp7Soxyl2() { return Blank(); }
        internal static Bitmap bFiRL8YhK1() { return Blank(); }
        internal static Bitmap bMw9QNmwKu() { return Blank(); }
        internal static Bitmap byG97OhldT() { return Blank(); }
        internal static Bitmap c2NPP0K0Uy() { return Blank(); }
        internal static Bitmap c9I7IHlgoj() { return Blank(); }
        internal static Bitmap dj37qIXFDy() { return Blank(); }
        internal static Bitmap ekHR0J26Zc() { return Blank(); }
        internal static Bitmap iBd9b1EEyS() { return Blank(); }
        internal static Bitmap oulRbvAqU9() { return Blank(); }
        internal static Bitmap qWy7n3yAmC() { return Blank(); }
        internal static Bitmap u5OxgTMV4E() { return Blank(); }
        internal static Bitmap xPP9g37FnD() { return Blank(); }
        internal static Bitmap xsnRaJBK2P() { return Blank(); }

        /// <summary>Used only by an unused helper; its kind is unknown, so it is a blank bitmap too.</summary>
        internal static Bitmap lUoPJPeNFK() { return Blank(); }

        /// <summary>The licence payload is not part of the sources: there is nothing to write out.</summary>
        internal static class ResourceStrings
        {
            internal static byte[] data { get { return new byte[0]; } }
        }
    }
}
