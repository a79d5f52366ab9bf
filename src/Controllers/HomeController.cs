using System.Web.Mvc;
using CustomHtmlHelpers.Models;

namespace CustomHtmlHelpers.Controllers
{
    public class HomeController : Controller
    {
        // A GET shows the form; its post comes back here and shows the posted values again.
        public ActionResult Index(HomeModel model)
        {
            return View(model);
        }
    }
}
