namespace GridWithMultipleCharts
{
    using System.Data.Objects;
    using System.Data.EntityClient;

    public partial class NorthwindEntities : ObjectContext
    {
    }
}
