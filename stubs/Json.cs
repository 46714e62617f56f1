/*
 * Stand-in for the JSON plug-in: encoding is handed on to System.Text.Json.
 */
namespace OldPrime31
{
    public static class Json
    {
        public static string jsonEncode(object obj) { return System.Text.Json.JsonSerializer.Serialize(obj); }
    }
}
