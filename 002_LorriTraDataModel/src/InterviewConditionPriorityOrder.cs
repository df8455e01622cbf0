/*
 * Pairs an interview condition with an integer priority order as a protobuf-net message. Each
 * property reads and writes a private field that Unity also serializes, so the same value reaches
 * both the protobuf stream and Unity's own data.
 */
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InterviewConditionPriorityOrder")]
  public class InterviewConditionPriorityOrder : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private LorriTra.DataModel.InterviewCondition _interviewCondition = LorriTra.DataModel.InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY;
    /// <summary>
    /// With the DefaultValue below, protobuf-net does not write UNLOCKING_TOURNAMENT_CATEGORY, and
    /// a reader that finds no field keeps the field initializer. The initializer and the
    /// DefaultValue must therefore name the same member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"interviewCondition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LorriTra.DataModel.InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY)]
    public LorriTra.DataModel.InterviewCondition interviewCondition {
      get { return _interviewCondition; }
      set { _interviewCondition = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _priorityOrder = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"priorityOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int priorityOrder {
      get { return _priorityOrder; }
      set { _priorityOrder = value; }
    }
    /// <summary>
    /// Lets callers write if (x) as a null test; null yields false.
    /// </summary>
    public static implicit operator bool (InterviewConditionPriorityOrder exists) {
		return exists != null;
	}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
