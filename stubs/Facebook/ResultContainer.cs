// Stand-in for the Facebook SDK for Unity (Facebook.Unity): the raw answer of a call (its text and
// its parsed dictionary), from which the result objects are made.
using System.Collections.Generic;

namespace Facebook.Unity
{
    internal class ResultContainer
    {
        public ResultContainer(IDictionary<string, object> resultDictionary)
        {
            ResultDictionary = resultDictionary;
            RawResult = Newtonsoft.Json.JsonConvert.SerializeObject(resultDictionary);
        }

        public string RawResult { get; private set; }
        public IDictionary<string, object> ResultDictionary { get; private set; }
    }
}
