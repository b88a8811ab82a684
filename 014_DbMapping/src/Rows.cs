// Written from the project's callers: the shape follows the generated row classes of 011_PrintService.

using System;
using System.Data;
using ElleTix.Db;
using ElleTix.Utils;

namespace DbMapping
{
    /// <summary>
    /// Each property reads and writes one SCOLUMN column by a literal name. Several flag-like
    /// columns here, such as ALLOWDUPLICATE and ALLOWEMPTY, are typed string, so callers compare
    /// them as text rather than as numbers.
    /// </summary>
    public class SCOLUMNRow : BaseRow<SCOLUMNInfo>
    {
        /// <summary>
        /// All three constructors pass the same table name to base. When the table name changes,
        /// all three literals have to change with it, in every class below.
        /// </summary>
        public SCOLUMNRow(DataRow r)
            : base(r, "SCOLUMN")
        {
        }

        public SCOLUMNRow()
            : base("SCOLUMN")
        {
        }

        /// <summary>
        /// The parameter shares the property's name. Inside this constructor, ID means the
        /// parameter, not the property.
        /// </summary>
        public SCOLUMNRow(string ID)
            : base(ID, "SCOLUMN")
        {
        }

        public string ID
        {
            // Every getter in this file reads through ConvertTo, and every setter writes the value
            // straight through the indexer. A value read back may therefore differ in type from
            // the one written, and an empty cell reads as whatever ConvertTo returns for it.
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string STABLEDESCID
        {
            get { return ConvertTo.String(this["STABLEDESCID"]); }
            set { this["STABLEDESCID"] = value; }
        }

        public string CAPTION
        {
            get { return ConvertTo.String(this["CAPTION"]); }
            set { this["CAPTION"] = value; }
        }

        /// <summary>
        /// CONTROLTYPE is text here but an int on SCONFIGRow under the same column name. Values
        /// cannot move between the two without conversion.
        /// </summary>
        public string CONTROLTYPE
        {
            get { return ConvertTo.String(this["CONTROLTYPE"]); }
            set { this["CONTROLTYPE"] = value; }
        }

        public string ALLOWDUPLICATE
        {
            get { return ConvertTo.String(this["ALLOWDUPLICATE"]); }
            set { this["ALLOWDUPLICATE"] = value; }
        }

        public string ALLOWEMPTY
        {
            get { return ConvertTo.String(this["ALLOWEMPTY"]); }
            set { this["ALLOWEMPTY"] = value; }
        }

        /// <summary>
        /// AUTOREPORT is a string here, while STABLEDESCRow maps a column of the same name as an
        /// int.
        /// </summary>
        public string AUTOREPORT
        {
            get { return ConvertTo.String(this["AUTOREPORT"]); }
            set { this["AUTOREPORT"] = value; }
        }

        public string DEFAULTCONFIGID
        {
            get { return ConvertTo.String(this["DEFAULTCONFIGID"]); }
            set { this["DEFAULTCONFIGID"] = value; }
        }

        public string ENABLECONFIGID
        {
            get { return ConvertTo.String(this["ENABLECONFIGID"]); }
            set { this["ENABLECONFIGID"] = value; }
        }

        public string TITLECONFIGID
        {
            get { return ConvertTo.String(this["TITLECONFIGID"]); }
            set { this["TITLECONFIGID"] = value; }
        }

        /// <summary>
        /// FORMAT is a string here, but SREPORTRow and STABLEDESCRow map a FORMAT column as byte[].
        /// </summary>
        public string FORMAT
        {
            get { return ConvertTo.String(this["FORMAT"]); }
            set { this["FORMAT"] = value; }
        }

        public string FORMULA
        {
            get { return ConvertTo.String(this["FORMULA"]); }
            set { this["FORMULA"] = value; }
        }

        /// <summary>
        /// ISSYSTEM and SHOWONLOOKUP are ints read through ConvertTo.Int, so a flag test compares
        /// the number rather than a bool.
        /// </summary>
        public int ISSYSTEM
        {
            get { return ConvertTo.Int(this["ISSYSTEM"]); }
            set { this["ISSYSTEM"] = value; }
        }

        /// <summary>
        /// MAXVALUE and MINVALUE are separate columns. Nothing in this class keeps MINVALUE at or
        /// below MAXVALUE.
        /// </summary>
        public decimal MAXVALUE
        {
            get { return ConvertTo.Decimal(this["MAXVALUE"]); }
            set { this["MAXVALUE"] = value; }
        }

        public decimal MINVALUE
        {
            get { return ConvertTo.Decimal(this["MINVALUE"]); }
            set { this["MINVALUE"] = value; }
        }

        public string REFTABLEID
        {
            get { return ConvertTo.String(this["REFTABLEID"]); }
            set { this["REFTABLEID"] = value; }
        }

        public string SFUNCTIONID
        {
            get { return ConvertTo.String(this["SFUNCTIONID"]); }
            set { this["SFUNCTIONID"] = value; }
        }

        public int SHOWONLOOKUP
        {
            get { return ConvertTo.Int(this["SHOWONLOOKUP"]); }
            set { this["SHOWONLOOKUP"] = value; }
        }

        public string TAG
        {
            get { return ConvertTo.String(this["TAG"]); }
            set { this["TAG"] = value; }
        }

        public string TOOLTIP
        {
            get { return ConvertTo.String(this["TOOLTIP"]); }
            set { this["TOOLTIP"] = value; }
        }
    }

    /// <summary>
    /// SCONFIG has one value column per type (TEXTVALUE, DATETIMEVALUE, INTVALUE, DECIMALVALUE,
    /// BLOBVALUE) next to a DATATYPE int. This class reads whichever column is asked for and does
    /// not pick one by DATATYPE.
    /// </summary>
    public class SCONFIGRow : BaseRow<SCONFIGInfo>
    {
        public SCONFIGRow(DataRow r)
            : base(r, "SCONFIG")
        {
        }

        public SCONFIGRow()
            : base("SCONFIG")
        {
        }

        public SCONFIGRow(string ID)
            : base(ID, "SCONFIG")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string TEXTVALUE
        {
            get { return ConvertTo.String(this["TEXTVALUE"]); }
            set { this["TEXTVALUE"] = value; }
        }

        /// <summary>
        /// Every DateTime column in this file goes through ConvertTo.Date, so all of them share the
        /// same handling of empty cells.
        /// </summary>
        public DateTime DATETIMEVALUE
        {
            get { return ConvertTo.Date(this["DATETIMEVALUE"]); }
            set { this["DATETIMEVALUE"] = value; }
        }

        public int INTVALUE
        {
            get { return ConvertTo.Int(this["INTVALUE"]); }
            set { this["INTVALUE"] = value; }
        }

        public decimal DECIMALVALUE
        {
            get { return ConvertTo.Decimal(this["DECIMALVALUE"]); }
            set { this["DECIMALVALUE"] = value; }
        }

        public int DATATYPE
        {
            get { return ConvertTo.Int(this["DATATYPE"]); }
            set { this["DATATYPE"] = value; }
        }

        /// <summary>
        /// Every byte[] column in this file reads through ConvertTo.Array and writes the array
        /// through the indexer as passed in.
        /// </summary>
        public byte[] BLOBVALUE
        {
            get { return ConvertTo.Array(this["BLOBVALUE"]); }
            set { this["BLOBVALUE"] = value; }
        }

        public string CAPTION
        {
            get { return ConvertTo.String(this["CAPTION"]); }
            set { this["CAPTION"] = value; }
        }

