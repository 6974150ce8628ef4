/*
 * Plain holder pairing an integer ID with a Value string and a Type string.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class AutoComplete
    {
        public int ID { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
    }
}
