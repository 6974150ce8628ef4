/*
 * Plain row of a Counter, a Name and an integer Type.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneFile : BaseEntity
    {
        public int Counter { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
    }
}
