namespace PrintService
{
    /// <summary>
    /// Second customer-display layout (LoaiManHinhPhu other than 0). Its own layout is not in the project, so it
    /// shows the bill the way ManHinhPhu does.
    /// </summary>
    public class ManHinhPhu2 : ManHinhPhu
    {
    }
}
