// Stand-in for the OLE Automation type library (namespace stdole), which can't be had here.
// CommandBar.cs names the namespace in a using directive and uses none of its types.
namespace stdole
{
}