        /// <summary>
        /// CONTROLTYPE is an int here, unlike the string column of the same name on SCOLUMNRow.
        /// </summary>
        public int CONTROLTYPE
        {
            get { return ConvertTo.Int(this["CONTROLTYPE"]); }
            set { this["CONTROLTYPE"] = value; }
        }

        public string REFTABLEID
        {
            get { return ConvertTo.String(this["REFTABLEID"]); }
            set { this["REFTABLEID"] = value; }
        }

        public string OTHERCONFIG
        {
            get { return ConvertTo.String(this["OTHERCONFIG"]); }
            set { this["OTHERCONFIG"] = value; }
        }

        public string SCONFIGGROUPID
        {
            get { return ConvertTo.String(this["SCONFIGGROUPID"]); }
            set { this["SCONFIGGROUPID"] = value; }
        }

        public int TAB
        {
            get { return ConvertTo.Int(this["TAB"]); }
            set { this["TAB"] = value; }
        }

        public int SOCOT
        {
            get { return ConvertTo.Int(this["SOCOT"]); }
            set { this["SOCOT"] = value; }
        }

        public string HEADER
        {
            get { return ConvertTo.String(this["HEADER"]); }
            set { this["HEADER"] = value; }
        }

        public string FOOTER
        {
            get { return ConvertTo.String(this["FOOTER"]); }
            set { this["FOOTER"] = value; }
        }
    }

    /// <summary>
    /// SCONFIGGROUP maps ID, NAME, NOTE and the int MAUHOADON. Its name matches the SCONFIGGROUPID
    /// text column on SCONFIGRow.
    /// </summary>
    public class SCONFIGGROUPRow : BaseRow<SCONFIGGROUPInfo>
    {
        public SCONFIGGROUPRow(DataRow r)
            : base(r, "SCONFIGGROUP")
        {
        }

        public SCONFIGGROUPRow()
            : base("SCONFIGGROUP")
        {
        }

        public SCONFIGGROUPRow(string ID)
            : base(ID, "SCONFIGGROUP")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        public int MAUHOADON
        {
            get { return ConvertTo.Int(this["MAUHOADON"]); }
            set { this["MAUHOADON"] = value; }
        }
    }

    /// <summary>
    /// SFORM keeps most of its content in byte[] columns, from CODE through IMAGE32. Only the
    /// identifying and link columns are text or int.
    /// </summary>
    public class SFORMRow : BaseRow<SFORMInfo>
    {
        public SFORMRow(DataRow r)
            : base(r, "SFORM")
        {
        }

        public SFORMRow()
            : base("SFORM")
        {
        }

        public SFORMRow(string ID)
            : base(ID, "SFORM")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        public string STABLEDESCID
        {
            get { return ConvertTo.String(this["STABLEDESCID"]); }
            set { this["STABLEDESCID"] = value; }
        }

        public string CLASSNAME
        {
            get { return ConvertTo.String(this["CLASSNAME"]); }
            set { this["CLASSNAME"] = value; }
        }

        /// <summary>
        /// LOAI and FORMTYPE are independent ints, and neither is checked against a range here.
        /// </summary>
        public int LOAI
        {
            get { return ConvertTo.Int(this["LOAI"]); }
            set { this["LOAI"] = value; }
        }

        public int FORMTYPE
        {
            get { return ConvertTo.Int(this["FORMTYPE"]); }
            set { this["FORMTYPE"] = value; }
        }

        public byte[] CODE
        {
            get { return ConvertTo.Array(this["CODE"]); }
            set { this["CODE"] = value; }
        }

        public byte[] DESIGNCODE
        {
            get { return ConvertTo.Array(this["DESIGNCODE"]); }
            set { this["DESIGNCODE"] = value; }
        }

        public byte[] TSCODE
        {
            get { return ConvertTo.Array(this["TSCODE"]); }
            set { this["TSCODE"] = value; }
        }

        public byte[] CLIENTCODE
        {
            get { return ConvertTo.Array(this["CLIENTCODE"]); }
            set { this["CLIENTCODE"] = value; }
        }

        public byte[] SERVERCODE
        {
            get { return ConvertTo.Array(this["SERVERCODE"]); }
            set { this["SERVERCODE"] = value; }
        }

        public byte[] AELAYOUT
        {
            get { return ConvertTo.Array(this["AELAYOUT"]); }
            set { this["AELAYOUT"] = value; }
        }

        public byte[] TSLAYOUT
        {
            get { return ConvertTo.Array(this["TSLAYOUT"]); }
            set { this["TSLAYOUT"] = value; }
        }

        public byte[] FILTERCONFIG
        {
            get { return ConvertTo.Array(this["FILTERCONFIG"]); }
            set { this["FILTERCONFIG"] = value; }
        }

        public byte[] REFCONFIG
        {
            get { return ConvertTo.Array(this["REFCONFIG"]); }
            set { this["REFCONFIG"] = value; }
        }

        public byte[] TABLEDESC
        {
            get { return ConvertTo.Array(this["TABLEDESC"]); }
            set { this["TABLEDESC"] = value; }
        }

        public byte[] IMAGE32
        {
            get { return ConvertTo.Array(this["IMAGE32"]); }
            set { this["IMAGE32"] = value; }
        }

        /// <summary>
        /// NOTEMPLATE is a string, so any yes/no reading of it is a text comparison.
        /// </summary>
        public string LASTTEMPLATEID
        {
            get { return ConvertTo.String(this["LASTTEMPLATEID"]); }
            set { this["LASTTEMPLATEID"] = value; }
        }

        public string SFUNCTIONID
        {
            get { return ConvertTo.String(this["SFUNCTIONID"]); }
            set { this["SFUNCTIONID"] = value; }
        }

        public string NOTEMPLATE
        {
            get { return ConvertTo.String(this["NOTEMPLATE"]); }
            set { this["NOTEMPLATE"] = value; }
        }
    }

    /// <summary>
    /// SFUNCTION maps ID, NAME and GROUPNAME, all text. Several rows below carry an SFUNCTIONID
    /// column whose name matches it.
    /// </summary>
    public class SFUNCTIONRow : BaseRow<SFUNCTIONInfo>
    {
        public SFUNCTIONRow(DataRow r)
            : base(r, "SFUNCTION")
        {
        }

        public SFUNCTIONRow()
            : base("SFUNCTION")
        {
        }

        public SFUNCTIONRow(string ID)
            : base(ID, "SFUNCTION")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string GROUPNAME
        {
            get { return ConvertTo.String(this["GROUPNAME"]); }
            set { this["GROUPNAME"] = value; }
        }
    }

    /// <summary>
    /// SGROUPROLE pairs an SGROUPUSERID with an SFUNCTIONID and an int MODE. SREPORTROLERow has the
    /// same shape, with SREPORTID in place of SFUNCTIONID.
    /// </summary>
    public class SGROUPROLERow : BaseRow<SGROUPROLEInfo>
    {
        public SGROUPROLERow(DataRow r)
            : base(r, "SGROUPROLE")
        {
        }

        public SGROUPROLERow()
            : base("SGROUPROLE")
        {
        }

        public SGROUPROLERow(string ID)
            : base(ID, "SGROUPROLE")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string SGROUPUSERID
        {
            get { return ConvertTo.String(this["SGROUPUSERID"]); }
            set { this["SGROUPUSERID"] = value; }
        }

        public string SFUNCTIONID
        {
            get { return ConvertTo.String(this["SFUNCTIONID"]); }
            set { this["SFUNCTIONID"] = value; }
        }

