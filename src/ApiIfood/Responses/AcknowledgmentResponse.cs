/*
 * Response type with no fields, for calls whose body content is not read.
 */
namespace ApiIfood.Responses {
    public class AcknowledgmentResponse : BaseResponse {
        public AcknowledgmentResponse() {

        }
    }
}
