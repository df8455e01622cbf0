using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The values of a bank chest's resetTimeReference: 0 (no member) is UTC, LOCAL_TIME is the device's time.
    /// </summary>
    [ProtoContract(Name=@"ResetTimeReferenceType")]
    public enum ResetTimeReferenceType
    {
        [ProtoEnum(Name=@"LOCAL_TIME", Value=1)]
        LOCAL_TIME = 1
    }
}
