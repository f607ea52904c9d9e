namespace BibliotekaKlasa
{
    /// <summary>
    /// Maska unosa za BazniEditBoxNew: Maska_0 cela broj, Maska_6 vreme "hh:mm", Obican slobodan tekst.
    /// </summary>
    public enum TextBoxMaskNew
    {
        Maska_0,
        Maska_6,
        Obican
    }

    public enum LabelDock
    {
        None,
        Left
    }

    /// <summary>
    /// Stanje unosa (mis/tastatura) kontrole koju crta renderer. Dugmad postavljaju Hover/Pressed,
    /// renderer proverava Hovered/Selected: to su iste vrednosti.
    /// </summary>
    public enum ZenlaRix_InputState
    {
        Normal,
        Hovered,
        Hover = Hovered,
        HoverIn,
        Selected,
        Pressed = Selected,
        Click,
        Clicked,
        Down,
        Idle,
        Enabled,
        Default,
        NONE
    }

    /// <summary>
    /// Stanje fokusa kontrole; Normal je kontrola bez fokusa (UnFocused).
    /// </summary>
    public enum ZenlaRix_ControlState
    {
        UnFocused,
        Normal = UnFocused,
        Focused,
        Selected,
        Idle,
        Inherit,
        Enabled,
        Disabled,
        Default
    }

    public enum ZenlaRix_LocationOfImage
    {
        Left,
        LeftCenter,
        Center,
        Centar,
        CenterOverlayAndInflated,
        TopTextBottom,
        LeftTextRight,
        FullImage,
        Above,
        BackgroundImage,
        ImageLeftAligned,
        IspredTeksta,
        LefSide
    }

    /// <summary>
    /// Tip podatka kolone po kome filter gradi uslov.
    /// </summary>
    public enum EpDataTypes
    {
        String,
        Int,
        Decimal,
        Bool,
        Date,
        DateTime,
        Time,
        Guid,
        Other
    }

    /// <summary>
    /// Nacin tekstualnog filtriranja kolone.
    /// </summary>
    public enum ZenlaRix_Sort_FilterComponentTipFiltriranja
    {
        Sadrzi,
        PocinjeSa,
        ZavrsavaSe,
        Jednako,
        NeSadrzi
    }

    public enum ZenlaRix_ExportType
    {
        XLS,
        TXT,
        CSV,
        XML
    }
}
