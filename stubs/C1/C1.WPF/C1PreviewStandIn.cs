// Stand-in for the ComponentOne C1Preview library (namespace C1.C1Preview), written for this
// project. src only imports the namespace and uses none of its types.
namespace C1.C1Preview
{
    /// <summary>
    /// Empty on purpose: it exists so that `using C1.C1Preview;` resolves.
    /// </summary>
    public static class C1PreviewStandIn
    {
    }
}
