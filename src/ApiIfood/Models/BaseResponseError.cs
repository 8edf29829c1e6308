/*
 * Error model whose two snake_case properties start as empty strings rather than null.
 */
namespace ApiIfood {
    public class BaseResponseError {
        public string error { get; set; }
        public string error_description { get; set; }
        public BaseResponseError() {
            this.error = this.error_description = string.Empty;
        }
    }
}
