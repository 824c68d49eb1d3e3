/*
 * Names the directions a statement argument can take, including return value and client-side.
 */
using System.Reflection;

namespace BravaNor.Framework.DbObject
{
    [Obfuscation]
    public enum ArgumentDirection
    {
        Input,
        Output,
        InputOutput,
        ReturnValue,
        AnonymousOutput,
        ClientSide
    }
}
