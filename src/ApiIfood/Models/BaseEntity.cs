/*
 * Abstract base for entity models; it adds nothing to ModelBaseIfood except preventing direct
 * instantiation.
 */
using Newtonsoft.Json;

namespace ApiIfood {
    public abstract class BaseEntity : ModelBaseIfood {

        protected BaseEntity() { }

    }
}
