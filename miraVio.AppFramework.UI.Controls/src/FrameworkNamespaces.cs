// Namespaces that 006 files name in their usings and take no type from (the composite UI application block,
// the framework's other layers, Infragistics assemblies whose types nothing here uses).
namespace Microsoft.Practices.CompositeUI { }
namespace miraVio.Framework { }
namespace miraVio.AppFramework.UI.Business { }
namespace miraVio.AppFramework.UI.Modules { }
namespace miraVio.AppFramework.UI.Interfaces { }
namespace miraVio.AppFramework.UI.Tabs { }
namespace miraVio.AppFramework.UI.DataAccessHelper { }
namespace miraVio.AppFramework.UI.DataAuthentication.Sp { }
namespace miraVio.AppFramework.UI.Providers.GridExporter { }
namespace miraVio.AppFramework.UI.Providers.DataProviders { }
namespace miraVio.AppFramework.UI.Controls.Dialogs { }
namespace miraVio.AppFramework.ScriptService.Bridge.Popup { }
namespace Infragistics.Win.Printing { }
namespace Infragistics.Win.UltraWinTabs { }
namespace Infragistics.Win.UltraWinToolTip { }
namespace Infragistics.Documents.Excel { }
