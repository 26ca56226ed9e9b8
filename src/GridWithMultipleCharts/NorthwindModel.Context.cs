/*
 * Entity context built from the "NorthwindEntities" connection string with the default container
 * of the same name.
 */
namespace GridWithMultipleCharts
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;

    public partial class NorthwindEntities : ObjectContext
    {
        public NorthwindEntities()
            : base("name=NorthwindEntities", "NorthwindEntities")
        {
        }
    }
}
