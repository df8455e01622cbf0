using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Categories of the bank's purchases, as stored in BankPurchasesDefinition.bankCategory.
    /// </summary>
    [ProtoContract(Name=@"BankCategory")]
    public enum BankCategory
    {
        [ProtoEnum(Name=@"SPONSORSHIP", Value=1)]
        SPONSORSHIP = 1,

        [ProtoEnum(Name=@"Energy", Value=2)]
        Energy = 2,

        [ProtoEnum(Name=@"Special", Value=3)]
        Special = 3
    }
}
