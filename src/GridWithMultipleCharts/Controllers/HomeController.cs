/*
 * Serves JSON data about Northwind customers, orders and order subtotals, plus two views.
 * Customers returns every customer, Orders filters orders by customer ID, and PieData builds a
 * two-slice chart series comparing one order's subtotal with the average of all subtotals. Every
 * action shares one context created with the controller, and Dispose releases it.
 */
namespace GridWithMultipleCharts.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;

    public class HomeController : Controller
    {
        private NorthwindEntities nw = new NorthwindEntities();
        /// <summary>
        /// Cached average subtotal, computed by the first PieData call that has an orderID and
        /// reused for as long as this controller instance lives.
        /// </summary>
        private int? average = null;

        public ActionResult Index()
        {
            ViewBag.Message = "Welcome to ASP.NET MVC!";

            return View();
        }

        public JsonResult Customers()
        {
            return Json(nw.Customers, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Responses are cached for 120 seconds per distinct userID value, so repeat requests for
        /// the same customer skip the query.
        /// </summary>
        [OutputCache(Duration = 120, VaryByParam = "userID")]
        public JsonResult Orders(string userID)
        {
            return Json(nw.Orders.Where(o => o.CustomerID == userID), 
                JsonRequestBehavior.AllowGet);
        }

        [OutputCache(Duration = 120, VaryByParam = "orderID")]
        public JsonResult PieData(int? orderID)
        {
            // With no orderID, a single placeholder slice of value 1 is returned so the chart
            // still has something to draw.
            if (!orderID.HasValue)
            {
                List<MyData> data = new List<MyData>();
                data.Add(new MyData() { Label = "Just empty.", Value = 1 });

                return Json(data, JsonRequestBehavior.AllowGet);
            }
            if (!average.HasValue)
            {
                // Average skips null subtotals, and the int cast truncates the result, so 1631.88
                // becomes 1631.
                average = (int) nw.Order_Subtotals
                    .Average(sub => sub.Subtotal).Value;
            }
            // An unknown orderID yields null from FirstOrDefault, which GetValueOrDefault turns
            // into a subtotal of 0.
            int subtotal = (int)nw.Order_Subtotals
                .Where(sub => sub.OrderID == orderID)
                .Select(sub => sub.Subtotal).FirstOrDefault().GetValueOrDefault();
            List<MyData> result = new List<MyData>();
            result.Add(new MyData()
            {
                Label = "Average for all sales",
                Value = average.Value
            });
            result.Add(new MyData()
            {
                Label = "Subtotal for " + orderID,
                Value = subtotal
            });

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public ActionResult About()
        {
            return View();
        }

        protected override void Dispose(bool disposing)
        {
            nw.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Serialized by Json as objects with Label and Value properties.
        /// </summary>
        private class MyData
        {
            public string Label { get; set; }
            public int Value { get; set; }
        }
    }
}
