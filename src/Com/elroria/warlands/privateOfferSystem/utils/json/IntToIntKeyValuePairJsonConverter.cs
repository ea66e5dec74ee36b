using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.rewards.vo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace com.elroria.warlands.privateOfferSystem.utils.json
{
    /// <summary>
    /// Reads a JSON object of item xml ids to amounts ({"101000001": 5, ...}) as a list of
    /// rewards, in the object's order, and writes such a list back the same way.
    /// </summary>
    public class IntToIntKeyValuePairJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(List<RewardVO>);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var rewards = new List<RewardVO>();
            foreach (KeyValuePair<string, JToken> pair in JObject.Load(reader))
            {
                rewards.Add(new RewardVO(int.Parse(pair.Key), pair.Value.Value<int>()));
            }

            return rewards;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            foreach (RewardVO reward in (List<RewardVO>)value)
            {
                writer.WritePropertyName(reward.XmlId.ToString());
                writer.WriteValue(reward.Amount);
            }

            writer.WriteEndObject();
        }
    }
}
