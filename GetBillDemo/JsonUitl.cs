/*
 * Re-indents a JSON string: it parses the text into an untyped object, then writes it back with
 * four-space indentation, and returns the input unchanged when parsing yields null.
 */
using Newtonsoft.Json;
using System.IO;

namespace GetBillDemo
{
    public class JsonUitl
    {
        public static string ConvertJsonString(string str)
        {
            //格式化json字符串
            JsonSerializer serializer = new JsonSerializer();
            TextReader tr = new StringReader(str);
            JsonTextReader jtr = new JsonTextReader(tr);
            // Untyped deserialization builds a token tree; malformed text throws to the caller.
            object obj = serializer.Deserialize(jtr);
            if (obj != null)
            {
                StringWriter textWriter = new StringWriter();
                JsonTextWriter jsonWriter = new JsonTextWriter(textWriter)
                {
                    Formatting = Formatting.Indented,
                    Indentation = 4,
                    IndentChar = ' '
                };
                // For {"a":1} the result is an opening brace, then "a": 1 indented four spaces on
                // its own line, then a closing brace.
                serializer.Serialize(jsonWriter, obj);
                return textWriter.ToString();
            }
            else
            {
                return str;
            }
        }
    }
}
