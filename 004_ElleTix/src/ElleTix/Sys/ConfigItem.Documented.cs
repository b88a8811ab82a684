using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Db;
using System.Drawing.Design;
using SourceGrid;

namespace ElleTix.Sys
{
    /// <summary>
    /// 조인된 컨트롤과 레이블을 포함하는 클래스
    /// 레이블이 없을 수도 있으므로 레이블에는 null 입력 가능
    /// </summary>
    public class ConfigItem
    {
        /// <summary>
        /// Control의 값이 바뀌어 Control.SaveItem필요한지 여부
        /// </summary>
        public bool IsChanged;

        /// <summary>
        /// Control에 맞춰진 행
        /// </summary>
        public DbMapping.SCONFIGRow Row;
        /// <summary>
        /// Config 명들을 로드하여 SCONFIGRow에 맞추어 로드하고 SCONFIGRow를 포함함
        /// INo1Control은 commit()메서드로 직접 저장하고 Config객체의 isChanged플래그를 true로 설정하여 Config.saveAll()메서드에서 저장할 수 있게 함
        /// </summary>
        public INo1Control Control;

        /// <summary>
        /// Control의 이력명을 나타내는 통상 3자 이상을 차지하는 레이블
        /// </summary>
        public No1Label Label;
        /// <summary>
        /// Ties one settings row to its input control and optional caption label. Label and row are
        /// stored as given, so either may be null; a null control is also accepted and simply skips
        /// the back-link.
        /// </summary>
        public ConfigItem(INo1Control Control, No1Label Label, DbMapping.SCONFIGRow row)
        {
            IsChanged = false;
            this.Control = Control;
            Row = row;
            if (Control != null)
            {
                // Back-link lets the control reach its item, so a commit can set IsChanged for a
                // later batched save.
                Control.Item = this;
            }
            this.Label = Label;
        }
    }

}
