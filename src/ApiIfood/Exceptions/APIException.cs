/*
 * Base exception for the library's errors, offering the three usual Exception constructors.
 */
using System;

namespace ApiIfood {
    public class APIException : Exception {
        public APIException() {

        }
        public APIException(string message) : base(message) {

        }

        public APIException(string message, Exception e) : base(message, e) {

        }
    }
}
