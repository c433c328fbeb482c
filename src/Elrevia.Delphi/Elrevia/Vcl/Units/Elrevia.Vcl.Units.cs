// _EConvertError.cs names the namespace Elrevia.Vcl.Units, which the Elrevia.Vcl assembly fills;
// declaring it here lets Elrevia.Delphi build without that assembly.
namespace Elrevia.Vcl.Units
{
}
