// Stands in for the Boomlagoon JSON plug-in: only its namespace is imported (ManagerRoot.cs), nothing used.
namespace Boomlagoon.JSON
{
    internal static class Namespace { }
}