        /// <summary>
        /// MODE is a plain int, and this class puts no limit on its range.
        /// </summary>
        public int MODE
        {
            get { return ConvertTo.Int(this["MODE"]); }
            set { this["MODE"] = value; }
        }
    }

    /// <summary>
    /// SIMAGE maps a NAME and an IMAGE byte array. SREPORTTEMPLATERow and SREPORTRow carry SIMAGEID
    /// columns that match its name.
    /// </summary>
    public class SIMAGERow : BaseRow<SIMAGEInfo>
    {
        public SIMAGERow(DataRow r)
            : base(r, "SIMAGE")
        {
        }

        public SIMAGERow()
            : base("SIMAGE")
        {
        }

        public SIMAGERow(string ID)
            : base(ID, "SIMAGE")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public byte[] IMAGE
        {
            get { return ConvertTo.Array(this["IMAGE"]); }
            set { this["IMAGE"] = value; }
        }
    }

    /// <summary>
    /// PARENTID and PARENTDIR are plain text columns. Nothing in this class checks that the named
    /// parent row exists.
    /// </summary>
    public class SMENURow : BaseRow<SMENUInfo>
    {
        public SMENURow(DataRow r)
            : base(r, "SMENU")
        {
        }

        public SMENURow()
            : base("SMENU")
        {
        }

        public SMENURow(string ID)
            : base(ID, "SMENU")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        /// <summary>
        /// SORTORDER is a string, so any ordering on it is by characters. For example, "10" comes
        /// before "9" unless the values are padded to the same width.
        /// </summary>
        public string SORTORDER
        {
            get { return ConvertTo.String(this["SORTORDER"]); }
            set { this["SORTORDER"] = value; }
        }

        public string PARENTID
        {
            get { return ConvertTo.String(this["PARENTID"]); }
            set { this["PARENTID"] = value; }
        }

        public string PARENTDIR
        {
            get { return ConvertTo.String(this["PARENTDIR"]); }
            set { this["PARENTDIR"] = value; }
        }

        public int ITEMTYPE
        {
            get { return ConvertTo.Int(this["ITEMTYPE"]); }
            set { this["ITEMTYPE"] = value; }
        }

        /// <summary>
        /// AUTOID is a long read through ConvertTo.Long. Copying it into an int fails for values
        /// above 2,147,483,647.
        /// </summary>
        public long AUTOID
        {
            get { return ConvertTo.Long(this["AUTOID"]); }
            set { this["AUTOID"] = value; }
        }

        public byte[] IMAGE
        {
            get { return ConvertTo.Array(this["IMAGE"]); }
            set { this["IMAGE"] = value; }
        }

        public int LOAI
        {
            get { return ConvertTo.Int(this["LOAI"]); }
            set { this["LOAI"] = value; }
        }

        public int LOCTHEOLOAI
        {
            get { return ConvertTo.Int(this["LOCTHEOLOAI"]); }
            set { this["LOCTHEOLOAI"] = value; }
        }

        public string MENUCODE
        {
            get { return ConvertTo.String(this["MENUCODE"]); }
            set { this["MENUCODE"] = value; }
        }

        public int OPERATION
        {
            get { return ConvertTo.Int(this["OPERATION"]); }
            set { this["OPERATION"] = value; }
        }

        public string SFORMID
        {
            get { return ConvertTo.String(this["SFORMID"]); }
            set { this["SFORMID"] = value; }
        }

        public string SFUNCTIONID
        {
            get { return ConvertTo.String(this["SFUNCTIONID"]); }
            set { this["SFUNCTIONID"] = value; }
        }

        /// <summary>
        /// SHORTCUT is an int column, not a Keys value, so any mapping to a key happens in the
        /// caller.
        /// </summary>
        public int SHORTCUT
        {
            get { return ConvertTo.Int(this["SHORTCUT"]); }
            set { this["SHORTCUT"] = value; }
        }

        public string SREPORTID
        {
            get { return ConvertTo.String(this["SREPORTID"]); }
            set { this["SREPORTID"] = value; }
        }

        public string STABLEDESCID
        {
            get { return ConvertTo.String(this["STABLEDESCID"]); }
            set { this["STABLEDESCID"] = value; }
        }

        public int TOOLBAR
        {
            get { return ConvertTo.Int(this["TOOLBAR"]); }
            set { this["TOOLBAR"] = value; }
        }

        public int TOOLBARINDEX
        {
            get { return ConvertTo.Int(this["TOOLBARINDEX"]); }
            set { this["TOOLBARINDEX"] = value; }
        }

        /// <summary>
        /// The getter and setter key on the literal "TOOLBARTITLTE". That literal has to match the
        /// column's spelling, even if the property is renamed.
        /// </summary>
        public string TOOLBARTITLTE
        {
            get { return ConvertTo.String(this["TOOLBARTITLTE"]); }
            set { this["TOOLBARTITLTE"] = value; }
        }

        public int VIEWONMOBI
        {
            get { return ConvertTo.Int(this["VIEWONMOBI"]); }
            set { this["VIEWONMOBI"] = value; }
        }

        public int VIEWONTS
        {
            get { return ConvertTo.Int(this["VIEWONTS"]); }
            set { this["VIEWONTS"] = value; }
        }

        public string VISIBLECONFIGID
        {
            get { return ConvertTo.String(this["VISIBLECONFIGID"]); }
            set { this["VISIBLECONFIGID"] = value; }
        }
    }

    /// <summary>
    /// SREPORTTEMPLATE carries two template links, STEMPLATEID and STEMPLATELANDSCAPEID, alongside
    /// its own TEMPLATE and CONFIG byte arrays.
    /// </summary>
    public class SREPORTTEMPLATERow : BaseRow<SREPORTTEMPLATEInfo>
    {
        public SREPORTTEMPLATERow(DataRow r)
            : base(r, "SREPORTTEMPLATE")
        {
        }

        public SREPORTTEMPLATERow()
            : base("SREPORTTEMPLATE")
        {
        }

        public SREPORTTEMPLATERow(string ID)
            : base(ID, "SREPORTTEMPLATE")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        public int ITEMTYPE
        {
            get { return ConvertTo.Int(this["ITEMTYPE"]); }
            set { this["ITEMTYPE"] = value; }
        }

        /// <summary>
        /// AUTOID is a long here as well, the same as on SMENURow and SREPORTRow.
        /// </summary>
        public long AUTOID
        {
            get { return ConvertTo.Long(this["AUTOID"]); }
            set { this["AUTOID"] = value; }
        }

        public string SIMAGEID
        {
            get { return ConvertTo.String(this["SIMAGEID"]); }
            set { this["SIMAGEID"] = value; }
        }

        public string SREPORTID
        {
            get { return ConvertTo.String(this["SREPORTID"]); }
            set { this["SREPORTID"] = value; }
        }

        public string STEMPLATEID
        {
            get { return ConvertTo.String(this["STEMPLATEID"]); }
            set { this["STEMPLATEID"] = value; }
        }

        public string STEMPLATELANDSCAPEID
        {
            get { return ConvertTo.String(this["STEMPLATELANDSCAPEID"]); }
            set { this["STEMPLATELANDSCAPEID"] = value; }
        }

        public byte[] TEMPLATE
        {
            get { return ConvertTo.Array(this["TEMPLATE"]); }
            set { this["TEMPLATE"] = value; }
        }

        public byte[] CONFIG
        {
            get { return ConvertTo.Array(this["CONFIG"]); }
            set { this["CONFIG"] = value; }
        }

