/*
 * Holds the message texts of the core units as string constants, with %s marking where a caller's
 * argument goes. Text maps a "Unit:Name" resource key to the matching constant by looking up the
 * field name through reflection, and returns the bare name when no constant matches.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The message texts the core units raise (Consts/SysConst/RTLConsts).</summary>
    [TUnitName("Elrevia.Vcl.Consts")]
    public sealed class Consts {
        public const string SOperationAborted = "Operation aborted";
        public const string SInvalidInteger = "'%s' is not a valid integer value";
        public const string SInvalidFloat = "'%s' is not a valid floating point value";
        public const string SInvalidBoolean = "'%s' is not a valid boolean value";
        public const string SInvalidDate = "'%s' is not a valid date";
        public const string SInvalidTime = "'%s' is not a valid time";
        public const string SInvalidDateTime = "'%s' is not a valid date and time";
        public const string SDateEncodeError = "Invalid argument to date encode";
        public const string STimeEncodeError = "Invalid argument to time encode";
        public const string SInvalidFormat = "Format '%s' invalid or incompatible with argument";
        public const string SArgumentMissing = "No argument for format '%s'";
        public const string SInvalidThreadingModel = "The calling thread must run in the %s apartment";
        public const string SCannotCreateDir = "Unable to create directory";
        public const string SListIndexError = "List index out of bounds (%s)";
        public const string SListCountError = "List count out of bounds (%s)";
        public const string SListCapacityError = "List capacity out of bounds (%s)";
        public const string SSortedListError = "Operation not allowed on sorted list";
        public const string SDuplicateString = "String list does not allow duplicates";
        public const string SDuplicateName = "A component named %s already exists";
        public const string SInvalidName = "'%s' is not a valid component name";
        public const string SClassNotFound = "Class %s not found";
        public const string SDuplicateClass = "A class named %s already exists";
        public const string SFCreateError = "Cannot create file %s";
        public const string SFOpenError = "Cannot open file %s";
        public const string SReadError = "Stream read error";
        public const string SWriteError = "Stream write error";
        public const string SInvalidProperty = "Invalid property value";
        public const string SUnknownProperty = "Property %s does not exist";
        /// <summary>
        /// Takes two arguments: the message first, then the line.
        /// </summary>
        public const string SParseError = "%s on line %s";
        public const string SIdentifierExpected = "Identifier expected";
        public const string SStringExpected = "String expected";
        public const string SNumberExpected = "Number expected";
        public const string SCharExpected = "'%s' expected";
        public const string SInvalidBinary = "Invalid binary value";
        /// <summary>
        /// Takes four arguments, so callers must supply all four in this order.
        /// </summary>
        public const string SMethodNotFound = "Method %s not found in %s for %s.%s";
        public const string SInvalidPropertyValue = "Invalid property value";
        public const string SBitsIndexError = "Bits index out of range";
        public const string SVarTypeCouldNotConvert = "Could not convert variant of type (%s) into type (%s)";

        /// <summary>
        /// The text of a resource key ("Unit:Name") that has no entry in the resources: a text of
        /// this unit when the name matches one, else the name itself.
        /// </summary>
        public static string Text(string Ident) {
            // Keeps everything after the first colon, e.g. "Elrevia.Vcl.Consts:SReadError" gives
            // "SReadError". With no colon, IndexOf returns -1 and the whole string is kept, and a
            // null key becomes an empty name.
            string name = Ident == null ? "" : Ident.Substring(Ident.IndexOf(':') + 1);
            // GetField matches public fields by exact, case-sensitive name; const fields are
            // static, so GetValue(null) reads them.
            System.Reflection.FieldInfo f = typeof(Consts).GetField(name);
            // An unmatched key returns the bare name, e.g. "X:SNoSuch" gives "SNoSuch", and an
            // empty name gives an empty string.
            return f != null ? (string)f.GetValue(null) : name;
        }
    }
}
