// Namespaces that files of the program name in using directives but that hold no type the
// program uses.
namespace Normero.PhotoFinale.Utility.Assemblies
{
}

namespace Normero.PhotoFinale.Utility.Canon
{
}

namespace Normero.PhotoFinale.Utility.Canon.EDSDKLib
{
}

namespace Normero.PhotoFinale.Utility.Capture
{
}

namespace Normero.PhotoFinale.Utility.Controls
{
}

namespace Normero.PhotoFinale.Utility.Sony
{
}

namespace Normero.PhotoFinale.Utility.Video
{
}
