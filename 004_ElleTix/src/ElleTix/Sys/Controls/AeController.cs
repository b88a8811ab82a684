using System.Collections.Generic;
using System.ComponentModel;

namespace ElleTix.Sys
{
    /// <summary>
    /// The controller component of the dynamic add/edit forms: the field mapper of the form's record
    /// (the form designer opens the field mapper dialog on it).
    /// It is handed to the record-saving and printing hooks (OnRecordSavingHandler,
    /// OnrecordSavedHandler, SystemCustomReportHandler).
    /// </summary>
    public class AeController : No1FieldMapper
    {
        /// <summary>The field maps (the form designer's field mapper dialog replaces them).</summary>
        public new List<No1FieldMap> Maps
        {
            get { return base.Maps; }
            set
            {
                base.Maps.Clear();
                if (value != null) base.Maps.AddRange(value);
            }
        }
    }
}
