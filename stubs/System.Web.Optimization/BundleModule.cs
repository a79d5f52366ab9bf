// Stand-in for the System.Web.Optimization package, which is not served here: the module that
// answers a request for a bundle's virtual path with the bundle's files joined into one script.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Web.Optimization
{
    public class BundleModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) => ServeBundle(new HttpContextWrapper(application.Context));
        }

        public void Dispose()
        {
        }

        private static void ServeBundle(HttpContextBase context)
        {
            string path = context.Request.AppRelativeCurrentExecutionFilePath;
            Bundle bundle = BundleTable.Bundles.FirstOrDefault(b => string.Equals(b.Path, path, StringComparison.OrdinalIgnoreCase));
            if (bundle == null)
            {
                return;
            }

            IEnumerable<BundleFile> files = bundle.IncludedPaths.SelectMany(p => Resolve(context, p)).ToList();
            if (bundle.Orderer != null)
            {
                files = bundle.Orderer.OrderFiles(new BundleContext(), files);
            }

            context.Response.ContentType = "text/javascript";
            context.Response.Write(string.Join("\n", files.Select(f => File.ReadAllText(context.Server.MapPath(f.VirtualPath)))));
            context.ApplicationInstance.CompleteRequest();
        }

        // "{version}" in the file name of an include path matches the version part of the names
        // of the files in that folder, such as 4.0.0 in jquery-4.0.0.js.
        private static IEnumerable<BundleFile> Resolve(HttpContextBase context, string virtualPath)
        {
            if (!virtualPath.Contains("{version}"))
            {
                return new[] { new BundleFile(virtualPath) };
            }

            string folder = virtualPath.Substring(0, virtualPath.LastIndexOf('/') + 1);
            string name = Regex.Escape(virtualPath.Substring(folder.Length)).Replace(@"\{version}", @"\d+(\.\d+)*");
            var pattern = new Regex("^" + name + "$", RegexOptions.IgnoreCase);
            return Directory.GetFiles(context.Server.MapPath(folder))
                .Select(Path.GetFileName)
                .Where(n => pattern.IsMatch(n))
                .Select(n => new BundleFile(folder + n));
        }
    }
}
