using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Maps each supported object type to its key; shared by all instances.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes;

	public ProtoSerializer() {
    }
}
