// Stand-in for the data classes of the BoxApi.V2 library (BoxApi.V2.Model), with only the members DravoTia calls.
using System.Collections.Generic;

namespace BoxApi.V2.Model
{
    public class Entity
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class ItemCollection
    {
        public int TotalCount { get; set; }
        public List<Entity> Entries { get; set; }
    }

    public class Folder : Entity
    {
        public ItemCollection ItemCollection { get; set; }
    }

    public class User : Entity
    {
        public double SpaceAmount { get; set; }
        public double SpaceUsed { get; set; }
        public double MaxUploadSize { get; set; }
    }
}
