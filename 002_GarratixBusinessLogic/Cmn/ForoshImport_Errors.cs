/*
 * One import error that adds an int ID and its ErrorMessage to BaseEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class ForoshImport_Errors:BaseEntity
    {
        public String ErrorMessage { get; set; }
        public int ID { get; set; }
    }
}