        /// <summary>
        /// AUTOGENREPORT and COLAUTOWIDTH are ints. ConvertTo.Int decides what an empty cell reads
        /// as.
        /// </summary>
        public int AUTOGENREPORT
        {
            get { return ConvertTo.Int(this["AUTOGENREPORT"]); }
            set { this["AUTOGENREPORT"] = value; }
        }

        public int COLAUTOWIDTH
        {
            get { return ConvertTo.Int(this["COLAUTOWIDTH"]); }
            set { this["COLAUTOWIDTH"] = value; }
        }
    }

    /// <summary>
    /// SQUICKNOTE maps only an ID and a NOTEDATA byte array.
    /// </summary>
    public class SQUICKNOTERow : BaseRow<SQUICKNOTEInfo>
    {
        public SQUICKNOTERow(DataRow r)
            : base(r, "SQUICKNOTE")
        {
        }

        public SQUICKNOTERow()
            : base("SQUICKNOTE")
        {
        }

        public SQUICKNOTERow(string ID)
            : base(ID, "SQUICKNOTE")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public byte[] NOTEDATA
        {
            get { return ConvertTo.Array(this["NOTEDATA"]); }
            set { this["NOTEDATA"] = value; }
        }
    }

    /// <summary>
    /// SREPORT shares SORTORDER, PARENTID, PARENTDIR, ITEMTYPE and AUTOID with SMENURow, with the
    /// same types. The character ordering of SORTORDER applies here too.
    /// </summary>
    public class SREPORTRow : BaseRow<SREPORTInfo>
    {
        public SREPORTRow(DataRow r)
            : base(r, "SREPORT")
        {
        }

        public SREPORTRow()
            : base("SREPORT")
        {
        }

        public SREPORTRow(string ID)
            : base(ID, "SREPORT")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string SORTORDER
        {
            get { return ConvertTo.String(this["SORTORDER"]); }
            set { this["SORTORDER"] = value; }
        }

        public string PARENTID
        {
            get { return ConvertTo.String(this["PARENTID"]); }
            set { this["PARENTID"] = value; }
        }

        public string PARENTDIR
        {
            get { return ConvertTo.String(this["PARENTDIR"]); }
            set { this["PARENTDIR"] = value; }
        }

        public int ITEMTYPE
        {
            get { return ConvertTo.Int(this["ITEMTYPE"]); }
            set { this["ITEMTYPE"] = value; }
        }

        public long AUTOID
        {
            get { return ConvertTo.Long(this["AUTOID"]); }
            set { this["AUTOID"] = value; }
        }

        public string SIMAGEID
        {
            get { return ConvertTo.String(this["SIMAGEID"]); }
            set { this["SIMAGEID"] = value; }
        }

        public string LASTTEMPLATEID
        {
            get { return ConvertTo.String(this["LASTTEMPLATEID"]); }
            set { this["LASTTEMPLATEID"] = value; }
        }

        public string CLASSNAME
        {
            get { return ConvertTo.String(this["CLASSNAME"]); }
            set { this["CLASSNAME"] = value; }
        }

        public int VERTICALLAYOUT
        {
            get { return ConvertTo.Int(this["VERTICALLAYOUT"]); }
            set { this["VERTICALLAYOUT"] = value; }
        }

        /// <summary>
        /// HASDETAIL and HASDETAIL2 are separate ints. DETAILVIEW and DETAIL2VIEW below are the
        /// byte arrays with matching names.
        /// </summary>
        public int HASDETAIL
        {
            get { return ConvertTo.Int(this["HASDETAIL"]); }
            set { this["HASDETAIL"] = value; }
        }

        public int FILTERONTOP
        {
            get { return ConvertTo.Int(this["FILTERONTOP"]); }
            set { this["FILTERONTOP"] = value; }
        }

        public int HASDETAIL2
        {
            get { return ConvertTo.Int(this["HASDETAIL2"]); }
            set { this["HASDETAIL2"] = value; }
        }

        public int VIEWINREPORTMG
        {
            get { return ConvertTo.Int(this["VIEWINREPORTMG"]); }
            set { this["VIEWINREPORTMG"] = value; }
        }

        public int SQLMODE
        {
            get { return ConvertTo.Int(this["SQLMODE"]); }
            set { this["SQLMODE"] = value; }
        }

        public int REMINDER
        {
            get { return ConvertTo.Int(this["REMINDER"]); }
            set { this["REMINDER"] = value; }
        }

        public int RAWMODE
        {
            get { return ConvertTo.Int(this["RAWMODE"]); }
            set { this["RAWMODE"] = value; }
        }

        public byte[] IMAGE32
        {
            get { return ConvertTo.Array(this["IMAGE32"]); }
            set { this["IMAGE32"] = value; }
        }

        public byte[] PARAMS
        {
            get { return ConvertTo.Array(this["PARAMS"]); }
            set { this["PARAMS"] = value; }
        }

        public byte[] MASTERVIEW
        {
            get { return ConvertTo.Array(this["MASTERVIEW"]); }
            set { this["MASTERVIEW"] = value; }
        }

        public byte[] DETAILVIEW
        {
            get { return ConvertTo.Array(this["DETAILVIEW"]); }
            set { this["DETAILVIEW"] = value; }
        }

        public byte[] DETAIL2VIEW
        {
            get { return ConvertTo.Array(this["DETAIL2VIEW"]); }
            set { this["DETAIL2VIEW"] = value; }
        }

        public byte[] FILTERCONFIG
        {
            get { return ConvertTo.Array(this["FILTERCONFIG"]); }
            set { this["FILTERCONFIG"] = value; }
        }

        /// <summary>
        /// FORMAT is byte[] here, not text as on SCOLUMNRow.
        /// </summary>
        public byte[] FORMAT
        {
            get { return ConvertTo.Array(this["FORMAT"]); }
            set { this["FORMAT"] = value; }
        }

        public byte[] COLCONFIG
        {
            get { return ConvertTo.Array(this["COLCONFIG"]); }
            set { this["COLCONFIG"] = value; }
        }

        public byte[] CODE
        {
            get { return ConvertTo.Array(this["CODE"]); }
            set { this["CODE"] = value; }
        }

        /// <summary>
        /// SQL is stored as a byte array, so callers turn it into text themselves. This class fixes
        /// no encoding for it.
        /// </summary>
        public byte[] SQL
        {
            get { return ConvertTo.Array(this["SQL"]); }
            set { this["SQL"] = value; }
        }
    }

    /// <summary>
    /// SANALYSIS maps NOTE, a CONFIG byte array and the text column COTTONG.
    /// </summary>
    public class SANALYSISRow : BaseRow<SANALYSISInfo>
    {
        public SANALYSISRow(DataRow r)
            : base(r, "SANALYSIS")
        {
        }

        public SANALYSISRow()
            : base("SANALYSIS")
        {
        }

        public SANALYSISRow(string ID)
            : base(ID, "SANALYSIS")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        public byte[] CONFIG
        {
            get { return ConvertTo.Array(this["CONFIG"]); }
            set { this["CONFIG"] = value; }
        }

        /// <summary>
        /// The column here is COTTONG, while STABLEDESCRow maps a differently spelled COTTANG. Each
        /// literal must stay as spelled.
        /// </summary>
        public string COTTONG
        {
            get { return ConvertTo.String(this["COTTONG"]); }
            set { this["COTTONG"] = value; }
        }
    }

