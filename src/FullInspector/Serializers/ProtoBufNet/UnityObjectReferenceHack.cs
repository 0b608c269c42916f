namespace FullInspector.Serializers.ProtoBufNet {
    internal static class UnityObjectReferenceHack {
        /// <summary>
        /// The ISerializationOperator to use instead of the normal ProtoBufNetOperator
        /// </summary>
        public static ISerializationOperator ActiveOperator = null;
    }
}
