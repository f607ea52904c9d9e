namespace Albeno.Controls
{
	/// <summary>
	/// Delegatas, skirtas EpTabControl klasės objekto komponento ZenlaRix_CustomPaintTabControlTabEventArgs e; tipo objektams
	/// </summary>
	public delegate void ZenlaRix_CustomPaintTabControlTabEventHandler( object sender, ZenlaRix_CustomPaintTabControlTabEventArgs e );
}
