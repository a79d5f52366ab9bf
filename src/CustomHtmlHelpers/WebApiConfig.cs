/*
 * Routes api/{controller} URLs, with an optional id segment, to the Web API controller named in
 * the path.
 */
using System.Web.Http;

namespace CustomHtmlHelpers
{
    public class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                "DefaultApi",
                "api/{controller}/{id}",
                new { id = RouteParameter.Optional });
        }
    }
}
