namespace GridWithMultipleCharts
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;

    public partial class NorthwindEntities : ObjectContext
    {
    }
    public partial class Customer
    {
    }
    public partial class Order
    {
    }
    public partial class Order_Subtotal
    {
    }
}
