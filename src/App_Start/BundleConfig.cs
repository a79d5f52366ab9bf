/*
 * Builds a single script bundle served at ~/allJs that holds jQuery followed by the site script.
 * It registers the bundle so the files come out in the order they were included.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Optimization;

namespace App_Start
{
    public class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            var bundle = new ScriptBundle("~/allJs");

            // The {version} token matches whatever version number appears in the jQuery file name,
            // so the path needs no change when that file is upgraded.
            bundle.Include(
                "~/Scripts/jquery-{version}.js",
                "~/Resources/js/scripts.js");

            // ForceOrdered replaces the default orderer with AsIsBundleOrderer, which returns the
            // file list unchanged, so jQuery stays first.
            bundles.Add(bundle.ForceOrdered());
        }
    }

    internal class AsIsBundleOrderer : IBundleOrderer
    {
        public IEnumerable<BundleFile> OrderFiles(BundleContext context, IEnumerable<BundleFile> files)
        {
            return files;
        }
    }
    internal static class BundleExtensions
    {
        public static Bundle ForceOrdered(this Bundle sb)
        {
            sb.Orderer = new AsIsBundleOrderer();
            return sb;
        }
    }
}
