namespace GridWithMultipleCharts.Controllers
{
    using System.Globalization;
    using System.Linq;
    using System.Web.Mvc;

    public class RevenueController : Controller
    {
        private NorthwindEntities nw = new NorthwindEntities();

        /// <summary>
        /// The sales totals behind the home page's grid and chart: one row for each month of each
        /// year that has orders, with the sum of those orders' subtotals.
        /// </summary>
        public JsonResult GetRevenue()
        {
            var months = (from o in nw.Orders
                          join s in nw.Order_Subtotals on o.OrderID equals s.OrderID
                          group s.Subtotal by new { o.OrderDate.Value.Year, o.OrderDate.Value.Month } into g
                          orderby g.Key.Year, g.Key.Month
                          select new { g.Key.Month, Revenue = g.Sum() }).ToList();

            return Json(months.Select(m => new
            {
                MonthNumber = m.Month,
                MonthName = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(m.Month),
                m.Revenue
            }));
        }

        protected override void Dispose(bool disposing)
        {
            nw.Dispose();
            base.Dispose(disposing);
        }
    }
}
