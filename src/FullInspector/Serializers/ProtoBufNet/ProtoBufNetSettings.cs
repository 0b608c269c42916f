namespace FullInspector.Serializers.ProtoBufNet {
    /// <summary>
    /// Both values are const, so they are compiled into callers. Changing one needs callers
    /// rebuilt.
    /// </summary>
    public static class ProtoBufNetSettings {
        /// <summary>
        /// The type name to use when generating the ProtoBuf.NET precompiled serializer.
        /// </summary>
        public const string PrecompiledSerializerTypeName = "ProtoBufNetPrecompiledSeriaizer";

        /// <summary>
        /// Automatically recompile the ProtoBuf.NET serializer when a new type is added that must
        /// be serialized by ProtoBuf.NET?
        /// </summary>
        public const bool AutomaticDllRecompilation = true;
    }
}
