// Namespaces the parts name in using directives without using a type of them; declaring them lets
// those directives stand. Normero.DataStore.Agent (with .Sql and .Web.Lab) is named by the order
// files, the Order namespaces below by the main program's files.

namespace Normero.DataStore.Agent
{
}

namespace Normero.DataStore.Agent.Sql
{
}

namespace Normero.DataStore.Agent.Web.Lab
{
}

namespace Normero.PhotoFinale.Order.Controls
{
}

namespace Normero.PhotoFinale.Order.Gift
{
}

namespace Normero.PhotoFinale.Order.Media
{
}
