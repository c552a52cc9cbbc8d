// Namespaces that files of this provider import but whose types this code does not use.
namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Properties { }
namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Webservice { }
namespace Rallerel.Bestellclient.App.Shared.Helpers { }
namespace Rallerel.Bestellclient.App.Shared.Http { }
namespace Rallerel.Bestellclient.App.Shared.Persistence { }
namespace Rallerel.Bestellclient.App.Shared.Services { }
