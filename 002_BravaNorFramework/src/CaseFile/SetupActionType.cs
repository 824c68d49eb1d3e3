/*
 * Separates a setup step run as an ordinary statement from a data-pump action.
 */
namespace BravaNor.Framework.CaseFile
{
    public enum SetupActionType
    {
        OrdinaryStatement,
        DataPumpAction
    }
}
