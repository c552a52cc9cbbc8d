// Namespaces that the kernel imports but whose types this code does not use.
namespace Rallerel.Herkules.Dto { }
namespace Rallerel.IOEngineFrame { }
