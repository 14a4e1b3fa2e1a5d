/*
 * Extracts a three-part version string from JSON text with a regular expression, without parsing
 * the JSON.
 */
using UnityEngine;
using System.Text.RegularExpressions;


class StringSerializerBase
{
    public string GetParserVersionFromJsonString(string json, string parserVersionPropertyName = "_ParserVersion")
    {
        // Matching values like "_ParserVersion":"1.0.2"
        Regex pattern = new Regex(@"\""" + parserVersionPropertyName + @"\""\s*:\s*\""(\d*\.\d*\.\d*)\""");

        // Returned when the property is absent or not in dotted three-part form; each part may be
        // empty.
        string version = "0.0.0";
        Match match = pattern.Match(json);
        if (!match.Success || match.Groups.Count < 2)
        {
            return version;
        }
        else
        {
            return match.Groups[1].Value;
        }
    }
    
   
}
