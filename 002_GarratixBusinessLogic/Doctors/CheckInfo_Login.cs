/*
 * CheckInfoLogin is a small result holding a Data string, a Success flag and a Message.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Profile;
using Newtonsoft.Json;

namespace Garratix.BusinessLogic.Doctors
{
    public class CheckInfoLogin
    {
        public string Data { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
