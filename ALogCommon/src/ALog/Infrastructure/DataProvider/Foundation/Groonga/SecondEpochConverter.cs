/*
 * A Json.NET converter for DateTime and nullable DateTime. It writes a value as Unix epoch
 * seconds, with milliseconds as the fraction. It reads such a number back as a local-time
 * DateTime, and null passes through both ways.
 */
using System;
using Newtonsoft.Json;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// DateTime を Groonga の Time 型が受け取る UNIX エポック秒（小数部はミリ秒以下）として読み書きする。
    /// </summary>
    public class SecondEpochConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            // A Local or Unspecified value is treated as local time before conversion.
            // Sub-millisecond parts are dropped, e.g. 1.5 s after the epoch in UTC writes 1.5.
            var offset = new DateTimeOffset(((DateTime)value).ToUniversalTime(), TimeSpan.Zero);
            writer.WriteValue(offset.ToUnixTimeMilliseconds() / 1000D);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            var seconds = Convert.ToDouble(reader.Value);
            // Seconds are rounded to the nearest millisecond, e.g. 1.2346 becomes 1235 ms, and the
            // result is converted to a local-kind DateTime.
            return DateTimeOffset.FromUnixTimeMilliseconds((long)Math.Round(seconds * 1000D)).DateTime.ToLocalTime();
        }
    }
}
