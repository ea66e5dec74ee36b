// Stand-in for the Facebook SDK for Unity (Facebook.Unity): the results that the FB stand-in hands
// to callbacks: a cancelled sign-in or app request, or an error.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    internal class ResultBase : IResult
    {
        internal ResultBase(ResultContainer container)
        {
            ResultDictionary = container.ResultDictionary;
            RawResult = container.RawResult;
            object value;
            if (ResultDictionary.TryGetValue("error", out value))
            {
                Error = value as string;
            }
            Cancelled = ResultDictionary.TryGetValue("cancelled", out value) && value is bool && (bool)value;
        }

        public string Error { get; private set; }
        public IDictionary<string, object> ResultDictionary { get; private set; }
        public string RawResult { get; private set; }
        public bool Cancelled { get; private set; }
    }

    internal class LoginResult : ResultBase, ILoginResult
    {
        internal LoginResult(ResultContainer container) : base(container)
        {
        }

        /// <summary>
        /// This stub always gives null, unlike the Facebook SDK, whose successful login result
        /// carries the signed-in user's token read from the login's answer.
        /// </summary>
        public AccessToken AccessToken { get { return null; } }
    }

    internal class GraphResult : ResultBase, IGraphResult
    {
        internal GraphResult(ResultContainer container) : base(container)
        {
        }

        public IList<object> ResultList { get { return null; } }
        public Texture2D Texture { get { return null; } }
    }

    internal class AppRequestResult : ResultBase, IAppRequestResult
    {
        internal AppRequestResult(ResultContainer container) : base(container)
        {
        }

        public string RequestID { get { return null; } }
        public IEnumerable<string> To { get { return new string[0]; } }
    }
}
