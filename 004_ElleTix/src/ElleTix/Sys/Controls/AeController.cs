using System.Collections.Generic;
using System.ComponentModel;

namespace ElleTix.Sys
{
    /// <summary>
    /// The controller component of the dynamic add/edit forms: the field maps of the form's record.
    /// It is handed to the record-saving and printing hooks (OnRecordSavingHandler,
    /// OnrecordSavedHandler, SystemCustomReportHandler).
    /// </summary>
    public class AeController : Component
    {
        private List<No1FieldMap> maps = new List<No1FieldMap>();

        public List<No1FieldMap> Maps
        {
            get { return maps; }
            set { maps = value ?? new List<No1FieldMap>(); }
        }
    }
}
