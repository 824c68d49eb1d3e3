/*
 * Private fields of a statement argument: its name, direction, type, size and XML element.
 */
using System.Xml.Linq;
using BravaNor.Framework.CaseFile;

namespace BravaNor.Framework.DbObject
{
    partial class StatementArgument
    {
        string _name;
        string _direction;
        string _type;
        int _size;
        XElement _arg;
    }
}
