/*
 * Reads a config file once at construction, keeps each line's $name = quoted-text assignment in a
 * name-to-text table, and answers lookups from it; a missing file throws during construction, and
 * an absent name throws in GetValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace AutoActionsEditor
{
    class ConfigFileParser
    {
        private bool isValid = false;
        private Dictionary<string, string> values;
        /// <summary>
        /// A ';' before the '$' stops the match; group 2 is the opening quote and \2 requires the
        /// same closing quote, while the greedy (.*) runs to the last such quote on the line.
        /// </summary>
        private Regex matchStringVariable = new Regex ("^[^;]*\\$([_a-z][_a-z0-9]*)\\s*=\\s*(['\"])(.*)\\2", RegexOptions.IgnoreCase);

        public ConfigFileParser (string filename)
        {
            ParseFromFile (filename);
        }

        private void ParseFromFile (string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("Config file '" + filename + "' not found");
            }

            values = new Dictionary<string, string>();

            string[] lines = File.ReadAllLines(filename);

            // matching line by line...
            foreach (string line in lines)
            {
                // see if matching “string variable declarations”...
                Match stringMatch = matchStringVariable.Match (line);
                if (!stringMatch.Success)
                {
                    continue;
                }

                // found a match!
                string variable = stringMatch.Groups[1].Value;
                string q = stringMatch.Groups[2].Value;
                string text = stringMatch.Groups[3].Value;
                // For example 'it''s' yields it's.
                text = text.Replace (q+q, q);   // unescapes quoted values

                // add to internal table of values, later definitions win
                values [variable] = text;
            }

            isValid = true;
        }

        public string GetValue (string name)
        {
            if (!isValid)
            {
                throw new InvalidOperationException ("ConfigFileParser has not been properly initialized.");
            }

            // Keys keep the case found in the file and lookups are case-sensitive, although the
            // pattern ignores case.
            if (!values.ContainsKey (name))
            {
                throw new InvalidDataException ("The AutoIt config file does not contain a definition for " + name);
            }

            return values [name];
        }
    }
}
