// Stand-in for DevExpress namespaces that src/ only imports with `using` (no type of them is used): written from
// the callers in src/. A namespace reaches another assembly only through a type in it, hence one internal
// placeholder type each.
namespace DevExpress.LookAndFeel
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.Utils.Menu
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraNavBar
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraScheduler
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraScheduler.MonthView.Painting
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraTab
{
    internal static class NamespacePlaceholder
    {
    }
}
