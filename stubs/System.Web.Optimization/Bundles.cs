// Stand-in for the System.Web.Optimization package, which is not served here: bundles, their
// orderers and the table that holds them, with the members the site calls.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath)
        {
            Path = virtualPath;
            IncludedPaths = new List<string>();
        }

        public string Path { get; private set; }

        public List<string> IncludedPaths { get; private set; }

        // Null keeps the files in the order they were included.
        public IBundleOrderer Orderer { get; set; }

        public Bundle Include(params string[] virtualPaths)
        {
            IncludedPaths.AddRange(virtualPaths);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    public class BundleCollection : List<Bundle>
    {
    }

    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();

        public static BundleCollection Bundles
        {
            get { return bundles; }
        }
    }

    public class BundleFile
    {
        public BundleFile(string virtualPath)
        {
            VirtualPath = virtualPath;
        }

        public string VirtualPath { get; private set; }
    }

    public class BundleContext
    {
    }

    public interface IBundleOrderer
    {
        IEnumerable<BundleFile> OrderFiles(BundleContext context, IEnumerable<BundleFile> files);
    }
}
