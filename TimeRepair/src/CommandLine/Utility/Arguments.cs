/*
 * Parses a command-line argument array into a name/value table that is read through the indexer;
 * StringDictionary keys are case-insensitive. Each token is split on a leading -, -- or / and on
 * its first =, and the number of pieces decides whether it is a plain value, a bare switch or a
 * name=value pair. A switch is held in Parameter until the next token: a plain value completes it,
 * while another switch or the end of the array records it as "true".
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

namespace CommandLine.Utility
{
    public class Arguments
    {
        // Variables  
        private StringDictionary Parameters; 
        #region Constructor  
        // Constructor parameters: string[] Args 
        public Arguments(string[] Args) 
        {   
            Parameters = new StringDictionary();
            // Splitting with a count of 3 gives "-name=value" → ["", "name", "value"], "-flag" →
            // ["", "flag"] and "plain" → ["plain"]; the count keeps any later = inside the value,
            // so "--x=a=b" yields the value "a=b".
            Regex Spliter = new Regex(@"^-{1,2}|^/|=",
                                    RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips one optional quote from each end, so "'abc'" becomes abc; the lazy group
            // stops before a trailing quote.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
                                    RegexOptions.IgnoreCase | RegexOptions.Compiled);
            string Parameter = null;
            string[] Parts;
            foreach (string Txt in Args)
            {

                Parts = Spliter.Split(Txt, 3);

                switch (Parts.Length)
                {
                    case 1:
                        // A lone value is stored only when a switch is pending, so "-a b" gives
                        // a=b; with nothing pending the token is dropped.
                        if (Parameter != null)
                        {
                            // When a name repeats, the first value stored wins and later ones are
                            // ignored.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                   Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        break;
                    case 2:
                        // A new switch while another is pending means the earlier one had no
                        // value, so it is recorded as "true".
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;
                    case 3:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }
 
                        Parameter = null;
                        break;
                }
            }
            // A switch still pending after the last token gets "true".
            if (Parameter != null)
            {
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }
        #endregion

        // Retrieve a parameter value if it exists  
        // overload member access 
        public string this[string Param]
        {
            get
            {
                // Returns null for a name that was never given.
                return Parameters[Param];
            }
        } 
    }
}
