namespace GridWithMultipleCharts
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;

    public partial class NorthwindEntities : ObjectContext
    {
        public ObjectSet<Customer> Customers { get { return CreateObjectSet<Customer>(); } }
        public ObjectSet<Order> Orders { get { return CreateObjectSet<Order>(); } }
        public ObjectSet<Order_Subtotal> Order_Subtotals { get { return CreateObjectSet<Order_Subtotal>(); } }
    }
    public partial class Customer
    {
        public string CustomerID { get; set; }
        public string CompanyName { get; set; }
    }
    public partial class Order
    {
        public int OrderID { get; set; }
        public string CustomerID { get; set; }
        public DateTime? OrderDate { get; set; }
        public decimal? Freight { get; set; }
    }
    public partial class Order_Subtotal
    {
        public int OrderID { get; set; }
        public decimal? Subtotal { get; set; }
    }
}