    /// <summary>
    /// SREPORTROLE has the same shape as SGROUPROLERow, with SREPORTID in place of SFUNCTIONID and
    /// MODE as an int.
    /// </summary>
    public class SREPORTROLERow : BaseRow<SREPORTROLEInfo>
    {
        public SREPORTROLERow(DataRow r)
            : base(r, "SREPORTROLE")
        {
        }

        public SREPORTROLERow()
            : base("SREPORTROLE")
        {
        }

        public SREPORTROLERow(string ID)
            : base(ID, "SREPORTROLE")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string SGROUPUSERID
        {
            get { return ConvertTo.String(this["SGROUPUSERID"]); }
            set { this["SGROUPUSERID"] = value; }
        }

        public string SREPORTID
        {
            get { return ConvertTo.String(this["SREPORTID"]); }
            set { this["SREPORTID"] = value; }
        }

        public int MODE
        {
            get { return ConvertTo.Int(this["MODE"]); }
            set { this["MODE"] = value; }
        }
    }

    /// <summary>
    /// STABLEDESC repeats SFORMRow's byte[] columns from CODE through REFCONFIG. It adds IMAGE,
    /// FORMAT, INVOICEPARAM, INVOICEDETAILPARAM and several int settings.
    /// </summary>
    public class STABLEDESCRow : BaseRow<STABLEDESCInfo>
    {
        public STABLEDESCRow(DataRow r)
            : base(r, "STABLEDESC")
        {
        }

        public STABLEDESCRow()
            : base("STABLEDESC")
        {
        }

        public STABLEDESCRow(string ID)
            : base(ID, "STABLEDESC")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        public string DESCRIPTION
        {
            get { return ConvertTo.String(this["DESCRIPTION"]); }
            set { this["DESCRIPTION"] = value; }
        }

        public int TABLETYPE
        {
            get { return ConvertTo.Int(this["TABLETYPE"]); }
            set { this["TABLETYPE"] = value; }
        }

        /// <summary>
        /// MASTERTABLEID is free text. Nothing here checks it against an existing row.
        /// </summary>
        public string MASTERTABLEID
        {
            get { return ConvertTo.String(this["MASTERTABLEID"]); }
            set { this["MASTERTABLEID"] = value; }
        }

        public int SORTBY
        {
            get { return ConvertTo.Int(this["SORTBY"]); }
            set { this["SORTBY"] = value; }
        }

        public byte[] CODE
        {
            get { return ConvertTo.Array(this["CODE"]); }
            set { this["CODE"] = value; }
        }

        public byte[] DESIGNCODE
        {
            get { return ConvertTo.Array(this["DESIGNCODE"]); }
            set { this["DESIGNCODE"] = value; }
        }

        public byte[] TSCODE
        {
            get { return ConvertTo.Array(this["TSCODE"]); }
            set { this["TSCODE"] = value; }
        }

        public byte[] CLIENTCODE
        {
            get { return ConvertTo.Array(this["CLIENTCODE"]); }
            set { this["CLIENTCODE"] = value; }
        }

        public byte[] SERVERCODE
        {
            get { return ConvertTo.Array(this["SERVERCODE"]); }
            set { this["SERVERCODE"] = value; }
        }

        public byte[] AELAYOUT
        {
            get { return ConvertTo.Array(this["AELAYOUT"]); }
            set { this["AELAYOUT"] = value; }
        }

        public byte[] TSLAYOUT
        {
            get { return ConvertTo.Array(this["TSLAYOUT"]); }
            set { this["TSLAYOUT"] = value; }
        }

        public byte[] FILTERCONFIG
        {
            get { return ConvertTo.Array(this["FILTERCONFIG"]); }
            set { this["FILTERCONFIG"] = value; }
        }

        public byte[] REFCONFIG
        {
            get { return ConvertTo.Array(this["REFCONFIG"]); }
            set { this["REFCONFIG"] = value; }
        }

        public byte[] IMAGE
        {
            get { return ConvertTo.Array(this["IMAGE"]); }
            set { this["IMAGE"] = value; }
        }

        public byte[] IMAGE32
        {
            get { return ConvertTo.Array(this["IMAGE32"]); }
            set { this["IMAGE32"] = value; }
        }

        /// <summary>
        /// AUTOREPORT is an int here, but a string on SCOLUMNRow.
        /// </summary>
        public int AUTOREPORT
        {
            get { return ConvertTo.Int(this["AUTOREPORT"]); }
            set { this["AUTOREPORT"] = value; }
        }

        public int BARCODEPRINT
        {
            get { return ConvertTo.Int(this["BARCODEPRINT"]); }
            set { this["BARCODEPRINT"] = value; }
        }

        public string CATEGORYCOL
        {
            get { return ConvertTo.String(this["CATEGORYCOL"]); }
            set { this["CATEGORYCOL"] = value; }
        }

        public string COTTANG
        {
            get { return ConvertTo.String(this["COTTANG"]); }
            set { this["COTTANG"] = value; }
        }

        public string DEFAULTID
        {
            get { return ConvertTo.String(this["DEFAULTID"]); }
            set { this["DEFAULTID"] = value; }
        }

        /// <summary>
        /// FORMAT is byte[] here, as on SREPORTRow.
        /// </summary>
        public byte[] FORMAT
        {
            get { return ConvertTo.Array(this["FORMAT"]); }
            set { this["FORMAT"] = value; }
        }

        public int GENNO
        {
            get { return ConvertTo.Int(this["GENNO"]); }
            set { this["GENNO"] = value; }
        }

        public byte[] INVOICEPARAM
        {
            get { return ConvertTo.Array(this["INVOICEPARAM"]); }
            set { this["INVOICEPARAM"] = value; }
        }

        public byte[] INVOICEDETAILPARAM
        {
            get { return ConvertTo.Array(this["INVOICEDETAILPARAM"]); }
            set { this["INVOICEDETAILPARAM"] = value; }
        }

        public int INVOICEPRINT
        {
            get { return ConvertTo.Int(this["INVOICEPRINT"]); }
            set { this["INVOICEPRINT"] = value; }
        }

        public int ITEMTYPE
        {
            get { return ConvertTo.Int(this["ITEMTYPE"]); }
            set { this["ITEMTYPE"] = value; }
        }

        public string LASTTEMPLATEID
        {
            get { return ConvertTo.String(this["LASTTEMPLATEID"]); }
            set { this["LASTTEMPLATEID"] = value; }
        }

        public int MUSTSELECTCATEGORY
        {
            get { return ConvertTo.Int(this["MUSTSELECTCATEGORY"]); }
            set { this["MUSTSELECTCATEGORY"] = value; }
        }

        public string NOTEMPLATE
        {
            get { return ConvertTo.String(this["NOTEMPLATE"]); }
            set { this["NOTEMPLATE"] = value; }
        }

        public int READONLY
        {
            get { return ConvertTo.Int(this["READONLY"]); }
            set { this["READONLY"] = value; }
        }

        public string SFUNCTIONID
        {
            get { return ConvertTo.String(this["SFUNCTIONID"]); }
            set { this["SFUNCTIONID"] = value; }
        }

        public int USEDEFAULTAEFORM
        {
            get { return ConvertTo.Int(this["USEDEFAULTAEFORM"]); }
            set { this["USEDEFAULTAEFORM"] = value; }
        }
    }

    /// <summary>
    /// STEMPLATE exposes NAME, TEMPLATE and STYLE. This class has no ID accessor, so the key only
    /// arrives through the third constructor.
    /// </summary>
    public class STEMPLATERow : BaseRow<STEMPLATEInfo>
    {
        public STEMPLATERow(DataRow r)
            : base(r, "STEMPLATE")
        {
        }

