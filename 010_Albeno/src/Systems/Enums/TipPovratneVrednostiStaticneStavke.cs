namespace Albeno.Systems.Enums
{
    /// <summary>
    /// Starts at 1: StringTip = 1 through DateTimeTip = 4; 0 is not a named member.
    /// </summary>
    public enum TipPovratneVrednostiStaticneStavke
    {
        StringTip = 1,
        IntegerTip,
        DecimalTip,
        DateTimeTip
    }
}
