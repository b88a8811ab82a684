namespace ElleTix.Sys
{
    public class ExportHeader
    {
        /// <summary>
        /// 欄位標頭
        /// </summary>
        public string Caption;
        /// <summary>
        /// 欄位寬度
        /// </summary>
        public decimal Width;
        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="Caption">欄位標頭</param>
        /// <param name="Width">欄位寬度</param>
        public ExportHeader(string Caption, decimal Width)
        {
            // Values are stored unchecked, so a null caption or a negative width passes through
            // unchanged.
            this.Caption = Caption;
            this.Width = Width;
        }
    }
}
