// Stand-in for Crystal Reports' CrystalDecisions.Shared types, used because the real library
// cannot be had here. Only the types the project's code names are defined.
namespace CrystalDecisions.Shared
{
    /// <summary>A report parameter field, as the typed report classes hand it out.</summary>
    public interface IParameterField
    {
    }

    public enum ExportFormatType
    {
        PortableDocFormat = 5
    }

    /// <summary>Named only as the owner of the toolbox bitmap of the cached report classes.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is asked to build a cache key for.</summary>
    public class RequestContext
    {
    }
}
