/*
 * Maps between three forms of argument direction: the framework's ArgumentDirection values, the
 * direction text written in case files and ADO.NET's ParameterDirection.
 */
using System;
using BravaNor.Framework.Common;

namespace BravaNor.Framework.DbObject
{
    static class ArgumentDirectionHelper
    {
        /// <summary>
        /// convert the ArgumentDirection enum to a standard ADO.NET ParameterDirection enum
        /// </summary>
        /// <param name="argumentDirection"></param>
        /// <returns></returns>
        public static System.Data.ParameterDirection ConvertToParamDirection(ArgumentDirection argumentDirection)
        {
            switch (argumentDirection)
            {
                case ArgumentDirection.Input:
                    return System.Data.ParameterDirection.Input;
                case ArgumentDirection.Output:
                    return System.Data.ParameterDirection.Output;
                case ArgumentDirection.InputOutput:
                    return System.Data.ParameterDirection.InputOutput;
                case ArgumentDirection.ReturnValue:
                    return System.Data.ParameterDirection.ReturnValue;
                // AnonymousOutput and ClientSide have no ADO.NET counterpart, so converting either
                // one throws BravaNorException.
                case ArgumentDirection.AnonymousOutput:
                    throw new BravaNorException("ArgumentDirection.AnonymousOutput cannot be converted to ParameterDirection.");
                case ArgumentDirection.ClientSide:
                    throw new BravaNorException("ArgumentDirection.ClientSide cannot be converted to ParameterDirection.");
                // Any other value, such as an integer cast to the enum, maps to Input.
                default:
                    return System.Data.ParameterDirection.Input;
            }

        }

        /// <summary>
        /// parse direction string into direction enum
        /// </summary>
        /// <param name="directionString"></param>
        /// <returns></returns>
        public static ArgumentDirection ParseDirection(string directionString)
        {
            // Matching is case-insensitive after trimming, so " out " and "Output" both give
            // Output. A null string throws NullReferenceException.
            switch (directionString.Trim().ToUpper())
            {
                case "OUT":
                case "OUTPUT":
                    return ArgumentDirection.Output;
                case "INOUT":
                case "INPUTOUTPUT":
                    return ArgumentDirection.InputOutput;
                case "RETURN":
                case "RETURNVALUE":
                    return ArgumentDirection.ReturnValue;
                case "ANONYMOUSOUT":
                case "ANONYMOUSOUTPUT":
                    return ArgumentDirection.AnonymousOutput;
                case "CLIENTSIDE":
                    return ArgumentDirection.ClientSide;
                // Anything unrecognized is read as Input without error. This includes "in" and
                // "input", and also a misspelled direction.
                default:
                    return ArgumentDirection.Input;
            }
        }
    }
}
