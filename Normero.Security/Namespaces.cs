// Namespaces that the order files name in using directives without using a type of them.
namespace Normero.Security.Entity
{
}

namespace Normero.Security.Authentication
{
}
