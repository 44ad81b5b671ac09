// Stand-in for the fastJSON library, which the package registry here does not serve. It holds
// only the two calls the plug-in makes; parsing and writing are the framework's
// JavaScriptSerializer.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web.Script.Serialization;

namespace fastJSON
{
    /// <summary>
    /// JSON reading and writing
    /// </summary>
    public static class JSON
    {
        /// <summary>
        /// Parses a JSON object into a dynamic object whose members are its top-level fields;
        /// nested objects are dictionaries of string keys, arrays are object arrays
        /// </summary>
        /// <param name="Json">JSON object</param>
        /// <returns>Dynamic object</returns>
        public static dynamic ToDynamic(String Json)
        {
            IDictionary<String, Object> Result = new ExpandoObject();
            foreach (KeyValuePair<String, Object> Member in (IDictionary<String, Object>)new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(Json))
                Result.Add(Member);
            return Result;
        }

        /// <summary>
        /// Writes an object as JSON
        /// </summary>
        /// <param name="Value">Object</param>
        /// <returns>JSON text</returns>
        public static String ToJSON(Object Value)
        {
            return new JavaScriptSerializer().Serialize(Value);
        }
    }
}
