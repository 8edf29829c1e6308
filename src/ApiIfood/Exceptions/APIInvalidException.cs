/*
 * Reports a model that could not be processed. The message is the model's runtime type name
 * followed by " inválido.", for example "OrderResponse inválido.".
 */
using System;

namespace ApiIfood {
    public class APIInvalidException : APIException {
        public APIInvalidException(ModelBaseIfood entity) : base(entity.GetType().Name + " inválido.") {
        }
        public APIInvalidException(ModelBaseIfood entity, Exception e) : base(entity.GetType().Name + " inválido.", e) {
        }
    }
}