        public STEMPLATERow()
            : base("STEMPLATE")
        {
        }

        public STEMPLATERow(string ID)
            : base(ID, "STEMPLATE")
        {
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public byte[] TEMPLATE
        {
            get { return ConvertTo.Array(this["TEMPLATE"]); }
            set { this["TEMPLATE"] = value; }
        }

        public byte[] STYLE
        {
            get { return ConvertTo.Array(this["STYLE"]); }
            set { this["STYLE"] = value; }
        }
    }

    /// <summary>
    /// SUSER has no ID accessor either. STATUS, ISADMIN, INPUTMODE and VIETINPUT are ints, so flag
    /// checks compare numbers.
    /// </summary>
    public class SUSERRow : BaseRow<SUSERInfo>
    {
        public SUSERRow(DataRow r)
            : base(r, "SUSER")
        {
        }

        public SUSERRow()
            : base("SUSER")
        {
        }

        public SUSERRow(string ID)
            : base(ID, "SUSER")
        {
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public int STATUS
        {
            get { return ConvertTo.Int(this["STATUS"]); }
            set { this["STATUS"] = value; }
        }

        public string USERNAME
        {
            get { return ConvertTo.String(this["USERNAME"]); }
            set { this["USERNAME"] = value; }
        }

        public string PASSWORD
        {
            get { return ConvertTo.String(this["PASSWORD"]); }
            set { this["PASSWORD"] = value; }
        }

        public int ISADMIN
        {
            get { return ConvertTo.Int(this["ISADMIN"]); }
            set { this["ISADMIN"] = value; }
        }

        public int INPUTMODE
        {
            get { return ConvertTo.Int(this["INPUTMODE"]); }
            set { this["INPUTMODE"] = value; }
        }

        public int VIETINPUT
        {
            get { return ConvertTo.Int(this["VIETINPUT"]); }
            set { this["VIETINPUT"] = value; }
        }
    }

    /// <summary>
    /// SFILTER maps only SQL, stored as a byte array like SREPORTRow.SQL.
    /// </summary>
    public class SFILTERRow : BaseRow<SFILTERInfo>
    {
        public SFILTERRow(DataRow r)
            : base(r, "SFILTER")
        {
        }

        public SFILTERRow()
            : base("SFILTER")
        {
        }

        public SFILTERRow(string ID)
            : base(ID, "SFILTER")
        {
        }

        public byte[] SQL
        {
            get { return ConvertTo.Array(this["SQL"]); }
            set { this["SQL"] = value; }
        }
    }

    /// <summary>
    /// CNHANVIEN maps only NAME. TDONHANGRow has a CNHANVIENID column that matches this table's
    /// name.
    /// </summary>
    public class CNHANVIENRow : BaseRow<CNHANVIENInfo>
    {
        public CNHANVIENRow(DataRow r)
            : base(r, "CNHANVIEN")
        {
        }

        public CNHANVIENRow()
            : base("CNHANVIEN")
        {
        }

        public CNHANVIENRow(string ID)
            : base(ID, "CNHANVIEN")
        {
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }
    }

    /// <summary>
    /// DBAN maps NAME and DKHUVUCID. The second is text whose name matches the DKHUVUC table mapped
    /// below.
    /// </summary>
    public class DBANRow : BaseRow<DBANInfo>
    {
        public DBANRow(DataRow r)
            : base(r, "DBAN")
        {
        }

        public DBANRow()
            : base("DBAN")
        {
        }

        public DBANRow(string ID)
            : base(ID, "DBAN")
        {
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string DKHUVUCID
        {
            get { return ConvertTo.String(this["DKHUVUCID"]); }
            set { this["DKHUVUCID"] = value; }
        }
    }

    public class DKHACHHANGRow : BaseRow<DKHACHHANGInfo>
    {
        public DKHACHHANGRow(DataRow r)
            : base(r, "DKHACHHANG")
        {
        }

        public DKHACHHANGRow()
            : base("DKHACHHANG")
        {
        }

        public DKHACHHANGRow(string ID)
            : base(ID, "DKHACHHANG")
        {
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }
    }

    /// <summary>
    /// DKHUVUC maps DMAUBAOCAOID, whose name matches DMAUBAOCAORow, and MAYIN, both as text.
    /// </summary>
    public class DKHUVUCRow : BaseRow<DKHUVUCInfo>
    {
        public DKHUVUCRow(DataRow r)
            : base(r, "DKHUVUC")
        {
        }

        public DKHUVUCRow()
            : base("DKHUVUC")
        {
        }

        public DKHUVUCRow(string ID)
            : base(ID, "DKHUVUC")
        {
        }

        public string DMAUBAOCAOID
        {
            get { return ConvertTo.String(this["DMAUBAOCAOID"]); }
            set { this["DMAUBAOCAOID"] = value; }
        }

        public string MAYIN
        {
            get { return ConvertTo.String(this["MAYIN"]); }
            set { this["MAYIN"] = value; }
        }
    }

    public class DMAUBAOCAORow : BaseRow<DMAUBAOCAOInfo>
    {
        public DMAUBAOCAORow(DataRow r)
            : base(r, "DMAUBAOCAO")
        {
        }

        public DMAUBAOCAORow()
            : base("DMAUBAOCAO")
        {
        }

        public DMAUBAOCAORow(string ID)
            : base(ID, "DMAUBAOCAO")
        {
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }
    }

    /// <summary>
    /// DNHOMGHICHU maps ID, NAME and the int CHONNHIEU.
    /// </summary>
    public class DNHOMGHICHURow : BaseRow<DNHOMGHICHUInfo>
    {
        public DNHOMGHICHURow(DataRow r)
            : base(r, "DNHOMGHICHU")
        {
        }

        public DNHOMGHICHURow()
            : base("DNHOMGHICHU")
        {
        }

        public DNHOMGHICHURow(string ID)
            : base(ID, "DNHOMGHICHU")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public int CHONNHIEU
        {
            get { return ConvertTo.Int(this["CHONNHIEU"]); }
            set { this["CHONNHIEU"] = value; }
        }
    }

    /// <summary>
    /// TDONHANG is the widest row in this file. Money and rate columns are decimal, counts and
    /// flags are int, and time columns are DateTime. No column is derived from the others here, so
    /// a stored value changes only when it is set.
    /// </summary>
    public class TDONHANGRow : BaseRow<TDONHANGInfo>
    {
        public TDONHANGRow(DataRow r)
            : base(r, "TDONHANG")
        {
        }

        public TDONHANGRow()
            : base("TDONHANG")
        {
        }

        public TDONHANGRow(string ID)
            : base(ID, "TDONHANG")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        /// <summary>
        /// The DateTime columns are independent of one another. For example, nothing here keeps
        /// BATDAU before KETTHUC.
        /// </summary>
        public DateTime NGAY
        {
            get { return ConvertTo.Date(this["NGAY"]); }
            set { this["NGAY"] = value; }
        }

        public string LASTSAVEID
        {
            get { return ConvertTo.String(this["LASTSAVEID"]); }
            set { this["LASTSAVEID"] = value; }
        }

        /// <summary>
        /// Decimal keeps base-ten digits exactly, so 0.1m + 0.2m equals 0.3m. The same sum in
        /// double does not equal 0.3.
        /// </summary>
        public decimal GIATHOATHUAN
        {
            get { return ConvertTo.Decimal(this["GIATHOATHUAN"]); }
            set { this["GIATHOATHUAN"] = value; }
        }

