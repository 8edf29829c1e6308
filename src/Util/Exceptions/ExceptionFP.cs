/*
 * An Exception type built from a message alone, with no inner exception.
 */
using System;

namespace Util.Exceptions {
    public class ExceptionFP : Exception {
        public ExceptionFP(string message) : base(message) {

        }
    }
}
