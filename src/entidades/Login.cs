/*
 * Keeps one shared Login, created on the first read of get, whose VerboseMode flag starts false.
 */
namespace Entity {
    public class Login {

        private static Login instance;
        private Login() {
            this.VerboseMode = false;
        }

        public bool VerboseMode { get; set; }

        public static Login get {
            get {
                if (instance == null) {
                    instance = new Login();
                }

                return instance;
            }
        }
    }
}
