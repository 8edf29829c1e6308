/*
 * Carries a failed HTTP status and the parsed error body, with a readable message built before the
 * base constructor runs.
 */
using System;
using System.Linq;
using Util.Extensions;

namespace ApiIfood {
    public class APIRequestException : APIException {
        public int HTTPStatusCode { get; protected set; }
        public ErrorResponse Error { get; private set; }

        /// <summary>
        /// This constructor leaves HTTPStatusCode at 0 and Error null.
        /// </summary>
        public APIRequestException(string message) : base(message) { }

        public APIRequestException(int httpStatusCode, ErrorResponse error) : base(BuildMessage(httpStatusCode, error)) {
            this.HTTPStatusCode = httpStatusCode;
            this.Error = error;
            
        }

        /// <summary>
        /// Uses the nested error message if it is non-empty, otherwise the top-level one, then adds
        /// each detail on its own line. Example: 400, message "X", details ["a","b"] produce the
        /// header text, then ": X", then "Detalhes:", "a" and "b" on separate lines.
        /// </summary>
        private static string BuildMessage(int httpStatusCode, ErrorResponse error) {
          if (error == null) return string.Format("Erro na requisição (HTTP Status Code {0})", httpStatusCode);
          var message = string.Format("Erro na requisição (HTTP Status Code {0}): {1}", httpStatusCode, error.error.message.isEmpty()? error.message : error.error.message);
          if (error.details.isEmpty()) return message;
          return message + "\nDetalhes:\n" + String.Join("\n", error.details);
        }
    }
}
