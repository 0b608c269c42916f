/*
 * Declares one operation that is handed a protobuf-net RuntimeTypeModel to work on.
 */
using ProtoBuf.Meta;

namespace FullInspector.Serializers.ProtoBufNet {
    public interface IProtoModelWorker {
        void Work(RuntimeTypeModel model);
    }
}
