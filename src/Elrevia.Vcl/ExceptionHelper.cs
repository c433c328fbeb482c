using System;
using Elrevia.Delphi;
using SysUtils = Elrevia.Vcl.Units.SysUtils;

namespace Elrevia.Vcl {
    /// <summary>
    /// The exception class constructors the code calls through a class reference: each creates an
    /// exception of the class Self stands for, with the message (formatted with Args where given).
    /// </summary>
    public static class ExceptionHelper {
        public static Exception Create(__na21253d601aa31a4612b438b Self, string Msg) {
            return (Exception)Activator.CreateInstance(Self.InstanceType, new object[] { Msg });
        }

        public static Exception CreateFmt(__na21253d601aa31a4612b438b Self, string Msg, params object[] Args) {
            return Create(Self, SysUtils.Format(Msg, Args));
        }

        public static Exception CreateHelp(__na21253d601aa31a4612b438b Self, string Msg, int AHelpContext) {
            return Create(Self, Msg);
        }

        public static Exception CreateFmtHelp(__na21253d601aa31a4612b438b Self, string Msg, object[] Args, int AHelpContext) {
            return CreateFmt(Self, Msg, Args);
        }

        public static Exception CreateRes(__na21253d601aa31a4612b438b Self, string Msg) {
            return Create(Self, Msg);
        }

        public static Exception CreateResFmt(__na21253d601aa31a4612b438b Self, string Msg, params object[] Args) {
            return CreateFmt(Self, Msg, Args);
        }
    }
}