        public int THOATHUANTHEONGAY
        {
            get { return ConvertTo.Int(this["THOATHUANTHEONGAY"]); }
            set { this["THOATHUANTHEONGAY"] = value; }
        }

        public DateTime GIOINCHEBIEN
        {
            get { return ConvertTo.Date(this["GIOINCHEBIEN"]); }
            set { this["GIOINCHEBIEN"] = value; }
        }

        public int GIUONGTHEM
        {
            get { return ConvertTo.Int(this["GIUONGTHEM"]); }
            set { this["GIUONGTHEM"] = value; }
        }

        public int TREEMTHEM
        {
            get { return ConvertTo.Int(this["TREEMTHEM"]); }
            set { this["TREEMTHEM"] = value; }
        }

        public int NGUOILONTHEM
        {
            get { return ConvertTo.Int(this["NGUOILONTHEM"]); }
            set { this["NGUOILONTHEM"] = value; }
        }

        public decimal DOITRA
        {
            get { return ConvertTo.Decimal(this["DOITRA"]); }
            set { this["DOITRA"] = value; }
        }

        public decimal VOUCHER
        {
            get { return ConvertTo.Decimal(this["VOUCHER"]); }
            set { this["VOUCHER"] = value; }
        }

        public int SOLANINBILL
        {
            get { return ConvertTo.Int(this["SOLANINBILL"]); }
            set { this["SOLANINBILL"] = value; }
        }

        public decimal NOMOI
        {
            get { return ConvertTo.Decimal(this["NOMOI"]); }
            set { this["NOMOI"] = value; }
        }

        public DateTime NGAYLAP
        {
            get { return ConvertTo.Date(this["NGAYLAP"]); }
            set { this["NGAYLAP"] = value; }
        }

        public decimal DIEMTICHLUY
        {
            get { return ConvertTo.Decimal(this["DIEMTICHLUY"]); }
            set { this["DIEMTICHLUY"] = value; }
        }

        /// <summary>
        /// DATHANHTOAN, COKHUYENMAI and GIAMTHEOTIEN are ints, so a flag test compares the number.
        /// </summary>
        public int DATHANHTOAN
        {
            get { return ConvertTo.Int(this["DATHANHTOAN"]); }
            set { this["DATHANHTOAN"] = value; }
        }

        public int MODE
        {
            get { return ConvertTo.Int(this["MODE"]); }
            set { this["MODE"] = value; }
        }

        public int COKHUYENMAI
        {
            get { return ConvertTo.Int(this["COKHUYENMAI"]); }
            set { this["COKHUYENMAI"] = value; }
        }

        public string DKHACHHANGID
        {
            get { return ConvertTo.String(this["DKHACHHANGID"]); }
            set { this["DKHACHHANGID"] = value; }
        }

        public decimal THETRATRUOC
        {
            get { return ConvertTo.Decimal(this["THETRATRUOC"]); }
            set { this["THETRATRUOC"] = value; }
        }

        public decimal TRUTICHLUY
        {
            get { return ConvertTo.Decimal(this["TRUTICHLUY"]); }
            set { this["TRUTICHLUY"] = value; }
        }

        public decimal DIEMGIAM
        {
            get { return ConvertTo.Decimal(this["DIEMGIAM"]); }
            set { this["DIEMGIAM"] = value; }
        }

        public decimal TIENMAT
        {
            get { return ConvertTo.Decimal(this["TIENMAT"]); }
            set { this["TIENMAT"] = value; }
        }

        /// <summary>
        /// DBANID, DKHACHHANGID and the other ...ID columns are plain text. Nothing here checks
        /// them against the rows whose names they match.
        /// </summary>
        public string DBANID
        {
            get { return ConvertTo.String(this["DBANID"]); }
            set { this["DBANID"] = value; }
        }

        public DateTime BATDAU
        {
            get { return ConvertTo.Date(this["BATDAU"]); }
            set { this["BATDAU"] = value; }
        }

        public DateTime KETTHUC
        {
            get { return ConvertTo.Date(this["KETTHUC"]); }
            set { this["KETTHUC"] = value; }
        }

        public string NHOMGUID
        {
            get { return ConvertTo.String(this["NHOMGUID"]); }
            set { this["NHOMGUID"] = value; }
        }

        public decimal TIENGIO
        {
            get { return ConvertTo.Decimal(this["TIENGIO"]); }
            set { this["TIENGIO"] = value; }
        }

        /// <summary>
        /// The TILE... columns are decimal like the amounts. This class does not fix whether they
        /// hold fractions or percentages, so one convention has to serve both reading and writing.
        /// </summary>
        public decimal TILEGIAMGIAGIO
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIAGIO"]); }
            set { this["TILEGIAMGIAGIO"] = value; }
        }

        public decimal TIENGIAMGIAGIO
        {
            get { return ConvertTo.Decimal(this["TIENGIAMGIAGIO"]); }
            set { this["TIENGIAMGIAGIO"] = value; }
        }

        public int SOKHACH
        {
            get { return ConvertTo.Int(this["SOKHACH"]); }
            set { this["SOKHACH"] = value; }
        }

        public decimal PHIDICHVU
        {
            get { return ConvertTo.Decimal(this["PHIDICHVU"]); }
            set { this["PHIDICHVU"] = value; }
        }

        public decimal TILEPHIDICHVU
        {
            get { return ConvertTo.Decimal(this["TILEPHIDICHVU"]); }
            set { this["TILEPHIDICHVU"] = value; }
        }

        public decimal TILEGIAMGIATONG
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIATONG"]); }
            set { this["TILEGIAMGIATONG"] = value; }
        }

        public int TUTHAYDOIGIO
        {
            get { return ConvertTo.Int(this["TUTHAYDOIGIO"]); }
            set { this["TUTHAYDOIGIO"] = value; }
        }

        public int SOLANINTAMTINH
        {
            get { return ConvertTo.Int(this["SOLANINTAMTINH"]); }
            set { this["SOLANINTAMTINH"] = value; }
        }

        public decimal DONGIA
        {
            get { return ConvertTo.Decimal(this["DONGIA"]); }
            set { this["DONGIA"] = value; }
        }

        public string DBANGGIAID
        {
            get { return ConvertTo.String(this["DBANGGIAID"]); }
            set { this["DBANGGIAID"] = value; }
        }

        public DateTime BATDAUPHONGCUOI
        {
            get { return ConvertTo.Date(this["BATDAUPHONGCUOI"]); }
            set { this["BATDAUPHONGCUOI"] = value; }
        }

        public int CACHTINHGIA
        {
            get { return ConvertTo.Int(this["CACHTINHGIA"]); }
            set { this["CACHTINHGIA"] = value; }
        }

        public decimal TIENMOBAN
        {
            get { return ConvertTo.Decimal(this["TIENMOBAN"]); }
            set { this["TIENMOBAN"] = value; }
        }

        public DateTime INTAMTINHLUC
        {
            get { return ConvertTo.Date(this["INTAMTINHLUC"]); }
            set { this["INTAMTINHLUC"] = value; }
        }

        public int PHUTKHUYENMAI
        {
            get { return ConvertTo.Int(this["PHUTKHUYENMAI"]); }
            set { this["PHUTKHUYENMAI"] = value; }
        }

        public decimal TILEKHUYENMAIPHUTDAU
        {
            get { return ConvertTo.Decimal(this["TILEKHUYENMAIPHUTDAU"]); }
            set { this["TILEKHUYENMAIPHUTDAU"] = value; }
        }

