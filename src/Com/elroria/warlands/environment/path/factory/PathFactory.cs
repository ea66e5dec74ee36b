/*
 * Expands path patterns by replacing each {Key} placeholder with the string value of the
 * same-named public property of the data object. The property is found by reflection on the
 * object's runtime type.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using com.elroria.warlands.environment.path.data;

namespace com.elroria.warlands.environment.path.factory
{
    public class PathFactory : IPathFactory
    {
        private readonly Regex findCurlyBracesRegex = new Regex(@"^\{|\}$");
        private readonly Regex findReplacementExpressionsRegex = new Regex(@"\{(.*?)\}");

        public string Build(string pathPattern, IEnvironmentData data)
        {
            // Spaces are removed first, so "{ Key }" is handled as "{Key}", and any spaces
            // elsewhere in the path are dropped too.
            pathPattern = pathPattern.Replace(" ", string.Empty);

            MatchCollection replacements = findReplacementExpressionsRegex.Matches(pathPattern);

            foreach (Match m in replacements)
            {
                string replacementKey = m.Value;
                // Strips the outer braces, so "{ProjectRoot}" gives the key ProjectRoot.
                string key = findCurlyBracesRegex.Replace(replacementKey, string.Empty);

                key = key.Replace(" ", string.Empty);

                PropertyInfo property = data.GetType().GetProperty(key);

                // An unknown key throws. A null property value is replaced by an empty string.
                if (property == null)
                {
                    throw new Exception("Key " + key + " is unknown");
                }

                string value = (string) property.GetValue(data, null);
                Regex replaceRegex = new Regex(@"\{\s*" + key + @"\s*\}");

                pathPattern = replaceRegex.Replace(pathPattern, value ?? string.Empty);
            }

            return pathPattern;
        }
    }
}
