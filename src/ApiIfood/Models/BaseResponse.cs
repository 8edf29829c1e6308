/*
 * Common base for response models, meeting the BaseResponse and new() constraints of the API
 * request methods.
 */
using System;

namespace ApiIfood {
    [Serializable]
    public class BaseResponse : ModelBaseIfood {
        public BaseResponse() { }
    }
}
