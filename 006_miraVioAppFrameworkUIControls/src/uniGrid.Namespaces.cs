// Namespaces the uniGrid files name in their usings and from which they take no type.
namespace miraVio.Framework { }
namespace miraVio.AppFramework.UI.Tabs { }
namespace miraVio.AppFramework.UI.DataAccessHelper { }
namespace miraVio.AppFramework.UI.DataAuthentication.Sp { }
namespace miraVio.AppFramework.UI.Providers.GridExporter { }
namespace miraVio.AppFramework.UI.Providers.DataProviders { }
namespace miraVio.AppFramework.UI.Controls.Dialogs { }
namespace miraVio.AppFramework.ScriptService.Bridge.Popup { }
namespace Infragistics.Win.Printing { }
namespace Infragistics.Win.UltraWinTabs { }
namespace Infragistics.Win.UltraWinChart { }
namespace Infragistics.Win.UltraWinToolTip { }
namespace Infragistics.Documents.Excel { }
