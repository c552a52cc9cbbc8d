// The test project reaches the conversions of Module, which are internal.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Rallerel.Tests")]
