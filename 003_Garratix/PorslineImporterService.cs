using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Garratix
{
    /// <summary>
    /// The Porsline subsystem (online surveys): reads the company's surveys from the Porsline API at the address
    /// and with the key of the PorslineApiUrl and PorslineApiKey settings.
    /// </summary>
    public class PorslineImporterService
    {
        /// <summary>
        /// Reads the list of surveys; true when Porsline answered with it. How the surveys are stored in the
        /// questionnaires is not in the code base, so nothing is written yet.
        /// </summary>
        public bool ImportSurveys()
        {
            // UTF-8 is set so that non-ASCII survey text decodes correctly.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.Authorization] = "API-Key " + ConfigurationManager.AppSettings["PorslineApiKey"];
                // TrimEnd keeps exactly one slash, so a setting ending in "/api/" or in "/api"
                // gives ".../api/surveys/". If the setting is missing it is null and throws here.
                // A failed request throws WebException.
                var surveys = JToken.Parse(client.DownloadString(ConfigurationManager.AppSettings["PorslineApiUrl"].TrimEnd('/') + "/surveys/"));
                // Any other JSON shape, such as an object, gives false.
                return surveys.Type == JTokenType.Array;
            }
        }
    }
}
