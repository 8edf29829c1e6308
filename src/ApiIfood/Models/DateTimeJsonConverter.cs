/*
 * Newtonsoft converter whose write and read formats differ. It writes only the date, as
 * yyyy-MM-dd, but reads strings that must match yyyy-MM-dd HH:mm:ss exactly, using the invariant
 * culture.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace ApiIfood {
    public class DateTimeJsonConverter : JsonConverter {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            if (value is DateTime date) {
                writer.WriteValue(
                        string.Format("{0:yyyy-MM-dd}", date));
            } else {
                throw (new Exception("Expected date object value."));
            }
        }

        public override object ReadJson(JsonReader reader,
                        Type objectType, object existingValue, JsonSerializer serializer) {
            var data = (string)reader.Value;
            return DateTime.ParseExact(data, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public override bool CanConvert(Type objectType) {
            // Returns true for every type, so it handles whatever member or serializer it is
            // attached to.
            return true;
        }
    }
}
