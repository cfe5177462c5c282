// Namespaces that CommonVariable.cs imports; nothing is used from them.
namespace PririRix.TN.OMLib
{
}

namespace PririRix.DBSQL
{
}
