// Namespaces that files of this library import but whose types this code does not use.
namespace Rallerel.Bestellclient.App.Shared.Properties { }
