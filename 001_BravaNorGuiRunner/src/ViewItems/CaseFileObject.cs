/*
 * Defines the kinds of entries shown for a loaded case file and an entry type pairing a name with
 * a kind. The entry's ToString gives its display text, which the loader also uses as the sort key.
 */
using System;
using System.Reflection;

namespace BravaNor.GuiRunner.ViewItems
{
    [Obfuscation]
    enum CaseFileObjectType
    {
        DbConnection,
        Statement,
        PerfTest,
        UnitTest,
        EntireFile,
        GlabalSetting,
        ProcDeclarations,
        SqlDeclarations
    }

    class CaseFileObject
    {
        public string Name { get; set; }
        public CaseFileObjectType Type { get; set; }
        public override string ToString()
        {
            // Test and object entries use "Kind-Name", so a unit test named Login shows as
            // "Unit-Login". The fixed section entries use fmt2 with the kind in brackets, e.g.
            // "[EntireFile]-[EntireFile]".
            string fmt = "{0}-{1}";
            string fmt2 = "[{0}]-{1}";
            string displayText = string.Empty;
            switch (this.Type)
            {
                case CaseFileObjectType.DbConnection:
                    displayText = string.Format(fmt, "DB", this.Name);
                    break;
                case CaseFileObjectType.PerfTest:
                    displayText = string.Format(fmt,"Perf", this.Name);
                    break;
                case CaseFileObjectType.UnitTest:
                    displayText = string.Format(fmt, "Unit", this.Name);
                    break;
                case CaseFileObjectType.Statement:
                    displayText = string.Format(fmt, "DbStmt", this.Name);
                    break;
                // The enum member keeps its spelling, but the shown label is "GlobalSetting", and
                // sorting uses this label.
                case CaseFileObjectType.GlabalSetting:
                    displayText = string.Format(fmt2, "GlobalSetting", this.Name);
                    break;
                case CaseFileObjectType.ProcDeclarations:
                    displayText = string.Format(fmt2, "Procs", this.Name);
                    break;
                case CaseFileObjectType.SqlDeclarations:
                    displayText = string.Format(fmt2, "Sqls", this.Name);
                    break;
                case CaseFileObjectType.EntireFile:
                    displayText = string.Format(fmt2, "EntireFile", this.Name);
                    break;
                // Every declared kind has a case, so only a value cast from outside the enum
                // reaches here and yields an empty string.
                default:
                    break;
            }
            return displayText;
            
        }
    }
}