        public string DCUAHANGID
        {
            get { return ConvertTo.String(this["DCUAHANGID"]); }
            set { this["DCUAHANGID"] = value; }
        }

        public decimal TIENTHANHTOAN
        {
            get { return ConvertTo.Decimal(this["TIENTHANHTOAN"]); }
            set { this["TIENTHANHTOAN"] = value; }
        }

        public string USERTHANHTOANID
        {
            get { return ConvertTo.String(this["USERTHANHTOANID"]); }
            set { this["USERTHANHTOANID"] = value; }
        }

        public int LOAIGIA
        {
            get { return ConvertTo.Int(this["LOAIGIA"]); }
            set { this["LOAIGIA"] = value; }
        }

        public decimal NOHOADON
        {
            get { return ConvertTo.Decimal(this["NOHOADON"]); }
            set { this["NOHOADON"] = value; }
        }

        public decimal NOCU
        {
            get { return ConvertTo.Decimal(this["NOCU"]); }
            set { this["NOCU"] = value; }
        }

        public decimal TRALAI
        {
            get { return ConvertTo.Decimal(this["TRALAI"]); }
            set { this["TRALAI"] = value; }
        }

        public decimal KHACHDUA
        {
            get { return ConvertTo.Decimal(this["KHACHDUA"]); }
            set { this["KHACHDUA"] = value; }
        }

        public DateTime GIOTHANHTOAN
        {
            get { return ConvertTo.Date(this["GIOTHANHTOAN"]); }
            set { this["GIOTHANHTOAN"] = value; }
        }

        public string DNHANVIENXUATID
        {
            get { return ConvertTo.String(this["DNHANVIENXUATID"]); }
            set { this["DNHANVIENXUATID"] = value; }
        }

        public string DKHONHAPID
        {
            get { return ConvertTo.String(this["DKHONHAPID"]); }
            set { this["DKHONHAPID"] = value; }
        }

        public string DKHOXUATID
        {
            get { return ConvertTo.String(this["DKHOXUATID"]); }
            set { this["DKHOXUATID"] = value; }
        }

        public decimal TILEKHAC
        {
            get { return ConvertTo.Decimal(this["TILEKHAC"]); }
            set { this["TILEKHAC"] = value; }
        }

        public decimal TILETHUE
        {
            get { return ConvertTo.Decimal(this["TILETHUE"]); }
            set { this["TILETHUE"] = value; }
        }

        public decimal TILEGIAMGIA
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIA"]); }
            set { this["TILEGIAMGIA"] = value; }
        }

        public decimal PHIVANCHUYEN
        {
            get { return ConvertTo.Decimal(this["PHIVANCHUYEN"]); }
            set { this["PHIVANCHUYEN"] = value; }
        }

        /// <summary>
        /// TONGCONG is stored, not computed. Setting a column such as TIENMAT or TONGTHUE leaves it
        /// unchanged.
        /// </summary>
        public decimal TONGCONG
        {
            get { return ConvertTo.Decimal(this["TONGCONG"]); }
            set { this["TONGCONG"] = value; }
        }

        public int LOAI
        {
            get { return ConvertTo.Int(this["LOAI"]); }
            set { this["LOAI"] = value; }
        }

        public int GIAMTHEOTIEN
        {
            get { return ConvertTo.Int(this["GIAMTHEOTIEN"]); }
            set { this["GIAMTHEOTIEN"] = value; }
        }

        public string CNHANVIENID
        {
            get { return ConvertTo.String(this["CNHANVIENID"]); }
            set { this["CNHANVIENID"] = value; }
        }

        public int DAINPHIEUINTHU
        {
            get { return ConvertTo.Int(this["DAINPHIEUINTHU"]); }
            set { this["DAINPHIEUINTHU"] = value; }
        }

        public decimal DONGIAGIO
        {
            get { return ConvertTo.Decimal(this["DONGIAGIO"]); }
            set { this["DONGIAGIO"] = value; }
        }

        public int LANIN
        {
            get { return ConvertTo.Int(this["LANIN"]); }
            set { this["LANIN"] = value; }
        }

        public int LANINBILL
        {
            get { return ConvertTo.Int(this["LANINBILL"]); }
            set { this["LANINBILL"] = value; }
        }

        /// <summary>
        /// SO and SOORDER are ints and cannot exceed 2,147,483,647, unlike the long AUTOID columns
        /// in SMENURow and SREPORTRow.
        /// </summary>
        public int SO
        {
            get { return ConvertTo.Int(this["SO"]); }
            set { this["SO"] = value; }
        }

        public int SOORDER
        {
            get { return ConvertTo.Int(this["SOORDER"]); }
            set { this["SOORDER"] = value; }
        }

        public decimal TIENBAN
        {
            get { return ConvertTo.Decimal(this["TIENBAN"]); }
            set { this["TIENBAN"] = value; }
        }

        public decimal TIENNUOC
        {
            get { return ConvertTo.Decimal(this["TIENNUOC"]); }
            set { this["TIENNUOC"] = value; }
        }

        public decimal TILEGIAMGIADOUONG
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIADOUONG"]); }
            set { this["TILEGIAMGIADOUONG"] = value; }
        }

        public decimal TONGGIAMGIA
        {
            get { return ConvertTo.Decimal(this["TONGGIAMGIA"]); }
            set { this["TONGGIAMGIA"] = value; }
        }

        public decimal TONGGIAMGIADOUONG
        {
            get { return ConvertTo.Decimal(this["TONGGIAMGIADOUONG"]); }
            set { this["TONGGIAMGIADOUONG"] = value; }
        }

        public decimal TONGTHUE
        {
            get { return ConvertTo.Decimal(this["TONGTHUE"]); }
            set { this["TONGTHUE"] = value; }
        }
    }

    /// <summary>
    /// TDONHANGHUY maps ID, BAN and LYDOHUY, all as text.
    /// </summary>
    public class TDONHANGHUYRow : BaseRow<TDONHANGHUYInfo>
    {
        public TDONHANGHUYRow(DataRow r)
            : base(r, "TDONHANGHUY")
        {
        }

        public TDONHANGHUYRow()
            : base("TDONHANGHUY")
        {
        }

        public TDONHANGHUYRow(string ID)
            : base(ID, "TDONHANGHUY")
        {
        }

        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public string BAN
        {
            get { return ConvertTo.String(this["BAN"]); }
            set { this["BAN"] = value; }
        }

        public string LYDOHUY
        {
            get { return ConvertTo.String(this["LYDOHUY"]); }
            set { this["LYDOHUY"] = value; }
        }
    }

    /// <summary>
    /// TDONHANGHUYCHITIET maps only TDONHANGHUYID, whose name matches TDONHANGHUYRow. It has no ID
    /// accessor.
    /// </summary>
    public class TDONHANGHUYCHITIETRow : BaseRow<TDONHANGHUYCHITIETInfo>
    {
        public TDONHANGHUYCHITIETRow(DataRow r)
            : base(r, "TDONHANGHUYCHITIET")
        {
        }

        public TDONHANGHUYCHITIETRow()
            : base("TDONHANGHUYCHITIET")
        {
        }

        public TDONHANGHUYCHITIETRow(string ID)
            : base(ID, "TDONHANGHUYCHITIET")
        {
        }

        public string TDONHANGHUYID
        {
            get { return ConvertTo.String(this["TDONHANGHUYID"]); }
            set { this["TDONHANGHUYID"] = value; }
        }
    }

}
