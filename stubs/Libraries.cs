// Stand-ins for outside libraries: FullInspector's ISerializationOperator, which nothing calls, and
// the DigitalRuby.PyroParticles namespace, of which nothing is used.
namespace FullInspector {
    public interface ISerializationOperator {
    }
}

namespace DigitalRuby.PyroParticles {
}
