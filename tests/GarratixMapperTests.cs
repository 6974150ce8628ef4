using System.Collections.Generic;
using Garratix.Models;
using Xunit;

namespace Garratix.Tests
{
    public class GarratixMapperTests
    {
        public class Entity
        {
            public long DfnID { get; set; }
            public short DepartmentID { get; set; }
            public int? Grade { get; set; }
            public string PName { get; set; }
            public string Path { get; set; }
        }

        public class Dto
        {
            public long DfnID { get; set; }
            public int DepartmentID { get; set; }
            public int Grade { get; set; } = -1;
            public string PName { get; set; }
            public string PathStr { get; set; }
        }

        [Fact]
        public void OneObjectGetsThePropertiesOfTheSameName()
        {
            // Path and PathStr differ in name, and DepartmentID is short on one side and int on
            // the other.
            var dto = GarratixMapper.Map<Entity, Dto>(new Entity { DfnID = 17201, DepartmentID = 3, Grade = null, PName = "فعال", Path = "Dfn\\A" });

            Assert.Equal(17201, dto.DfnID);
            Assert.Equal(3, dto.DepartmentID);
            // A null Grade leaves the Dto's own -1 in place rather than writing zero.
            Assert.Equal(-1, dto.Grade);
            Assert.Equal("فعال", dto.PName);
            // No property of the same name, so nothing is copied.
            Assert.Null(dto.PathStr);
            // A null source maps to null, not to an empty Dto.
            Assert.Null(GarratixMapper.Map<Entity, Dto>((Entity)null));
        }

        [Fact]
        public void ASequenceIsMappedItemByItemAndTheCallbackRunsAfterTheCopy()
        {
            var entities = new List<Entity> { new Entity { Grade = 2, Path = "a" }, new Entity { Grade = 5, Path = "b" } };

            // The callback runs after the copy, so dst.Grade is already set: "a" + 2 gives "a2".
            Dto[] dtos = entities.Map<Entity, Dto>((src, dst) => dst.PathStr = src.Path + dst.Grade);

            Assert.Equal(new[] { "a2", "b5" }, new[] { dtos[0].PathStr, dtos[1].PathStr });
            Assert.Equal(2, GarratixMapper.Map<Entity, Dto>(entities).Length);
        }
    }
}
