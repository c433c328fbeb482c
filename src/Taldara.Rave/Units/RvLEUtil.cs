/*
 * Turns compiler error codes into messages and raises them as ERaveCompiler. AddError is the main
 * path: it reads RvClass.CompileModule and RvClass.ErrorLine to record which event's source holds
 * the error, then builds the text with ErrorMsg and throws, so the caller never gets control back.
 * ErrorMsg reads the shared IncludeErrPos switch and RvClass.ErrorLine and ErrorCol, so those must
 * be set before AddError is called for the position to be right.
 */
using System;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    public sealed class RvLEUtil
    {
        /// <summary>
        /// Off by default; when it is true, ErrorMsg appends the line and column held in
        /// RvClass.ErrorLine and ErrorCol to every message.
        /// </summary>
        public static bool IncludeErrPos;
        static RvLEUtil()
        {
            IncludeErrPos = false;
            InitializeUtil();
        }
        /// <summary>
        /// Throws the message as given, with no error number, no translation and no position,
        /// unlike AddError.
        /// </summary>
        public static void RaiseError(string ErrorMessage)
        {
            throw new ERaveCompiler(ErrorMessage);
        }
        /// <summary>
        /// Maps a code from 1 to 54 to a template; templates containing [%s] take Msg as their only
        /// argument, and code 36 uses Msg itself as the template.
        /// </summary>
        internal static string ErrorMsg(int Num, string Msg)
        {
            string Result;
            string Location;
            string Text = null;
            switch (Num)
            {
                case 1:
                    {
                        Text = "Identifier expected.";
                        break;
                    }
                case 2:
                    {
                        Text = "[%s] expected.";
                        break;
                    }
                case 3:
                    {
                        Text = "[IMPLEMENTATION] expected.";
                        break;
                    }
                case 4:
                    {
                        Text = "Invalid identifier [%s].";
                        break;
                    }
                case 5:
                    {
                        Text = "Constant value expected.";
                        break;
                    }
                case 6:
                    {
                        Text = "Type mismatch.";
                        break;
                    }
                case 7:
                    {
                        Text = "[}] encountered without matching [{].";
                        break;
                    }
                case 8:
                    {
                        Text = "Numeric constant expected.";
                        break;
                    }
                case 9:
                    {
                        Text = "Invalid constant type.";
                        break;
                    }
                case 10:
                    {
                        Text = "Invalid constant defintion.";
                        break;
                    }
                case 11:
                    {
                        Text = "Unknown operator [%s]";
                        break;
                    }
                case 12:
                    {
                        Text = "String constant exceeds end of line.";
                        break;
                    }
                case 13:
                    {
                        Text = "Comment exceeds end of file.";
                        break;
                    }
                case 14:
                    {
                        Text = "Invalid type definition.";
                        break;
                    }
                case 15:
                    {
                        Text = "Duplicate identifier [%s]";
                        break;
                    }
                case 16:
                    {
                        Text = "Low index type does not match high index type.";
                        break;
                    }
                case 17:
                    {
                        Text = "Enumerated types are limited to 256 items.";
                        break;
                    }
                case 18:
                    {
                        Text = "Invalid operand.";
                        break;
                    }
                case 19:
                    {
                        Text = "Ordinal constant expected.";
                        break;
                    }
                case 20:
                    {
                        Text = "High index less than low index.";
                        break;
                    }
                case 21:
                    {
                        Text = "Size of type too big (> 2GB).";
                        break;
                    }
                case 22:
                    {
                        Text = "Unknown identifier [%s].";
                        break;
                    }
                case 23:
                    {
                        Text = "Type identifier expected.";
                        break;
                    }
                case 24:
                    {
                        // Has the same text as code 6; only the number in the final message tells
                        // the two apart.
                        Text = "Type mismatch.";
                        break;
                    }
                case 25:
                    {
                        Text = "Invalid type for this operator.";
                        break;
                    }
                case 26:
                    {
                        Text = "Cannot assign to this type.";
                        break;
                    }
                case 27:
                    {
                        Text = "Ordinal expression expected.";
                        break;
                    }
                case 28:
                    {
                        Text = "Invalid use of assignement operator.";
                        break;
                    }
                case 29:
                    {
                        // Differs from code 15 only by the trailing period.
                        Text = "Duplicate identifier [%s].";
                        break;
                    }
                case 30:
                    {
                        Text = "Default values only allowed on value parameters.";
                        break;
                    }
                case 31:
                    {
                        Text = "Only var parameters can be untyped.";
                        break;
                    }
                case 32:
                    {
                        Text = "Invalid location for CREATION.";
                        break;
                    }
                case 33:
                    {
                        Text = "Invalid location for DESTRUCTION.";
                        break;
                    }
                case 34:
                    {
                        Text = "Invalid location for IMPLEMENTATION.";
                        break;
                    }
                case 35:
                    {
                        Text = "[END MODULENAME;] expected.";
                        break;
                    }
                case 36:
                    {
                        // Msg becomes the format string as well as its argument, so Format reads
                        // any % in Msg as a specifier.
                        Text = Msg;
                        break;
                    }
                case 37:
                    {
                        Text = "Structured type expected.";
                        break;
                    }
                case 38:
                    {
                        Text = "Integer variable expected.";
                        break;
                    }
                case 39:
                    {
                        Text = "Integer expression expected.";
                        break;
                    }
                case 40:
                    {
                        Text = "Boolean expression expected.";
                        break;
                    }
                case 41:
                    {
                        Text = "ELSEIF invalid after ELSE.";
                        break;
                    }
                case 42:
                    {
                        Text = "ELSE invalid after ELSE.";
                        break;
                    }
                case 43:
                    {
                        Text = "Class Identifier expected.";
                        break;
                    }
                case 44:
                    {
                        Text = "Function differs from previous definition.";
                        break;
                    }
                case 45:
                    {
                        Text = "Internal Error [%s].";
                        break;
                    }
                case 46:
                    {
                        Text = "Read value already set.";
                        break;
                    }
                case 47:
                    {
                        Text = "Write value already set.";
                        break;
                    }
                case 48:
                    {
                        Text = "Read function result must be of same type as property.";
                        break;
                    }
                case 49:
                    {
                        Text = "Too many parameters for read function.";
                        break;
                    }
                case 50:
                    {
                        Text = "Write function parameter must be of same type as property.";
                        break;
                    }
                case 51:
                    {
                        Text = "Too many parameters for write function.";
                        break;
                    }
                case 52:
                    {
                        Text = "Write function must not return a result";
                        break;
                    }
                case 53:
                    {
                        Text = "Only valid within looping structures";
                        break;
                    }
                case 54:
                    {
                        Text = "Class variable expected";
                        break;
                    }
            }
            // Msg is passed even to templates without %s. The formatted text is translated before
            // it is wrapped, and the wrapper is translated again. Example with Num 22 and Msg Foo:
            // the text is Unknown identifier [Foo]. and the result is Error #22 - Unknown
            // identifier [Foo]. if Trans leaves both unchanged.
            Result = RpDefine.Trans(SysUtils.Format(Text, new object[] { Msg }));
            if (IncludeErrPos)
            {
                Location = RpDefine.Trans(SysUtils.Format("Error #%d - %s (line %d col %d)", new object[] { Num, Result, RvClass.ErrorLine, RvClass.ErrorCol }));
            }
            else
            {
                Location = RpDefine.Trans(SysUtils.Format("Error #%d - %s", new object[] { Num, Result }));
            }
            return Location;
        }
        /// <summary>
        /// Always ends by throwing ERaveCompiler, so it never returns; before that it sets
        /// RvClass.ErrorEvent to the event whose source the error line falls in.
        /// </summary>
        public static void AddError(int Num, string Msg)
        {
            // Cleared first so an event left from an earlier error does not carry over; it stays
            // null if there is no compile module, no source list, or the error lies before the
            // first event's header.
            RvClass.ErrorEvent = null;
            // A null CompileModule skips the event search; a non-null value of another type makes
            // this cast throw InvalidCastException before any message is built.
            TRCPUModule AModule = (TRCPUModule)RvClass.CompileModule;
            if (AModule != null)
            {
                if (AModule.SourceRefList != null)
                {
                    TRaveEvent RaveEvent;
                    int Limit = AModule.SourceRefList.Count - 1;
                    int I = 0;
                    if (Limit >= I)
                    {
                        Limit++;
                        do
                        {
                            RaveEvent = AModule.SourceRefList.get_Items(I) as TRaveEvent;
                            // Keeps the last event whose header line is at or before the error
                            // line and stops at the first one after it, which relies on the list
                            // being ordered by header line. Example: headers 10, 40 and 90 with
                            // ErrorLine 55 set the event at 10, then the one at 40, then break at
                            // 90, leaving the event at 40.
                            if (RaveEvent.HeaderSourceLine <= RvClass.ErrorLine)
                            {
                                RvClass.ErrorEvent = RaveEvent;
                            }
                            else
                            {
                                break;
                            }
                            I++;
                        }
                        while ((Limit != I));
                    }
                }
            }
            // The message is built after ErrorEvent is set, using the same ErrorLine, plus
            // ErrorCol, when IncludeErrPos is on.
            throw new ERaveCompiler(ErrorMsg(Num, Msg));
        }
        /// <summary>
        /// Has an empty body; the static constructor calls it after clearing IncludeErrPos.
        /// </summary>
        public static void InitializeUtil()
        {
        }
    }
}
