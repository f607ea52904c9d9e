namespace Albeno.Controls
{
	/// <summary>
	/// Apibrėžimai skirti naudoti nustatant EpTabControl klasės pritaikyme objekto TabControlStyle reikšmę 
	/// </summary>
	public enum ZenlaRix_TabControlStyle
	{
		/// <summary>
		/// Įprastas stilius
		/// </summary>
		Normal,
		/// <summary>
		/// Stilius su apipavidalintais viršutinioje dalyje korteles laikančio įrankio (Tab) kampais
		/// </summary>
		RoundTopCorners,
		/// <summary>
		/// Stilius su apipavidalintu viršutiniu kairiuoju kampu
		/// </summary>
		RoundLeftTopCorner,
		/// <summary>
		/// Style1 equals 3 because members are numbered implicitly from zero; inserting or
		/// reordering members shifts every later value.
		/// </summary>
		Style1,
		/// <summary>
		/// Stilius, artimas Windows sistemoje naudojamam Ribbon komponentui
		/// </summary>
		RibbonStyle,
	}
}
