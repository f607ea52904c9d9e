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
        DateTimeTip,
        // Codes 1-4 the procedure expects, and the names callers pass for them.
        BF = StringTip,
        EP = IntegerTip,
        KS = DecimalTip,
        BV = DateTimeTip,
        String = StringTip,
        StringVrednost = StringTip,
        CHARACTER = StringTip,
        AlfaSifra = StringTip,
        Sifra = StringTip,
        INTEGER = IntegerTip
    }
}
