using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.rewards.vo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace com.elroria.warlands.privateOfferSystem.utils.json
{
    /// <summary>
    /// Reads a reward context's params, a JSON object of item xml id to amount
    /// (e.g. {"1001": 5}), as a list of RewardVO, and writes the list back in that form.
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
            foreach (JProperty pair in JObject.Load(reader).Properties())
            {
                rewards.Add(new RewardVO(int.Parse(pair.Name), pair.Value.Value<int>()));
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
