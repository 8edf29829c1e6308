/*
 * Record status enum, where ATIVO is 0 and INATIVO is 1.
 */
namespace Util.Enumerators {
    public class Registro {
        public enum Status {
            ATIVO,
            INATIVO
        }
    }
}
