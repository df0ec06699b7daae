// The namespace of the program's photo transfers, which files of the program name in using
// directives; it holds no type the program uses.
namespace Normero.PhotoFinale.Transfer
{
}
