// Namespaces of the framework that uniCalendar imports but takes no type from
// (the composite UI application block and the framework's business, module and interface layers).
namespace Microsoft.Practices.CompositeUI { }
namespace miraVio.AppFramework.UI.Business { }
namespace miraVio.AppFramework.UI.Modules { }
namespace miraVio.AppFramework.UI.Interfaces { }
