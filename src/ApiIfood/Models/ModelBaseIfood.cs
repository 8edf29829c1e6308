/*
 * Shared JSON base for request and response models. ToJson writes camel-cased, indented JSON that
 * leaves out nulls and wraps any failure in APIInvalidException. FromJson and ListFromJson parse
 * with the same camel-case resolver and no type-name handling; API uses them for every response
 * body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;

namespace ApiIfood {

    [Serializable]
    public class ModelBaseIfood {
        public ModelBaseIfood() { }

        /// <summary>
        /// Lets subclasses read the version segment without referring to API directly.
        /// </summary>
        protected static string VERSAO_1 => API.VERSAO_1;

        public string ToJson() {
            var serializeSettings = new JsonSerializerSettings();
            serializeSettings.MissingMemberHandling = MissingMemberHandling.Ignore;
            serializeSettings.NullValueHandling = NullValueHandling.Ignore;
            // Auto mode adds a $type entry only where a value's runtime type differs from its
            // declared type.
            serializeSettings.TypeNameHandling = TypeNameHandling.Auto;
            serializeSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            try {
                return JsonConvert.SerializeObject(this, Formatting.Indented, serializeSettings);
            } catch (Exception e) {
                throw new APIInvalidException(this, e);
            }
        }

        /// <summary>
        /// Reads a single object; ListFromJson expects a top-level JSON array instead.
        /// </summary>
        public static T FromJson<T>(string jsonObject) {
            try {
                var serializeSettings = new JsonSerializerSettings();
                serializeSettings.TypeNameHandling = TypeNameHandling.None;
                serializeSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
                serializeSettings.Formatting = Formatting.None;
                return JsonConvert.DeserializeObject<T>(jsonObject, serializeSettings);
            } catch (Exception) {
                throw;
            }
        }

        public static List<T> ListFromJson<T>(string jsonObject) {
            try {
                var serializeSettings = new JsonSerializerSettings();
                serializeSettings.TypeNameHandling = TypeNameHandling.None;
                serializeSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
                serializeSettings.Formatting = Formatting.None;
                return JsonConvert.DeserializeObject<List<T>>(jsonObject, serializeSettings);
            } catch (Exception) {
                throw;
            }
        }

    }
}
