/*
 * Model of an error body returned by the API, read by APIRequestException to build its message.
 * The constructor gives every member a non-null default.
 */
using System;
using System.Collections.Generic;
using Util;

namespace ApiIfood {

    public class ErrorResponse {

        public DateTime timestamp { get; set; }
        public int status { get; set; }
        public string exception { get; set; }
        public string message { get; set; }
        public List<string> details { get; set; }
        public string path { get; set; }

        /// <summary>
        /// This property is get-only and created in the constructor, so BuildMessage reads
        /// error.message without checking error for null.
        /// </summary>
        public Message error { get; }

        public class Message {
            public string code { get; set; }
            public string message { get; set; }

            public Message() {
                this.code = this.message = string.Empty;
            }
        }

        public ErrorResponse() {
            this.status = 0;
            this.path = this.message = this.exception = string.Empty;
            this.details = new List<string>();
            this.timestamp = Tool.getDefaultDateTime();
            this.error = new Message();
        }
    }

}
