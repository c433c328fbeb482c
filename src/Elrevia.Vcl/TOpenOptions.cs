/*
 * Flag set of open-dialog options, each a distinct power of two from 1 to 2097152, so they combine
 * with | and are tested with &; for example ofHideReadOnly | ofEnableSizing is 524292,
 * TOpenDialog's default.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Dialogs")]
    [Flags]
    public enum TOpenOptions {
        ofReadOnly = 1, ofOverwritePrompt = 2, ofHideReadOnly = 4, ofNoChangeDir = 8, ofShowHelp = 16, ofNoValidate = 32,
        ofAllowMultiSelect = 64, ofExtensionDifferent = 128, ofPathMustExist = 256, ofFileMustExist = 512, ofCreatePrompt = 1024,
        ofShareAware = 2048, ofNoReadOnlyReturn = 4096, ofNoTestFileCreate = 8192, ofNoNetworkButton = 16384,
        ofNoLongNames = 32768, ofOldStyleDialog = 65536, ofNoDereferenceLinks = 131072, ofEnableIncludeNotify = 262144,
        ofEnableSizing = 524288, ofDontAddToRecent = 1048576, ofForceShowHidden = 2097152
    }
}
