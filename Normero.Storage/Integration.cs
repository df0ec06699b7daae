// The namespace Normero.Lab.Integration, which PhotoStore imports; nothing of it is used there, so it
// is declared with no types.
namespace Normero.Lab.Integration
{
}
