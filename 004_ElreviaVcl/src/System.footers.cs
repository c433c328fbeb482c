namespace Elrevia.Vcl {
}
